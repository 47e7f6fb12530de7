using TelneVo.Library.GUI;

namespace TelneVo.Extensions.CMODAdvUI
{
    partial class SWPage
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel m_TableLayoutPanelRoot;
        private GroupBox m_GroupBoxParams;
        private GroupBox m_GroupBoxControl;
        private SWParams m_SWParams;
        private SWControl m_SWControl;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_GroupBoxParams = new TelneVo.Library.GUI.GroupBox();
            this.m_GroupBoxControl = new TelneVo.Library.GUI.GroupBox();
            this.m_SWParams = new TelneVo.Extensions.CMODAdvUI.SWParams();
            this.m_SWControl = new TelneVo.Extensions.CMODAdvUI.SWControl();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_GroupBoxParams.SuspendLayout();
            this.m_GroupBoxControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxParams, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxControl, 0, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(640, 480);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_GroupBoxParams
            // 
            this.m_GroupBoxParams.AutoSize = true;
            this.m_GroupBoxParams.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxParams.Controls.Add(this.m_SWParams);
            this.m_GroupBoxParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxParams.Location = new System.Drawing.Point(3, 3);
            this.m_GroupBoxParams.Name = "m_GroupBoxParams";
            this.m_GroupBoxParams.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxParams.Size = new System.Drawing.Size(634, 215);
            this.m_GroupBoxParams.TabIndex = 0;
            this.m_GroupBoxParams.TabStop = false;
            this.m_GroupBoxParams.Text = "Parameters";
            // 
            // m_GroupBoxControl
            // 
            this.m_GroupBoxControl.AutoSize = true;
            this.m_GroupBoxControl.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxControl.Controls.Add(this.m_SWControl);
            this.m_GroupBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxControl.Location = new System.Drawing.Point(3, 224);
            this.m_GroupBoxControl.Name = "m_GroupBoxControl";
            this.m_GroupBoxControl.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxControl.Size = new System.Drawing.Size(634, 253);
            this.m_GroupBoxControl.TabIndex = 0;
            this.m_GroupBoxControl.TabStop = false;
            this.m_GroupBoxControl.Text = "Control";
            // 
            // m_SWParams
            // 
            this.m_SWParams.AutoSize = true;
            this.m_SWParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SWParams.Location = new System.Drawing.Point(3, 23);
            this.m_SWParams.Name = "m_SWParams";
            this.m_SWParams.Size = new System.Drawing.Size(628, 189);
            this.m_SWParams.TabIndex = 0;
            this.m_SWParams.SWControlPropertyChanged += new System.EventHandler(this.SWParams_SWControlPropertyChanged);
            // 
            // m_SWControl
            // 
            this.m_SWControl.AutoSize = true;
            this.m_SWControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SWControl.Location = new System.Drawing.Point(3, 23);
            this.m_SWControl.Name = "m_SWControl";
            this.m_SWControl.Size = new System.Drawing.Size(628, 227);
            this.m_SWControl.SignalHighTime = 0;
            this.m_SWControl.SignalLowTime = 0;
            this.m_SWControl.TabIndex = 0;
            // 
            // SWPage
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "SWPage";
            this.Size = new System.Drawing.Size(640, 480);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_GroupBoxParams.ResumeLayout(false);
            this.m_GroupBoxParams.PerformLayout();
            this.m_GroupBoxControl.ResumeLayout(false);
            this.m_GroupBoxControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
