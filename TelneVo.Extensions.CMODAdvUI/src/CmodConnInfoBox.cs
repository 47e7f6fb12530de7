/*
 * Shows the details of the current CMOD connection in the "Connection" group box that
 * InitializeComponent builds: module type, data link type, baud rate and a read-only banner text.
 * The connect and disconnect overrides both call RefreshInfo, which reads the live values from
 * AppData.CmodComm each time instead of keeping a copy.
 */
using System;
using GUIThreading = TelneVo.Library.GUI.GUIThreading;
using TelneVo.ExtensionBase;
using TelneVo.Setup;
using TelneVo.Library;
using System.Windows.Forms;


namespace TelneVo.Extensions.CMODAdvUI {
    internal partial class CmodConnInfoBox : ExtUserControlBase {

        //-------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        public CmodConnInfoBox() {
            InitializeComponent();
        }
        //-------------------------------------------------------------------
        protected override void HandleCmodCommConnected() {
            base.HandleCmodCommConnected();
            RefreshInfo();
        }

        protected override void HandleCmodCommDisconnected() {
            base.HandleCmodCommDisconnected();
            RefreshInfo();
        }

        private void RefreshInfo() {
            // With no connection, the three fields go back to the designer's "N/A" and the banner
            // is emptied, so values from an earlier connection do not linger.
            if (!AppData.IsCmodConnected) {
                m_TextBoxModule.Text   = "N/A";
                m_TextBoxDataLink.Text = "N/A";
                m_TextBoxBaudRate.Text = "N/A";
                m_TextBoxBanner.Text = string.Empty;
                return;
            }

            m_TextBoxModule.Text   = AppData.CmodComm.ConnectedCMODType;
            m_TextBoxDataLink.Text = AppData.CmodComm.ConnectedDataLinkType;
            m_TextBoxBaudRate.Text = AppData.CmodComm.ConnectedCMODBaudRate.ToString();
            m_TextBoxBanner.Text = AppData.CmodComm.ConnectedCMODBanner;
            // The CPU line is added only when both values pass IsMeaningful. For example, name N
            // and speed 48 add a second line "N@48" under the banner.
            if (AppData.CmodComm.ConnectedCMODCPUName.IsMeaningful() && AppData.CmodComm.ConnectedCMODCPUSpeedMHz.IsMeaningful()) {
                m_TextBoxBanner.Text += Environment.NewLine + AppData.CmodComm.ConnectedCMODCPUName + "@" + AppData.CmodComm.ConnectedCMODCPUSpeedMHz;
            }
        }
    }
}
