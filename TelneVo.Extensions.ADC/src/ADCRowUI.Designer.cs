using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ADC
{
    public abstract partial class ADCRowUI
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
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel();
            this.m_TableLayoutPanelBody = new TelneVo.Library.GUI.TableLayoutPanel();
            this.m_TableLayoutPanelHead = new TelneVo.Library.GUI.TableLayoutPanel();
            this.m_CheckBoxMonitor = new MaximStyle.MaximCheckBox();
            this.m_TableLayoutPanelHeadBody = new TelneVo.Library.GUI.TableLayoutPanel();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.ColumnCount = 2;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelBody, 1, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelHead, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(190, 23);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_TableLayoutPanelBody
            // 
            this.m_TableLayoutPanelBody.AutoSize = true;
            this.m_TableLayoutPanelBody.ColumnCount = 1;
            this.m_TableLayoutPanelBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelBody.Location = new System.Drawing.Point(22, 0);
            this.m_TableLayoutPanelBody.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelBody.Name = "m_TableLayoutPanelBody";
            this.m_TableLayoutPanelBody.RowCount = 1;
            this.m_TableLayoutPanelBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelBody.Size = new System.Drawing.Size(168, 23);
            this.m_TableLayoutPanelBody.TabIndex = 0;
            // 
            // m_TableLayoutPanelHead
            // 
            this.m_TableLayoutPanelHead.AutoSize = true;
            this.m_TableLayoutPanelHead.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TableLayoutPanelHead.ColumnCount = 2;
            this.m_TableLayoutPanelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.m_TableLayoutPanelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelHead.Controls.Add(this.m_CheckBoxMonitor, 0, 0);
            this.m_TableLayoutPanelHead.Controls.Add(this.m_TableLayoutPanelHeadBody, 1, 0);
            this.m_TableLayoutPanelHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelHead.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelHead.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelHead.Name = "m_TableLayoutPanelHead";
            this.m_TableLayoutPanelHead.RowCount = 1;
            this.m_TableLayoutPanelHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelHead.Size = new System.Drawing.Size(22, 23);
            this.m_TableLayoutPanelHead.TabIndex = 1;
            // 
            // m_CheckBoxMonitor
            // 
            this.m_CheckBoxMonitor.AutoSize = true;
            this.m_CheckBoxMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckBoxMonitor.Location = new System.Drawing.Point(3, 3);
            this.m_CheckBoxMonitor.Name = "m_CheckBoxMonitor";
            this.m_CheckBoxMonitor.Size = new System.Drawing.Size(16, 17);
            this.m_CheckBoxMonitor.TabIndex = 0;
            this.m_CheckBoxMonitor.UseVisualStyleBackColor = true;
            this.m_CheckBoxMonitor.CheckedChanged += new System.EventHandler(this.CheckBoxMonitor_CheckedChanged);
            this.m_CheckBoxMonitor.Click += new System.EventHandler(this.CheckBoxMonitor_Click);
            // 
            // m_TableLayoutPanelHeadBody
            // 
            this.m_TableLayoutPanelHeadBody.AutoSize = true;
            this.m_TableLayoutPanelHeadBody.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TableLayoutPanelHeadBody.ColumnCount = 1;
            this.m_TableLayoutPanelHeadBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelHeadBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelHeadBody.Location = new System.Drawing.Point(22, 0);
            this.m_TableLayoutPanelHeadBody.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelHeadBody.Name = "m_TableLayoutPanelHeadBody";
            this.m_TableLayoutPanelHeadBody.RowCount = 1;
            this.m_TableLayoutPanelHeadBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelHeadBody.Size = new System.Drawing.Size(1, 23);
            this.m_TableLayoutPanelHeadBody.TabIndex = 4;
            // 
            // ADCRowUI
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "ADCRowUI";
            this.Size = new System.Drawing.Size(190, 23);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelHead.ResumeLayout(false);
            this.m_TableLayoutPanelHead.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Object Memebers
        private System.Windows.Forms.ToolTip m_ToolTip;
        private MaximStyle.MaximCheckBox m_CheckBoxMonitor;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelHead;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelBody;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelHeadBody;
        #endregion
    }
}
