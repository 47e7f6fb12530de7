/*
 * A suspend/resume switch built on BoolCounter that raises Suspended or Resumed when its status
 * changes. Observable and ObservableContainer hold notifications while their tap is suspended and
 * flush them from the Resumed handler. The extensions suspend or resume each tap in a set.
 */
using System;
using System.Collections.Generic;

namespace TelneVo.Library
{
    public static class TapExtension
    {
        public static void Suspend(this IEnumerable<Tap> sources)
        {
            sources.ForEach(_source => _source.Suspend());
        }

        public static void Resume(this IEnumerable<Tap> sources)
        {
            sources.ForEach(_source => _source.Resume());
        }
    }

    public class Tap : BoolCounter
    {
        public event EventHandler Suspended;
        public event EventHandler Resumed;

        /// <summary>
        /// Marked obsolete as an error, so code holding a Tap reference must use IsSuspended,
        /// Suspend and Resume. A BoolCounter reference still reaches the base property.
        /// </summary>
        [Obsolete("Don't use this", true)]
        new // shadow
        public bool BoolValue
        {
            get { return base.BoolValue; }
            private set { }
        }
        public bool IsSuspended
        {
            get { return base.BoolValue; }
        }

        public Tap(Object owner = null, EventHandler onSuspended = null,
            EventHandler onResumed = null)
            : base(owner)
        {
            if (onSuspended != null) { this.Suspended += onSuspended; }
            if (onResumed != null) { this.Resumed += onResumed; }
        }

        public void Suspend()
        {
            base.BoolValue = true;
        }

        public void Resume()
        {
            base.BoolValue = false;
        }

        protected override void OnStatusChanged(EventArgs e)
        {
            // The base handling runs first, then the event that matches the new state is raised.
            base.OnStatusChanged(e);
            if (this.IsSuspended) { this.Suspended.SafeInvoke(this); }
            else { this.Resumed.SafeInvoke(this); }
        }
    }
}
