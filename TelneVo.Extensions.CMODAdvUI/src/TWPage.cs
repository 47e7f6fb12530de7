using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using TelneVo.Library;
using TelneVo.Library.GUI;
using System.Drawing;

namespace TelneVo.Extensions.CMODAdvUI
{
    /// <summary>
    /// Represents the 2-Wire page in the CMODAdvUI extension.
    /// </summary>
    internal partial class TWPage : ExtUserControlBase, IPage
    {
        #region Public constructors

        /// <summary>
        /// Initializes TWPage.
        /// </summary>
        public TWPage()
        {
            InitializeComponent();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Selects the sub page specified by the provided key.
        /// </summary>
        /// <param name="key">The key of the desired sub page.</param>
        public void SelectSubPage(string key)
        {
            // Selecting under this flag lets TabControlTW_SelectedIndexChanged return early, so a
            // selection made through this call does not raise SelectedSubPageChanged; only user
            // tab switches do.
            using (m_SuspendResumeControl.GetOneTimeFlag())
                foreach (TabPage tabPage in m_TabControlTW.TabPages)
                    if (tabPage.Text == key) {
                        m_TabControlTW.SelectedTab = tabPage;
                        break;
                    }
        }

        #endregion

        #region Event handlers

        #region Protected event handlers

        /// <summary>
        /// Called when the UC's Visible property has changed.
        /// </summary>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Cancel ongoing probing when the UC is hidden
            if (!Visible) {
                m_TWTargetDevBox.CancelProbing();
            }
        }

        #endregion

        #region Private event handlers
        #region TWTargetDevBox
        /// <summary>
        /// Called when the probe has started.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        private void TWTargetDevBox_ProbeStarted(object sender, EventArgs e)
        {
            // The command tabs stay disabled until ProbeCompleted, so no command can run while a
            // probe is in progress.
            m_TabControlTW.Enabled = false;
        }

        /// <summary>
        /// Called when the probe has completed.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        private void TWTargetDevBox_ProbeCompleted(object sender, EventArgs e)
        {
            m_TabControlTW.Enabled = true;
        }

        /// <summary>
        /// Called when the CmdBits value has changed.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        private void TWTargetDevBox_CommandBitsChanged(object sender, EventArgs e)
        {
            // Keeps the general command box's command length equal to the target's command byte
            // count.
            m_TWGeneralCmdBox.CmdByteLength = m_TWTargetDevBox.CommandBytes;
        }
        #endregion

        #region TWGeneralCmdBox

        /// <summary>
        /// Called when the Execute button in the TWGeneralCmdBox is clicked.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        private void TWGeneralCmdBox_ExecuteButtonClick(object sender, EventArgs e)
        {
            // Cleared first so an early return below does not leave the previous command's status
            // showing.
            ClearServerStatusMessage();
            // An invalid address ends the handler with no message box and no log entry.
            if (!m_TWTargetDevBox.IsValidAddress) return;
            if (!IsCmodConnected) {
                ErrMsgBox.NotConnException.Show(FindForm(), "Execute General Command");
                return;
            }

            // Create general command object
            TWGeneralCommand generalCmd = m_TWGeneralCmdBox.SelectedTWCmd;

            // Log
            m_TWGeneralCmdTextLogBox.AppendLog("Executing protocol {0}\r\n", generalCmd.Text);

            // Fill execution arguments
            generalCmd.ExeArgLittleEndian = m_TWTargetDevBox.IsLittleEndian;
            generalCmd.ExeArgCmdByteLen = m_TWTargetDevBox.CommandBytes;
            generalCmd.ExeArgAddress = m_TWTargetDevBox.Address;
            // Both buffers are built with the same byte order passed in ExeArgLittleEndian, so the
            // command and data bytes stay consistent with it.
            generalCmd.ExeArgCmdBuf = m_TWGeneralCmdBox.GetCmdBuf(m_TWTargetDevBox.IsLittleEndian);
            generalCmd.ExeArgWrBuf = m_TWGeneralCmdBox.GetTxData(m_TWTargetDevBox.IsLittleEndian);
            generalCmd.ExeArgRdLen = m_TWGeneralCmdBox.RdLen;
            generalCmd.UserInput = m_TWGeneralCmdBox.TextBoxTxDataText;

            // Exeucte command, log, and display output
            var exeSucceeded = default(bool);
            // Any exception from Execute counts as a failure, so the reply box and the log are
            // still updated below instead of the handler aborting.
            try {
                exeSucceeded = generalCmd.Execute();
            } catch {
                exeSucceeded = false;
            }
            m_TWGeneralCmdBox.ExecutionSucceeded = exeSucceeded;
            m_TWGeneralCmdBox.TextBoxRxDataText = generalCmd.UserOutput;
            m_TWGeneralCmdTextLogBox.AppendLog(generalCmd.ExecutedString + " -> ");
            if (exeSucceeded) m_TWGeneralCmdTextLogBox.AppendLog(generalCmd.UserOutput);
            else m_TWGeneralCmdTextLogBox.AppendLog(Color.Red, generalCmd.UserOutput);
            // Ends the entry that the " -> " line opened, for success and failure alike.
            m_TWGeneralCmdTextLogBox.AppendLog(Environment.NewLine);

            // Operation complete
            SetServerStatusMessage("2-Wire general command executed");
        }
        #endregion

        #region TabControlTW
        /// <summary>
        /// Called when the selected index of m_TabControlTW has changed.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">An EventArgs that contains the event data.</param>
        private void TabControlTW_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignore if the switch is due to selecting sub page via interface call
            if (m_SuspendResumeControl.IsSuspended) return;

            GUIThreading.RaiseEvent(SelectedSubPageChanged, this);
        }
        #endregion
        #endregion

        #endregion

        #region IPage Members

        /// <summary>
        /// Gets the page title.
        /// </summary>
        public string PageTitle
        {
            get { return "2-Wire"; }
        }

        /// <summary>
        /// Gets the page control.
        /// </summary>
        public System.Windows.Forms.Control PageControl
        {
            get { return this; }
        }

        /// <summary>
        /// Raised after SelectedSubPageKey has changed.
        /// </summary>
        public event EventHandler SelectedSubPageChanged;

        /// <summary>
        /// Gets the collection of all subpage keys.
        /// </summary>
        public IEnumerable<string> SubPageKeys
        {
            // return all the tab page names
            get { return m_TabControlTW.TabPages.Cast<TabPage>().Select((TabPage _tabPage)=>_tabPage.Text); }
        }

        /// <summary>
        /// Gets the key of the selected subpage. Returns null if no page is selected.
        /// </summary>
        public string SelectedSubPageKey
        {
            // Null when the tab control has no selected tab.
            get { return m_TabControlTW.SelectedTab != null ? m_TabControlTW.SelectedTab.Text : null; }
        }
        #endregion

        private Tap m_SuspendResumeControl = new Tap();
    }
}
