/*
 * Hosts the MD14 panel: it places channel tabs in its own panel, accepts only the MD14 version,
 * and on CMOD connect switches the device power on and resets the device before enabling the UI.
 * The channel tabs it creates build MD14 DAC controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Library.INIFile;
using TelneVo.Library.Serial;
using TelneVo.Library.Comments;
using TelneVo.Library.Settings;
using Message = TelneVo.Library.GUI.MsgBox;
using TelneVo.Library.TabControlTransition;

using TelneVo.Extensions;
using TelneVo.Extensions.LDCTL;

namespace TelneVo.Extensions.MD14_LDCTL
{
    public partial class MD14_LDCTL : Extensions.LDCTL.LDCTL
    {
        protected override Control ChannelTabsParent
        {
            get
            {
                // Channel tabs built by the base class are placed in this designer panel.
                return m_PanelChannelTabs;
            }
        }

        public MD14_LDCTL()
            : base()
        {
            InitializeComponent();
        }
        public override bool Prereq(string id)
        { 
            // Requires both the base prerequisite and a Version equal to "MD14", compared without
            // regard to case.
            return
                base.Prereq(id) && 
                Version.InsensitivelyEquals("MD14")
                ;
        }

        protected override void HandleCmodCommConnected()
        {
            // Base handling runs first; then power-up and reset follow, in that order.
            base.HandleCmodCommConnected();

            // CMOD comm connected event should supersed any error that might be occured from ResetDevice
            try
            {
                // Get IVDD power on
                SwitchDevicePower(true);

                // Firstly, reset the device.
                ResetDevice();

                // User Interface is availble after pre-requisite is done
                Enabled = true;
            }
            catch
            {
                // Any failure in power-up or reset disables the UI until the next connect or
                // disconnect event.
                Enabled = false;
            }

        }
        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();

            // The UI is enabled again on disconnect, which undoes a disable left by a failed
            // connect.
            Enabled = true;
        }
        protected override ChannelTab CreateChannelTab(IEnumerable<KeyValuePair<string, object>> globalCfgs, IEnumerable<KeyValuePair<string, object>> channelCfgs)
        {
            return new MD14_ChannelTab(globalCfgs, channelCfgs);
        }


    }
}
