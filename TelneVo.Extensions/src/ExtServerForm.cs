// A window that hosts extension panels (ExtClient): the main window and the tool windows derive
// from it. It keeps the panels' life cycle (add, attach, get ready, suspend, reset), owns the
// status strip the panels write to, the wait cursor and busy flag they set, builds a ToolStrip
// from their toolbar models, works out the window size their designed sizes call for, and hands
// the command module's connection events to HandleCmodCommConnected/Disconnected.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;
using TelneVo.User;

namespace TelneVo.Extensions
{
    public class ExtServerForm : TelneVoFormBase
    {
        #region Private Fields

        private List<ExtClient> m_Clients = new List<ExtClient>();
        private List<ExtClient> m_ReadyClients = new List<ExtClient>();
        private StatusStrip m_StatusStrip;
        private ToolStripStatusLabel m_StatusLabel;
        private bool m_StatusStripVisible = true;
        private BoolCounter m_BusyCounter = new BoolCounter();
        private bool m_WaitCursor;

        #endregion

        #region Constructors

        public ExtServerForm()
        {
            SuspendLayout();
            m_StatusStrip = new StatusStrip();
            m_StatusLabel = new ToolStripStatusLabel();
            m_StatusStrip.SuspendLayout();
            m_StatusLabel.Name = "m_StatusLabel";
            m_StatusLabel.Spring = true;
            m_StatusLabel.TextAlign = ContentAlignment.MiddleLeft;
            m_StatusStrip.Items.Add(m_StatusLabel);
            m_StatusStrip.Name = "m_StatusStrip";
            m_StatusStrip.Dock = DockStyle.Bottom;
            Controls.Add(m_StatusStrip);
            m_StatusStrip.ResumeLayout(false);
            m_StatusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

            m_BusyCounter.StatusChanged += onBusyCounterStatusChanged;
            CmodComm.Connected += onCmodCommConnected;
            CmodComm.Disconnected += onCmodCommDisconnected;
        }

        #endregion

        #region Public Properties

        [Browsable(false)]
        public IEnumerable<ExtClient> Clients { get { return m_Clients; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool StatusStripVisible
        {
            get { return m_StatusStripVisible; }
            set
            {
                m_StatusStripVisible = value;
                m_StatusStrip.Visible = value;
            }
        }

        #endregion

        #region Protected Properties

        [Browsable(false)]
        protected CmodComm CmodComm { get { return AppData.CmodComm; } }

        [Browsable(false)]
        protected ProgramData ProgramData { get { return AppData.ProgramData; } }

        [Browsable(false)]
        protected UserConfigCollection UserConfigs { get { return AppData.UserConfigs; } }

        /// <summary>
        /// The area the panels actually get. The base takes the client area above the status
        /// strip; windows that place the panels in a panel of their own measure that instead.
        /// </summary>
        protected virtual Size RealSizeOfClients
        {
            get
            {
                int statusStripHeight = m_StatusStripVisible ? m_StatusStrip.Height : 0;
                return new Size(ClientSize.Width, ClientSize.Height - statusStripHeight);
            }
        }

        #endregion

        #region Clients

        /// <summary>
        /// Null entries and panels already added are skipped.
        /// </summary>
        public void AddClients(params ExtClient[] clients)
        {
            foreach (ExtClient client in clients)
            {
                if (client == null || m_Clients.Contains(client))
                    continue;
                m_Clients.Add(client);
            }
        }

        /// <summary>
        /// From now on the panels' status messages, wait cursor and busy flags reach this window.
        /// </summary>
        public void AttachClients()
        {
            foreach (ExtClient client in m_Clients)
                client.Server = this;
        }

        /// <summary>
        /// Initializes every panel that is not initialized yet; calling it again does nothing more.
        /// </summary>
        public void GetReadyClients()
        {
            foreach (ExtClient client in m_Clients.Except(m_ReadyClients).ToArray())
            {
                client.Initialize();
                m_ReadyClients.Add(client);
            }
        }

        /// <summary>
        /// Called when the window closes or hides: what the panels left set on the window (the
        /// wait cursor, the status message) is cleared, so the window comes back clean.
        /// </summary>
        public void SuspendClients()
        {
            SetWaitCursor(false);
            SetStatusMessage("");
        }

        /// <summary>
        /// Deinitializes the initialized panels, detaches and disposes every panel, and forgets
        /// them.
        /// </summary>
        public void ResetClients()
        {
            foreach (ExtClient client in m_ReadyClients.ToArray())
                client.Deinitialize();
            foreach (ExtClient client in m_Clients.ToArray())
            {
                client.Server = null;
                client.Dispose();
            }
            m_ReadyClients.Clear();
            m_Clients.Clear();
        }

        /// <summary>
        /// The window size that gives the panels their designed minimum: the largest minimum of
        /// the panels plus what the window takes around RealSizeOfClients. Empty when no panel
        /// has a designed minimum.
        /// </summary>
        public Size GetDesignedMinSizeOfClients()
        {
            Size[] sizes = m_Clients.Select(_client => _client.DesignedMinSize).Where(_size => !_size.IsEmpty).ToArray();
            if (sizes.NullOrEmpty())
                return Size.Empty;
            return toWindowSize(new Size(sizes.Max(_size => _size.Width), sizes.Max(_size => _size.Height)));
        }

        /// <summary>
        /// As GetDesignedMinSizeOfClients for the designed maximum; a dimension any panel leaves
        /// at 0 stays 0 (no limit).
        /// </summary>
        public Size GetDesignedMaxSizeOfClients()
        {
            if (m_Clients.Count == 0)
                return Size.Empty;
            int width = m_Clients.Any(_client => _client.DesignedMaxSize.Width <= 0) ? 0 : m_Clients.Max(_client => _client.DesignedMaxSize.Width);
            int height = m_Clients.Any(_client => _client.DesignedMaxSize.Height <= 0) ? 0 : m_Clients.Max(_client => _client.DesignedMaxSize.Height);
            return toWindowSize(new Size(width, height));
        }

        /// <summary>
        /// The status strip shows unless every panel asks to hide it.
        /// </summary>
        public bool IsStatusStripVisible()
        {
            return m_Clients.Count == 0 || !m_Clients.All(_client => _client.HideStatusStrip);
        }

        /// <summary>
        /// Builds a ToolStrip from the panels' Buttons and docks it at the top of parent. Nothing
        /// is added when no panel offers buttons.
        /// </summary>
        public void InstallToolbarIfAvailable(Control parent)
        {
            ExtClientButton[] buttons = m_Clients.SelectMany(_client => _client.Buttons ?? Enumerable.Empty<ExtClientButton>()).ToArray();
            if (buttons.NullOrEmpty())
                return;

            ToolStrip toolStrip = new ToolStrip();
            toolStrip.SuspendLayout();
            toolStrip.Name = "m_ToolStrip";
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Dock = DockStyle.Top;
            foreach (ExtClientButton button in buttons)
                toolStrip.Items.Add(createToolStripItem(toolStrip, button));
            parent.Controls.Add(toolStrip);
            // Docked before the panels, which fill what is left.
            toolStrip.SendToBack();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
        }

        #endregion

        #region Status Strip, Cursor, Busy

        /// <summary>
        /// Moves the status strip to the back of the z-order, so it docks before the controls the
        /// derived window adds.
        /// </summary>
        public void SendStatusStripToBack()
        {
            m_StatusStrip.SendToBack();
        }

        public void SetStatusMessage(string message)
        {
            this.BestInvokeAsync(() => m_StatusLabel.Text = message);
        }

        public void SetWaitCursor(bool wait)
        {
            m_WaitCursor = wait;
            this.BestInvokeAsync(updateCursor);
        }

        /// <summary>
        /// The window shows the wait cursor until every flag handed out is disposed.
        /// </summary>
        public DisposableFlag GetBusyOneTimeFlag()
        {
            return m_BusyCounter.GetOneTimeFlag();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Called on the window's thread after the command module has connected.
        /// </summary>
        protected virtual void HandleCmodCommConnected()
        {
        }

        /// <summary>
        /// Called on the window's thread after the command module has disconnected.
        /// </summary>
        protected virtual void HandleCmodCommDisconnected()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CmodComm.Connected -= onCmodCommConnected;
                CmodComm.Disconnected -= onCmodCommDisconnected;
                ResetClients();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private Size toWindowSize(Size clientsSize)
        {
            Size realSize = RealSizeOfClients;
            int width = clientsSize.Width <= 0 ? 0 : clientsSize.Width + (Size.Width - realSize.Width);
            int height = clientsSize.Height <= 0 ? 0 : clientsSize.Height + (Size.Height - realSize.Height);
            return new Size(width, height);
        }

        private void updateCursor()
        {
            Cursor = (m_WaitCursor || m_BusyCounter.BoolValue) ? Cursors.WaitCursor : Cursors.Default;
        }

        private ToolStripItem createToolStripItem(ToolStrip toolStrip, ExtClientButton button)
        {
            if (button is ExtClientButtonSeparator)
                return new ToolStripSeparator();

            ToolStripItem item;
            if (button.MenuItems.Count > 0)
            {
                ToolStripDropDownButton dropDownButton = new ToolStripDropDownButton();
                foreach (ExtClientMenuItem menuItem in button.MenuItems)
                    dropDownButton.DropDownItems.Add(createToolStripMenuItem(toolStrip, menuItem));
                // The menus set their state for the moment the drop-down opens.
                dropDownButton.DropDownOpening += (_sender, _e) => button.MenuItems.OfType<ExtClientMenu>().ForEach(_menu => _menu.RaiseOpening());
                item = dropDownButton;
            }
            else
            {
                item = new ToolStripButton();
            }
            item.Click += (_sender, _e) => button.PerformClick();
            bindToolStripItem(toolStrip, button, item);
            return item;
        }

        private ToolStripItem createToolStripMenuItem(ToolStrip toolStrip, ExtClientMenuItem menuItem)
        {
            if (menuItem is ExtClientMenuSeparator)
                return new ToolStripSeparator();

            ToolStripMenuItem item = new ToolStripMenuItem();
            item.CheckOnClick = false;
            item.Click += (_sender, _e) => menuItem.PerformClick();
            bindToolStripItem(toolStrip, menuItem, item);
            return item;
        }

        /// <summary>
        /// The item shows the model's state now and after each of its property changes.
        /// </summary>
        private void bindToolStripItem(ToolStrip toolStrip, ExtClientMenuItem model, ToolStripItem item)
        {
            Action apply = () =>
            {
                item.Text = model.Text;
                item.Enabled = model.Enabled;
                ExtClientButton button = model as ExtClientButton;
                if (button != null)
                    item.ToolTipText = button.ToolTip;
                ExtClientMenu menu = model as ExtClientMenu;
                if (menu != null)
                    ((ToolStripMenuItem)item).Checked = menu.CheckBox && menu.Checked;
            };
            apply();
            model.PropertyChanged += (_sender, _e) => toolStrip.BestInvokeAsync(apply);
        }

        #endregion

        #region Event Handlers

        private void onBusyCounterStatusChanged(object sender, EventArgs e)
        {
            this.BestInvokeAsync(updateCursor);
        }

        private void onCmodCommConnected(object sender, EventArgs e)
        {
            this.BestInvokeSync(HandleCmodCommConnected);
        }

        private void onCmodCommDisconnected(object sender, EventArgs e)
        {
            this.BestInvokeSync(HandleCmodCommDisconnected);
        }

        #endregion
    }
}
