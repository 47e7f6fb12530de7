using System;

/// <summary>
/// This class provides designated setters and a getter for a boolean value
/// where it abandons multiple setter calls until input flags are all consumed out wholly
/// </summary>
namespace TelneVo.Library
{
    public class BoolCounter
    {
        public event EventHandler StatusChanged; // When and only when a private counter value is reset to 0 from 1 or vice versa
        private int m_Counter;

        public object Owner { get; private set; }

        public bool BoolValue
        {
            // True while at least one set-to-true has not been matched by a set-to-false.
            get { return this.m_Counter != 0; }
            set
            {
                // The event fires only on the 0 to 1 and 1 to 0 transitions. Two trues then one
                // false keep the value true and raise no event.
                if (value) { if (this.m_Counter++ == 0) OnStatusChanged(EventArgs.Empty); }
                else { if (this.m_Counter > 0 && --this.m_Counter == 0) OnStatusChanged(EventArgs.Empty); }
            }
        }

        public BoolCounter(object owner = null, EventHandler onStatusChanged = null)
        {
            this.Owner = owner;
            if (onStatusChanged != null) this.StatusChanged += onStatusChanged;
        }

        /// <summary>
        /// Force to set the private counter as 0 as regardless of its current value
        /// </summary>
        public void Reset()
        {
            // The event is raised only when there was something to clear.
            if (this.m_Counter > 0) { this.m_Counter = 0; this.OnStatusChanged(EventArgs.Empty); }
        }

        public void ClearStatusChangedListener()
            { this.StatusChanged = null; }

        /// <summary>
        /// Listeners always receive EventArgs.Empty, whatever is passed in e.
        /// </summary>
        protected virtual void OnStatusChanged(EventArgs e)
            { ThreadTool.SafeInvoke(this.StatusChanged, this); }
    }
}
