// One tab page of a box layout: a header with the tab-wide commands (read, write, reset,
// lock/unlock, auto-read) above the tab's rows of boxes. The derived page does the work of each
// command; this base wires the header, runs the auto-read worker and offers a general suspension
// flag whose suspend and resume it hands to the derived page.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions
{
    [ToolboxItem(false)]
    internal abstract class UIBoxPage<THeader, TTab, TRow, TBox> : ExtUserControlBase
            where THeader : UIBoxPageHeader, new()
            where TTab : UIBoxLayout<TTab, TRow, TBox>.Tab, new()
            where TRow : UIBoxLayout<TTab, TRow, TBox>.Row, new()
            where TBox : Control
    {
        #region Private Fields

        private System.Windows.Forms.Panel m_PanelBody;
        private Control m_TabPanel;
        private Tap m_GeneralSuspend = new Tap();
        private Worker m_AutoReadWorker;

        #endregion

        #region Constructors

        protected UIBoxPage(TTab layoutTab)
        {
            LayoutTab = layoutTab;
            Header = new THeader();

            SuspendLayout();
            m_PanelBody = new System.Windows.Forms.Panel();
            m_PanelBody.SuspendLayout();
            m_PanelBody.AutoScroll = true;
            m_PanelBody.Dock = DockStyle.Fill;
            m_PanelBody.Margin = Padding.Empty;
            m_PanelBody.Name = "m_PanelBody";

            // The tab's rows, as tall as they need and as wide as the page.
            m_TabPanel = LayoutTab.CreateTabPanel();
            m_TabPanel.AutoSize = true;
            m_TabPanel.Dock = DockStyle.Top;
            m_PanelBody.Controls.Add(m_TabPanel);

            Header.Dock = DockStyle.Top;
            Header.AutoReadUIVisible = !LayoutTab.HideAutoReadUI;
            Controls.Add(m_PanelBody);
            Controls.Add(Header);
            Name = "UIBoxPage";

            Header.ReadClick += OnReadClick;
            Header.WriteClick += OnWriteClick;
            Header.LockClick += OnLockClick;
            Header.UnlockClick += OnUnlockClick;
            Header.ResetClick += OnResetClick;
            Header.AutoReadClick += onHeaderAutoReadClick;
            m_GeneralSuspend.Suspended += OnGeneralSuspendSuspended;
            m_GeneralSuspend.Resumed += OnGeneralSuspendResumed;

            m_PanelBody.ResumeLayout(false);
            m_PanelBody.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Protected Properties

        protected THeader Header { get; private set; }

        protected TTab LayoutTab { get; private set; }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The first flag taken calls OnGeneralSuspendSuspended and disposing the last one calls
        /// OnGeneralSuspendResumed.
        /// </summary>
        protected DisposableFlag GetSuspendOneTimeFlag()
        {
            return m_GeneralSuspend.GetOneTimeFlag();
        }

        protected abstract void OnReadClick(object sender, EventArgs e);

        protected abstract void OnWriteClick(object sender, EventArgs e);

        protected abstract void OnLockClick(object sender, EventArgs e);

        protected abstract void OnUnlockClick(object sender, EventArgs e);

        protected abstract void OnResetClick(object sender, EventArgs e);

        protected abstract void OnGeneralSuspendSuspended(object sender, EventArgs e);

        protected abstract void OnGeneralSuspendResumed(object sender, EventArgs e);

        /// <summary>
        /// Runs on the auto-read worker's thread with the Worker as sender, until it returns; it
        /// is expected to poll until the worker is aborting.
        /// </summary>
        protected abstract void OnAutoReadWorkerDoWork(object sender, EventArgs e);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                stopAutoReadWorker();
            base.Dispose(disposing);
        }

        #endregion

        #region Auto-Read

        private void startAutoReadWorker()
        {
            m_AutoReadWorker = new Worker("Auto-Read " + LayoutTab.Name);
            m_AutoReadWorker.WorkStarted += onAutoReadWorkerWorkStarted;
            m_AutoReadWorker.WorkCompleted += onAutoReadWorkerWorkCompleted;
            m_AutoReadWorker.DoWork += OnAutoReadWorkerDoWork;
            m_AutoReadWorker.RunWorkerAsync();
        }

        private void stopAutoReadWorker()
        {
            if (m_AutoReadWorker == null)
                return;
            m_AutoReadWorker.CancelWorkerSync();
            m_AutoReadWorker = null;
        }

        private void onHeaderAutoReadClick(object sender, EventArgs e)
        {
            // The same button starts and stops; stopping is always allowed.
            if (m_AutoReadWorker != null)
            {
                stopAutoReadWorker();
                return;
            }
            if (!IsCmodConnected)
            {
                ErrMsgBox.NotConnException.Show(FindForm(), "Auto-Read " + LayoutTab.Name.EncloseDoubleQutoes());
                return;
            }
            startAutoReadWorker();
        }

        private void onAutoReadWorkerWorkStarted(object sender, EventArgs e)
        {
            Header.AutoReading = true;
            // Polling holds the module's quality of service, as the other pollers do.
            CmodComm.QoS = true;
        }

        private void onAutoReadWorkerWorkCompleted(object sender, EventArgs e)
        {
            if (m_AutoReadWorker == sender)
                m_AutoReadWorker = null;
            CmodComm.QoS = false;
            Header.AutoReading = false;
        }

        #endregion
    }
}
