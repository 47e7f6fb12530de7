// Base of every control inside an extension panel (and of the panels themselves, ExtClient): it
// reaches the program data, the user configuration and the command module, hears the module's
// connection and GPIO events, and talks to the window hosting its panel (status message, wait
// cursor, busy flag).
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;
using TelneVo.User;

namespace TelneVo.Extensions
{
    [ToolboxItem(false)]
    public class ExtUserControlBase : TelneVoUserControlBase
    {
        #region Events

        /// <summary>
        /// Raised for every pin report of the command module, with the module as sender.
        /// </summary>
        public event EventHandler<CmodCommGPIOStatusChangedEventArgs> CmodCommGPIOStatusChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// The handlers are attached here and detached on Dispose. Controls created earlier hear
        /// an event earlier, so the window (created before its panels) handles a connection first;
        /// a control given a child attaches Connected again, behind the child's, so a panel handles
        /// a connection after the controls it is built of.
        /// </summary>
        public ExtUserControlBase()
        {
            CmodComm.Connected += onCmodCommConnected;
            CmodComm.Disconnecting += onCmodCommDisconnecting;
            CmodComm.Disconnected += onCmodCommDisconnected;
            CmodComm.GPIOStatusChanged += onCmodCommGPIOStatusChanged;
        }

        #endregion

        #region Protected Properties

        [Browsable(false)]
        protected CmodComm CmodComm { get { return AppData.CmodComm; } }

        [Browsable(false)]
        protected bool IsCmodConnected { get { return AppData.IsCmodConnected; } }

        [Browsable(false)]
        protected ProgramData ProgramData { get { return AppData.ProgramData; } }

        [Browsable(false)]
        protected UserConfigCollection UserConfigs { get { return AppData.UserConfigs; } }

        #endregion

        #region Public Methods

        public void MoveFocusToParent()
        {
            ControlExtension.MoveFocusToParent(this);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Called on the control's thread after the command module has connected.
        /// </summary>
        protected virtual void HandleCmodCommConnected()
        {
        }

        /// <summary>
        /// Called on the control's thread before the command module disconnects.
        /// </summary>
        protected virtual void HandleCmodCommDisconnecting()
        {
        }

        /// <summary>
        /// Called on the control's thread after the command module has disconnected.
        /// </summary>
        protected virtual void HandleCmodCommDisconnected()
        {
        }

        /// <summary>
        /// The message goes to the status strip of the hosting window; with no hosting window it
        /// is dropped.
        /// </summary>
        protected void SetServerStatusMessage(string format, params object[] args)
        {
            ExtServerForm server = FindServer();
            if (server != null)
                server.SetStatusMessage(MyString.Format(format, args));
        }

        protected void ClearServerStatusMessage()
        {
            SetServerStatusMessage("");
        }

        protected void SetServerWaitCursor(bool wait)
        {
            ExtServerForm server = FindServer();
            if (server != null)
                server.SetWaitCursor(wait);
        }

        /// <summary>
        /// The hosting window stays busy until every flag it handed out is disposed.
        /// </summary>
        protected DisposableFlag GetServerBusyOneTimeFlag()
        {
            ExtServerForm server = FindServer();
            return server == null ? DisposableFlag.Empty : server.GetBusyOneTimeFlag();
        }

        /// <summary>
        /// The server of the nearest panel this control sits in, else the window it sits in.
        /// </summary>
        internal virtual ExtServerForm FindServer()
        {
            for (Control parent = Parent; parent != null; parent = parent.Parent)
            {
                ExtClient client = parent as ExtClient;
                if (client != null && client.Server != null)
                    return client.Server;
            }
            return FindForm() as ExtServerForm;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            CmodComm.Connected -= onCmodCommConnected;
            CmodComm.Connected += onCmodCommConnected;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CmodComm.Connected -= onCmodCommConnected;
                CmodComm.Disconnecting -= onCmodCommDisconnecting;
                CmodComm.Disconnected -= onCmodCommDisconnected;
                CmodComm.GPIOStatusChanged -= onCmodCommGPIOStatusChanged;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event Handlers

        private void onCmodCommConnected(object sender, EventArgs e)
        {
            this.BestInvokeSync(HandleCmodCommConnected);
        }

        private void onCmodCommDisconnecting(object sender, EventArgs e)
        {
            this.BestInvokeSync(HandleCmodCommDisconnecting);
        }

        private void onCmodCommDisconnected(object sender, EventArgs e)
        {
            this.BestInvokeSync(HandleCmodCommDisconnected);
        }

        private void onCmodCommGPIOStatusChanged(object sender, CmodCommGPIOStatusChangedEventArgs e)
        {
            ThreadTool.SafeInvoke(CmodCommGPIOStatusChanged, sender, e);
        }

        #endregion
    }
}
