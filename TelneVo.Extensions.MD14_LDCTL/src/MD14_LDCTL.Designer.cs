using System.Windows.Forms;
using TelneVo.Library.GUI;
using Panel = System.Windows.Forms.Panel;

namespace TelneVo.Extensions.MD14_LDCTL
{
    partial class MD14_LDCTL : Extensions.LDCTL.LDCTL
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            // MD14_LDCTL
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "CL52_LDCTL";
            this.Size = new System.Drawing.Size(800, 600);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private Panel m_PanelChannelTabs;
    }
}
