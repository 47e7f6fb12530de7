/*
 * Shows one row per GPIO pin listed in CmodComm.GPIOInfos, each row placed in column 0 of
 * m_TableLayoutPanelGPIO, and keeps those rows in step with the device connection. Rows are built
 * in the constructor and rebuilt on each connect. They are enabled or disabled together with the
 * Refresh All button, and a single row is updated when CmodComm raises GPIOStatusChanged for its
 * pin. Layout-heavy work runs inside GetOneTimeFlag scopes of the Tap field, whose Suspended and
 * Resumed events are wired to handlers that suspend and resume layout on the panel chain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Resources;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Extensions;
using TelneVo.Cmod;

namespace TelneVo.Extensions.CMODAdvUI
{
    internal partial class GPIOPage : ExtUserControlBase, IPage
    {
        public GPIOPage()
        {
            this.InitializeComponent();
            // These handlers are attached before CreateGPIORows runs, so that call's
            // GetOneTimeFlag scope already has them in place.
            this.m_LayoutSuspendResumeControl.Suspended += new EventHandler(this.LayoutSuspendResumeControl_Suspended);
            this.m_LayoutSuspendResumeControl.Resumed += new EventHandler(this.LayoutSuspendResumeControl_Resumed);
            this.CreateGPIORows();

            if (!DesignMode)
            {
                this.CmodComm.GPIOStatusChanged += new EventHandler<CmodCommGPIOStatusChangedEventArgs>(this.CmodComm_GPIOStatusChanged);
            }
        }

        private IEnumerable<GPIORow> GPIORows
        {
            get
            {
                // Rows with no GPIORow in column 0 are skipped, such as the filler row that
                // CreateGPIORows adds last.
                for (Int32 row = 0; row < this.m_TableLayoutPanelGPIO.RowCount; row++)
                {
                    GPIORow gpioRow = this.m_TableLayoutPanelGPIO.GetControlFromPosition(column: 0, row: row) as GPIORow;

                    if (gpioRow == null)
                    {
                        continue;
                    }

                    yield return gpioRow;
                }
            }
        }

        private Tap m_LayoutSuspendResumeControl = new Tap();

        private void CmodComm_GPIOStatusChanged(Object sender, CmodCommGPIOStatusChangedEventArgs e)
        {
            // The result is null when no shown row has this pin. SingleOrDefault throws if two
            // rows hold the same PinInfo, so this relies on GPIOInfos having no repeated entries.
            GPIORow gpioRow = this.GPIORows.SingleOrDefault(_gpioRow => _gpioRow.PinInfo == e.PinInfo);

            if (gpioRow != null)
            {
                gpioRow.UpdatePinStatus();
            }
        }

        #region IPage interface implementation
        /// <summary>
        /// The accessors are empty because the page has no sub pages, so handlers are accepted but
        /// the event is never raised.
        /// </summary>
        public event EventHandler SelectedSubPageChanged
        {
            add
            {
            }
            remove
            {
            }
        }

        public String PageTitle
        {
            get { return "GPIO"; }
        }

        public Control PageControl
        {
            get { return this; }
        }

        public IEnumerable<String> SubPageKeys
        {
            get { return Enumerable.Empty<String>(); }
        }

        public String SelectedSubPageKey
        {
            get { return null; }
        }

        public void SelectSubPage(String key)
        {
            return;
        }
        #endregion

        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();

            // On each connection the rows are rebuilt from the current GPIOInfos, then enabled
            // together with the button, all within one layout scope.
            using (m_LayoutSuspendResumeControl.GetOneTimeFlag())
            {
                this.CreateGPIORows();

                this.GPIORows.Enabled(true);
                this.m_ButtonRefreshAll.Enabled = true;
            }
        }

        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();

            using (m_LayoutSuspendResumeControl.GetOneTimeFlag())
            {
                this.GPIORows.Enabled(false);
                this.m_ButtonRefreshAll.Enabled = false;
            }
        }

        private void CreateGPIORows()
        {
            using (this.m_LayoutSuspendResumeControl.GetOneTimeFlag())
            {
                // Old rows, row styles and the row count are cleared first, so that new rows start
                // again at row 0.
                this.m_TableLayoutPanelGPIO.DestroyChildren();
                this.m_TableLayoutPanelGPIO.Controls.Clear();
                this.m_TableLayoutPanelGPIO.RowStyles.Clear();
                this.m_TableLayoutPanelGPIO.RowCount = 0;

                foreach (CmodComm.PinInfo gpioInfo in this.CmodComm.GPIOInfos)
                {
                    GPIORow gpioRow = new GPIORow(gpioInfo);
                    this.m_TableLayoutPanelGPIO.RowStyles.Add(new RowStyle());
                    // RowCount++ is a post-increment: each row goes at the current count, and then
                    // the count grows. With three pins, rows 0, 1 and 2 are used and RowCount ends
                    // at 3.
                    this.m_TableLayoutPanelGPIO.Controls.Add(gpioRow, column: 0, row: this.m_TableLayoutPanelGPIO.RowCount++);
                }

                // A final 100% row takes up the leftover height, so pin rows keep their natural
                // size at the top. With three pins, RowCount becomes 4.
                this.m_TableLayoutPanelGPIO.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                this.m_TableLayoutPanelGPIO.RowCount++;
            }
        }

        private void LayoutSuspendResumeControl_Suspended(Object sender, EventArgs e)
        {
            this.SuspendLayout();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_GroupBoxGPIO.SuspendLayout();
            this.m_TableLayoutPanelGPIO.SuspendLayout();
        }

        private void LayoutSuspendResumeControl_Resumed(Object sender, EventArgs e)
        {
            // Layout resumes from the inner control outward, the reverse of the Suspended order.
            // PerformLayout follows each ResumeLayout(false) because that call does not lay out by
            // itself.
            this.m_TableLayoutPanelGPIO.ResumeLayout(false);
            this.m_TableLayoutPanelGPIO.PerformLayout();
            this.m_GroupBoxGPIO.ResumeLayout(false);
            this.m_GroupBoxGPIO.PerformLayout();
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ButtonRefreshAll_Click(Object sender, EventArgs e)
        {
            try
            {
                // When not connected, the thrown exception is caught below and shown in an error
                // box.
                if (!this.IsCmodConnected)
                {
                    throw Exceptions.CMODNotConnException;
                }

                // A flag on every row's PropertyChangedEventTap is held for the whole loop.
                using (this.GPIORows.Select(_gpioRow => _gpioRow.PinInfo.PropertyChangedEventTap).GetOneTimeFlag())
                {
                    foreach (GPIORow gpioRow in this.GPIORows)
                    {
                        // Only input pins are read from the device; output pins are just notified
                        // again. With throwExceptions false, one failed read does not stop the
                        // remaining rows.
                        if (gpioRow.PinInfo.Dir == CmodComm.PinDir.Input)
                        {
                            gpioRow.PinInfo.Read(this.CmodComm, throwExceptions: false);
                        }

                        gpioRow.PinInfo.NotifyPropertyChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsgBox.Show(this.FindForm(), ex, "Refresh All GPIO", TelneVoFontType.Tooltip);
            }
        }
    }
}
