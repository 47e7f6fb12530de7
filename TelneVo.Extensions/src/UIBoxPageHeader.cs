/*
 * Wraps the designer-built header in a public surface of click events and boolean properties for a
 * host tab page. Each event forwards subscriptions to one button's Click, and each property reads
 * or writes one control's Enabled, Visible, Checked or time value. The auto-read state lives in an
 * observable flag, and every change to it re-runs handleAutoReadingChanged to relabel the
 * auto-read button and lock or unlock its period controls.
 */
using System;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions
{
    internal partial class UIBoxPageHeader : TelneVoUserControlBase
    {
        #region Construction
        public UIBoxPageHeader()
        {
            InitializeComponent();
            
            // The auto-read period starts at the time box's smallest allowed value, and the R/C
            // option starts unchecked.
            AutoReading = false;
            AutoReadFreq = m_EveryTimeBox.MinTime;
            AutoReadIncludeRCRegisters = false;
            
            // Called directly once so the button text, tooltip and period controls match the
            // initial stopped state before the change handler is attached.
            handleAutoReadingChanged();
            m_AutoReading.ValueChanged += new EventHandler(AutoReading_ValueChanged);
        }
        #endregion
        
        #region Events
        /// <summary>
        /// Each event has no storage of its own; handlers are added to and removed from the
        /// matching button's Click.
        /// </summary>
        public event EventHandler ReadClick
        {
            add { m_ButtonRead.Click += value; }
            remove { m_ButtonRead.Click -= value; }
        }
        public event EventHandler WriteClick
        {
            add { m_ButtonWrite.Click += value; }
            remove { m_ButtonWrite.Click -= value; }
        }
        public event EventHandler LockClick
        {
            add { m_ButtonChargerLock.Click += value; }
            remove { m_ButtonChargerLock.Click -= value; }
        }
        public event EventHandler UnlockClick
        {
            add { m_ButtonChargerUnlock.Click += value; }
            remove { m_ButtonChargerUnlock.Click -= value; }
        }
        public event EventHandler ResetClick
        {
            add { m_ButtonReset.Click += value; }
            remove { m_ButtonReset.Click -= value; }
        }
        public event EventHandler AutoReadClick
        {
            add { m_ButtonAutoRead.Click += value; }
            remove { m_ButtonAutoRead.Click -= value; }
        }
        #endregion
        
        #region Properties
        public bool Readable
        {
            get { return m_ButtonRead.Enabled; }
            // The assignment chains right to left, so one value enables or disables the read
            // button, the auto-read button, the time box and the R/C checkbox together.
            set { AutoReadPeriodEnabled = m_ButtonAutoRead.Enabled = m_ButtonRead.Enabled = value; }
        }
        public bool Writeable
        {
            get { return m_ButtonWrite.Visible; }
            set { m_ButtonWrite.Visible = value; }
        }
        public bool Lockable
        {
            get { return m_ButtonChargerLock.Visible; }
            set { m_ButtonChargerLock.Visible = value; }
        }
        public bool Unlockable
        {
            get { return m_ButtonChargerUnlock.Visible; }
            set { m_ButtonChargerUnlock.Visible = value; }
        }
        public bool Resetable
        {
            get { return m_ButtonReset.Visible; }
            set { m_ButtonReset.Visible = value; }
        }
        public bool IncludeRCRegisters
        {
            // This controls whether the checkbox is shown; its checked state is
            // AutoReadIncludeRCRegisters.
            get { return m_CheckBoxIncludeRCRegisters.Visible; }
            set { m_CheckBoxIncludeRCRegisters.Visible = value; }
        }
        public bool AutoReadPeriodEnabled
        {
            get { return m_EveryTimeBox.Enabled; }
            set { m_EveryTimeBox.Enabled = m_CheckBoxIncludeRCRegisters.Enabled = value; }
        }
        public bool AutoReading
        {
            get { return (bool)m_AutoReading; }
            set { m_AutoReading.Value = value; }
        }
        public int AutoReadFreq
        {
            get { return m_EveryTimeBox.TimeValue; }
            set { m_EveryTimeBox.TimeValue = value; }
        }
        public bool AutoReadIncludeRCRegisters
        {
            get { return m_CheckBoxIncludeRCRegisters.Checked; }
            set { m_CheckBoxIncludeRCRegisters.Checked = value; }
        }
        public bool AutoReadUIVisible
        {
            get { return m_TableLayoutPanelAutoRead.Visible; }
            set { m_TableLayoutPanelAutoRead.Visible = value; }
        }
        #endregion
        
        #region Fields
        #region Observable
        private Observable<bool> m_AutoReading = new Observable<bool>(false);
        #endregion
        #endregion
        
        private void handleAutoReadingChanged()
        {
            // While auto-reading, the period and R/C option are disabled; stopping enables them
            // again.
            AutoReadPeriodEnabled = !AutoReading;
            // For example, true gives "Stop Auto-Read" and false gives "Start Auto-Read", and the
            // tooltip repeats that text.
            m_ButtonAutoRead.Text = (AutoReading ? "Stop" : "Start") + " Auto-Read";
            m_ToolTip.SetToolTip(m_ButtonAutoRead, m_ButtonAutoRead.Text);
        }
        
        private void AutoReading_ValueChanged(Object sender, EventArgs e)
        {
            // The UI refresh goes through BestInvokeAsync instead of being called inline from the
            // observable's event.
            this.BestInvokeAsync(handleAutoReadingChanged);
        }
    }
}
