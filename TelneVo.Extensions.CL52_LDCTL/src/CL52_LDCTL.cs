/*
 * Adapts the generic LDCTL control to the CL52 board. Prereq accepts an id only if the base
 * accepts it and Version equals "CL52", ignoring case. Each channel tab is a CL52_ChannelTab,
 * whose DAC control is a CL52_DACControl built from the channel configs followed by the global
 * configs. When the communication link connects, the device is powered and reset. A failure there
 * disables the control, and a disconnect enables it again. The tabs sit in a panel that fills the
 * whole control.
 */
using System.Linq;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Extensions.LDCTL;

namespace TelneVo.Extensions.CL52_LDCTL
{
    class CL52_ChannelTab : ChannelTab
    {
        public CL52_ChannelTab(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>> globalCfgs, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>> channelCfgs)
            : base(globalCfgs, channelCfgs)
        {
        }

        protected override DACControl CreateDACControl()
        {
            // Both Configs and Global are cast to PublicStringIndexedDictionaryType<object>, so
            // the cast throws if either is another type. Channel entries come before global
            // entries in the combined sequence.
            return new CL52_DACControl(ChannelName, ((PublicStringIndexedDictionaryType<object>)Configs).Concat((PublicStringIndexedDictionaryType<object>)Global));
        }
    }

    public class CL52_LDCTL : LDCTL.LDCTL
    {
        private System.ComponentModel.IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private System.Windows.Forms.Panel m_PanelChannelTabs;

        /// <summary>
        /// The base class places the channel tabs in this panel.
        /// </summary>
        protected override Control ChannelTabsParent { get { return m_PanelChannelTabs; } }

        public CL52_LDCTL()
        {
            InitializeComponent();
        }

        public override bool Prereq(string id)
        {
            return base.Prereq(id) && Version.InsensitivelyEquals("CL52");
        }

        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();
            // The device is powered on before it is reset. Any exception from either step is
            // swallowed, and the control is left disabled.
            try
            {
                SwitchDevicePower(true);
                ResetDevice();
                Enabled = true;
            }
            catch
            {
                Enabled = false;
            }
        }

        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();
            // Enabling here clears the disabled state left by a failed connect.
            Enabled = true;
        }

        protected override ChannelTab CreateChannelTab(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>> globalCfgs, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>> channelCfgs)
        {
            return new CL52_ChannelTab(globalCfgs, channelCfgs);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container owns the root table layout panel, so disposing the
            // container also disposes that panel.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_PanelChannelTabs = new System.Windows.Forms.Panel();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_PanelChannelTabs, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(800, 600);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_PanelChannelTabs
            // 
            this.m_PanelChannelTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelChannelTabs.Location = new System.Drawing.Point(0, 0);
            this.m_PanelChannelTabs.Margin = new System.Windows.Forms.Padding(0);
            this.m_PanelChannelTabs.Name = "m_PanelChannelTabs";
            this.m_PanelChannelTabs.Size = new System.Drawing.Size(800, 600);
            this.m_PanelChannelTabs.TabIndex = 0;
            // 
            // CL52_LDCTL
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "CL52_LDCTL";
            this.Size = new System.Drawing.Size(800, 600);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
