using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

namespace TelneVo.Extensions.RegDashboard
{
    partial class RegDashboardItem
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
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel();
            this.m_LabelMeaning = new System.Windows.Forms.Label();
            this.m_LabelID = new System.Windows.Forms.Label();
            this.m_ToolTipID = new System.Windows.Forms.ToolTip(this.components);
            this.m_ToolTipMeaning = new System.Windows.Forms.ToolTip(this.components);
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.ColumnCount = 2;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelMeaning, 1, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelID, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(360, 22);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_LabelMeaning
            // 
            this.m_LabelMeaning.AutoEllipsis = true;
            this.m_LabelMeaning.AutoSize = true;
            this.m_LabelMeaning.BackColor = System.Drawing.SystemColors.Control;
            this.m_LabelMeaning.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_LabelMeaning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelMeaning.Location = new System.Drawing.Point(183, 3);
            this.m_LabelMeaning.Margin = new System.Windows.Forms.Padding(3);
            this.m_LabelMeaning.Name = "m_LabelMeaning";
            this.m_LabelMeaning.Size = new System.Drawing.Size(174, 16);
            this.m_LabelMeaning.TabIndex = 1;
            this.m_LabelMeaning.Text = "$MEANING";
            this.m_LabelMeaning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelID
            // 
            this.m_LabelID.AutoEllipsis = true;
            this.m_LabelID.AutoSize = true;
            this.m_LabelID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelID.Location = new System.Drawing.Point(3, 0);
            this.m_LabelID.Name = "m_LabelID";
            this.m_LabelID.Size = new System.Drawing.Size(174, 22);
            this.m_LabelID.TabIndex = 1;
            this.m_LabelID.Text = "$ID";
            this.m_LabelID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ToolTipID
            // 
            this.m_ToolTipID.AutoPopDelay = 60000;
            this.m_ToolTipID.InitialDelay = 500;
            this.m_ToolTipID.ReshowDelay = 100;
            // 
            // m_ToolTipMeaning
            // 
            this.m_ToolTipMeaning.AutoPopDelay = 60000;
            this.m_ToolTipMeaning.InitialDelay = 500;
            this.m_ToolTipMeaning.ReshowDelay = 100;
            // 
            // RegDashboardItem
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "RegDashboardItem";
            this.Size = new System.Drawing.Size(360, 22);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private System.Windows.Forms.Label m_LabelMeaning;
        private System.Windows.Forms.Label m_LabelID;
        private System.Windows.Forms.ToolTip m_ToolTipID;
        private System.Windows.Forms.ToolTip m_ToolTipMeaning;
    }
}
