/*
 * A disposable token that raises its Disposed event on the first Dispose call and carries an owner
 * and a tag for handlers to read. The extension disposes a whole set of flags one after another.
 */
using System;
using System.Collections.Generic;
using TelneVo.Library;

namespace TelneVo.Library
{
    public static class DisposableFlagExtension
    {
        public static void Dispose(this IEnumerable<DisposableFlag> flags)
        {
            flags.ForEach(_flag => _flag.Dispose());
        }
    }

    public class DisposableFlag : IDisposable
    {
        public event EventHandler Disposed;
        
        public Object Owner { get; private set; }
        public Object Tag { get; private set; }

        public DisposableFlag(object owner = null, object tag = null,
            EventHandler onDisposed = null)
        {
            this.Owner = owner;
            this.Tag = tag;
            if (onDisposed != null) { this.Disposed += onDisposed; }
        }

        private Boolean m_Disposed = false;
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call does anything. If that first call has disposing set to false,
            // the flag is marked disposed and Disposed is never raised.
            if (!this.m_Disposed)
            {
                if (disposing) { this.Disposed.SafeInvoke(this); }
                this.m_Disposed = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        public static DisposableFlag Empty
        {
            // Each read builds a new flag with no owner, tag or handler.
            get { return new DisposableFlag(); }
        }
    }
}
