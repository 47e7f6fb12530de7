using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ADC
{
    /// <summary>
    /// Represents <see cref="ExtUserControlBase"/> that contains the arguments of 
    /// one of the ADC input channels.
    /// </summary>
    public abstract partial class ADCRowUI : ExtUserControlBase, IBusyFlagContainer
    {
        /// <summary>
        /// Events waiting to be raised by this component
        /// </summary>
        private Queue<EventHandler> m_PendingEvnets = new Queue<EventHandler>();

        #region container
        /// <summary>
        /// Value of <see cref="Busy"/>
        /// </summary>
        private Observable<bool> m_Busy = new Observable<bool>(false);

        /// <summary>
        /// Value of <see cref="CanMonitor"/>
        /// </summary>
        private Observable<bool> m_CanMonitor = new Observable<bool>(true);
        #endregion

        #region Public
        #region Event
        /// <summary>
        /// Occurs when the value of <see cref="Busy"/> has changed.
        /// </summary>
        public event EventHandler BusyChanged;

        /// <summary>
        /// Occurs when the value of <see cref="CanMonitor"/> has changed
        /// </summary>
        public event EventHandler CanMonitorChanged;

        /// <summary>
        /// Occurs when the value of <see cref="Monitoring"/> has changed
        /// </summary>
        public event EventHandler MonitoringChanged;

        /// <summary>
        /// Occurs when the monitoring checkbox has been clicked
        /// </summary>
        public event EventHandler MonitoringClick;
        #endregion

        #region Property
        /// <summary>
        /// Gets the object used to synchronize the event raising operations
        /// by this component.
        /// </summary>
        [Browsable(false)]
        public Tap EventTap { get; private set; }

        /// <summary>
        /// Gets or sets a flag which indicates whether the component is busy.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Busy { get { return m_Busy.Value; } set { m_Busy.Value = value; } }

        /// <summary>
        /// Gets or sets a flag which indicates whether the component can go into the 
        /// monitoring mode.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CanMonitor { get { return m_CanMonitor.Value; } set { m_CanMonitor.Value = value; } }

        /// <summary>
        /// Gets or sets a flag which indicates whether the component is in the monitoring mode.
        /// The monitoring mode is enabled only when the value of <see cref="CanMonitor"/> is true
        /// and the <see cref="MonitoringCheckBoxChecked"/> is true at the same time.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Monitoring { get { return CanMonitor && MonitoringCheckBoxChecked; } set { MonitoringCheckBoxChecked = value; } }

        /// <summary>
        /// Constrains the maximum height of the UI to its initial height.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public Size MaximumSize
        {
            get
            {
                return base.MaximumSize;
            }
            // The setter is private, so only the constructor fixes the limit.
            private set
            {
                base.MaximumSize = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of the first column of this row.
        /// </summary>
        [DefaultValue(0f)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float HeadColumnWidth
        {
            get
            {
                // Any style other than Absolute reads as 0, which mirrors the setter's use of 0
                // for AutoSize.
                return m_TableLayoutPanelRoot.ColumnStyles[0].SizeType != SizeType.Absolute ?
                    0 :
                    m_TableLayoutPanelRoot.ColumnStyles[0].Width;
            }
            set
            {
                this.SuspendLayout();
                m_TableLayoutPanelRoot.SuspendLayout();

                // A value of 0 means auto-size. Other values use their magnitude, so -80 and 80
                // both give an absolute width of 80.
                if (value == 0)
                    m_TableLayoutPanelRoot.ColumnStyles[0] = new ColumnStyle(SizeType.AutoSize);
                else
                    m_TableLayoutPanelRoot.ColumnStyles[0] = new ColumnStyle(SizeType.Absolute, Math.Abs(value));

                m_TableLayoutPanelRoot.ResumeLayout(false);
                m_TableLayoutPanelRoot.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        /// <summary>
        /// Gets the preferred width of the first column of this row.
        /// </summary>
        [Browsable(false)]
        public float HeadColumnPreferredWidth
        {
            get { return m_TableLayoutPanelHead.GetPreferredSize(Size.Empty).Width; }
        }

        /// <summary>
        /// Gets or sets the number of columns contained in the header.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int HeadColumnCount { get; set; }

        /// <summary>
        /// Gets or sets the number of columns contained in the body.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int BodyColumnCount { get; set; }
        #endregion

        #region Property virtualized from MonitoringCheckBox
        public bool MonitoringCheckBoxAutoCheck
        {
            get { return m_CheckBoxMonitor.AutoCheck; }
            set
            {
                m_CheckBoxMonitor.AutoCheck = value;
            }
        }

        public bool MonitoringCheckBoxChecked
        {
            get { return m_CheckBoxMonitor.Checked; }
            set
            {
                m_CheckBoxMonitor.Checked = value;
            }
        }

        public CheckState MonitoringCheckBoxState
        {
            get { return m_CheckBoxMonitor.CheckState; }
            set
            {
                m_CheckBoxMonitor.CheckState = value;
            }
        }

        public string MonitoringCheckBoxToolTip
        {
            get { return m_ToolTip.GetToolTip(m_CheckBoxMonitor); }
            set { m_ToolTip.SetToolTip(m_CheckBoxMonitor, value); }
        }
        #endregion
        #endregion

        #region Protected
        /// <summary>
        /// Initializes a new instance of the <see cref="ADCRowUI"/> class.
        /// </summary>
        protected ADCRowUI()
        {
            InitializeComponent();
            this.SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();

            // HeadColumnWidth declares DefaultValue 0, and the setter maps 0 to an auto-sized
            // first column.
            this.ResetPropertyDefault(() => this.HeadColumnWidth);

            // The height is pinned to the designed height and the width is unbounded, so adding
            // columns never makes the row taller.
            MaximumSize = new Size (Int32.MaxValue, base.Size.Height);

            m_Busy.ValueChanged += onBusyValueChanged;
            m_CanMonitor.ValueChanged += onCanMonitorValueChanged;
            // This runs once here so the tooltip matches the initial check state. The handler only
            // runs again when the state changes.
            HandleMonitoringCheckBoxCheckedChanged();

            m_TableLayoutPanelRoot.ResumeLayout(false);
            m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout (false);
            this.PerformLayout();

            // The tap is created after the initial layout and state are applied, and RaiseEvent
            // reads it on every call.
            EventTap = new Tap(this, null, onEventTapResumed);
        }

        /// <summary>
        /// Adds an UI control to the body and resizes the columns of the table.
        /// </summary>
        public void AddBodyColumn (Control control = null)
        {
            this.SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelBody.SuspendLayout();

            // The post-increment makes index the zero-based slot of the new column, for example 0
            // on the first call.
            int index = BodyColumnCount++;

            // The body panel starts with one column, so the first call reuses it and adds none.
            while (m_TableLayoutPanelBody.ColumnCount < BodyColumnCount)
            {
                m_TableLayoutPanelBody.ColumnCount++;
                // New columns start at 100% each. ResizeBodyColumns sets the real weights.
                m_TableLayoutPanelBody.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
            }
            // A null control reserves an empty column.
            if (control != null)
                m_TableLayoutPanelBody.Controls.Add(control, index, 0);

            m_TableLayoutPanelBody.ResumeLayout(false);
            m_TableLayoutPanelBody.PerformLayout();
            m_TableLayoutPanelRoot.ResumeLayout(false);
            m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Resizes the columns of the body
        /// </summary>
        public void ResizeBodyColumns (IEnumerable<int> widthWeightList)
        {
            this.SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelBody.SuspendLayout();

            // Empty or zero-sum weights fall back to an equal split, which also avoids dividing by
            // zero. For example, 4 columns get 25% each.
            if (widthWeightList.NullOrEmpty() || widthWeightList.Sum() == 0)
            {
                float x = 100.0f / m_TableLayoutPanelBody.ColumnStyles.Count;

                for (int i = 0; i < m_TableLayoutPanelBody.ColumnStyles.Count; i++)
                    m_TableLayoutPanelBody.ColumnStyles[i].Width = x;
            }
            else
            {
                int sum = widthWeightList.Sum();

                for (int i = 0; i < m_TableLayoutPanelBody.ColumnStyles.Count; i++)
                    m_TableLayoutPanelBody.ColumnStyles[i].Width = widthWeightList.ElementAtOrDefault(i) * 100.0f / sum;
            }

            m_TableLayoutPanelBody.ResumeLayout(false);
            m_TableLayoutPanelBody.PerformLayout();
            m_TableLayoutPanelRoot.ResumeLayout(false);
            m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Adds an UI control to the header and resizes the column of the table.
        /// </summary>
        protected void AddHeadColumn (ColumnStyle style, Control control)
        {
            this.SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelHead.SuspendLayout();
            m_TableLayoutPanelHeadBody.SuspendLayout();

            int index = HeadColumnCount++;

            // The head-body panel starts with one placeholder column, and the first call reuses
            // it.
            while (m_TableLayoutPanelHeadBody.ColumnCount < HeadColumnCount)
            {
                m_TableLayoutPanelHeadBody.ColumnCount++;
                m_TableLayoutPanelHeadBody.ColumnStyles.Add(new ColumnStyle());
            }

            // The caller's style replaces the placeholder style added above.
            m_TableLayoutPanelHeadBody.ColumnStyles[index] = style;
            m_TableLayoutPanelHeadBody.Controls.Add(control, index, 0);

            m_TableLayoutPanelHeadBody.ResumeLayout(false);
            m_TableLayoutPanelHeadBody.PerformLayout();
            m_TableLayoutPanelHead.ResumeLayout(false);
            m_TableLayoutPanelHead.PerformLayout();
            m_TableLayoutPanelRoot.ResumeLayout(false);
            m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Handles the change of the value of <see cref="Busy"/>.
        /// </summary>
        protected virtual void HandleBusyChanged()
        {
            this.SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();
            // When the row is busy, the checkbox and the head columns are disabled together.
            m_TableLayoutPanelHead.Enabled = !Busy;
            // The body is enabled only when monitoring is allowed and the row is not busy.
            // HandleCanMonitorChanged applies the same rule, so both handlers agree whichever
            // value changed.
            m_TableLayoutPanelBody.Enabled = CanMonitor && !Busy;
            m_TableLayoutPanelRoot.ResumeLayout(false);
            m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Handles the change of the value of <see cref="CanMonitor"/>.
        /// </summary>
        protected virtual void HandleCanMonitorChanged()
        {
            this.SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelHead.SuspendLayout();
            // Monitoring reads false whenever CanMonitor is false, whatever the checkbox holds, so
            // the checkbox is hidden rather than left misleading.
            m_CheckBoxMonitor.Visible = CanMonitor;
            m_TableLayoutPanelHeadBody.Enabled = CanMonitor;
            m_TableLayoutPanelBody.Enabled = CanMonitor && !Busy;
            m_TableLayoutPanelHead.ResumeLayout (false);
            m_TableLayoutPanelHead.PerformLayout();
            m_TableLayoutPanelRoot.ResumeLayout(false);
            m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Handles the checked state change of <see cref="m_CheckBoxMonitor"/>
        /// </summary>
        protected virtual void HandleMonitoringCheckBoxCheckedChanged()
        {
            if (MonitoringCheckBoxChecked)
                MonitoringCheckBoxToolTip = "Included in \"Read All\" group";
            else
                MonitoringCheckBoxToolTip = "Not included in \"Read All\" group";
        }

        /// <summary>
        /// Raises the event through the UI thread.
        /// </summary>
        protected void RaiseEvent(EventHandler eventHandler)
        {
            // A null handler queues nothing, so calling with null only drains events that were
            // already waiting.
            if (eventHandler != null)
                m_PendingEvnets.Enqueue(eventHandler);
            // While the tap is suspended, events stay queued in arrival order and are raised once
            // the tap resumes.
            if (EventTap.IsSuspended)
                return;

            // Only a call that obtains the lock drains the queue. When the lock is not obtained,
            // the handler just queued stays in the queue for the loop already running, so events
            // keep their first-in, first-out order.
            using (var flag = m_PendingEvnets.TryLock ())
                if (flag != null)
                    while (m_PendingEvnets.Count > 0)
                        m_PendingEvnets.Dequeue().RaiseEvent(this);
        }

        /// <summary>
        /// This handler is static and finds the row through the tap's owner. Passing null raises
        /// only the events queued during the suspension.
        /// </summary>
        private static void onEventTapResumed(object sender, EventArgs e)
        {
            ((ADCRowUI)((Tap)sender).Owner).RaiseEvent(null);
        }
        #endregion

        #region Private
        #region event handling
        private void onBusyValueChanged (object sender, EventArgs e)
        {
            // Controls are updated before subscribers are notified, so handlers see the new
            // enabled state.
            HandleBusyChanged();
            RaiseEvent(BusyChanged);
        }

        private void onCanMonitorValueChanged (object sender, EventArgs e)
        {
            HandleCanMonitorChanged();
            RaiseEvent(CanMonitorChanged);
        }

        private void CheckBoxMonitor_CheckedChanged(object sender, EventArgs e)
        {
            // The tooltip is refreshed before MonitoringChanged is queued, so handlers see the
            // matching text.
            HandleMonitoringCheckBoxCheckedChanged();
            RaiseEvent(MonitoringChanged);
        }

        private void CheckBoxMonitor_Click(object sender, EventArgs e)
        {
            // Click is raised on its own, separately from MonitoringChanged, and goes through the
            // same queue.
            RaiseEvent(MonitoringClick);
        }
        #endregion
        #endregion
    }
}
