using System;
using System.Drawing;
using System.Windows.Forms;

using MaximStyle;
using TelneVo.Resources;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.CMODAdvUI
{
    partial class GPIOPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TableLayoutPanelTop = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonRefreshAll = new MaximStyle.MaximButton();
            this.m_GroupBoxGPIO = new TelneVo.Library.GUI.GroupBox();
            this.m_TableLayoutPanelGPIO = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_PanelGPIO = new System.Windows.Forms.Panel();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelTop.SuspendLayout();
            this.m_GroupBoxGPIO.SuspendLayout();
            this.m_PanelGPIO.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelTop, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxGPIO, 0, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(640, 480);
            this.m_TableLayoutPanelRoot.TabIndex = 1;
            // 
            // m_TableLayoutPanelTop
            // 
            this.m_TableLayoutPanelTop.AutoSize = true;
            this.m_TableLayoutPanelTop.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelTop.ColumnCount = 2;
            this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelTop.Controls.Add(this.m_ButtonRefreshAll, 1, 0);
            this.m_TableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelTop.Location = new System.Drawing.Point(3, 3);
            this.m_TableLayoutPanelTop.Name = "m_TableLayoutPanelTop";
            this.m_TableLayoutPanelTop.RowCount = 1;
            this.m_TableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTop.Size = new System.Drawing.Size(634, 29);
            this.m_TableLayoutPanelTop.TabIndex = 0;
            // 
            // m_ButtonRefreshAll
            // 
            this.m_ButtonRefreshAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonRefreshAll.Location = new System.Drawing.Point(517, 3);
            this.m_ButtonRefreshAll.Name = "m_ButtonRefreshAll";
            this.m_ButtonRefreshAll.Size = new System.Drawing.Size(114, 23);
            this.m_ButtonRefreshAll.TabIndex = 0;
            this.m_ButtonRefreshAll.Text = "Refresh All";
            this.m_ButtonRefreshAll.UseVisualStyleBackColor = true;
            this.m_ButtonRefreshAll.Click += new System.EventHandler(this.ButtonRefreshAll_Click);
            // 
            // m_GroupBoxGPIO
            // 
            this.m_GroupBoxGPIO.AutoSize = true;
            this.m_GroupBoxGPIO.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxGPIO.Controls.Add(this.m_PanelGPIO);
            this.m_GroupBoxGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxGPIO.Location = new System.Drawing.Point(3, 38);
            this.m_GroupBoxGPIO.Name = "m_GroupBoxGPIO";
            this.m_GroupBoxGPIO.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxGPIO.Size = new System.Drawing.Size(634, 439);
            this.m_GroupBoxGPIO.TabIndex = 1;
            this.m_GroupBoxGPIO.TabStop = false;
            // 
            // m_TableLayoutPanelGPIO
            // 
            this.m_TableLayoutPanelGPIO.AutoSize = true;
            this.m_TableLayoutPanelGPIO.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelGPIO.ColumnCount = 1;
            this.m_TableLayoutPanelGPIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelGPIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelGPIO.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TableLayoutPanelGPIO.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelGPIO.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelGPIO.Name = "m_TableLayoutPanelGPIO";
            this.m_TableLayoutPanelGPIO.RowCount = 1;
            this.m_TableLayoutPanelGPIO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelGPIO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelGPIO.Size = new System.Drawing.Size(628, 0);
            this.m_TableLayoutPanelGPIO.TabIndex = 0;
            // 
            // m_PanelGPIO
            // 
            this.m_PanelGPIO.AutoScroll = true;
            this.m_PanelGPIO.AutoSize = true;
            this.m_PanelGPIO.Controls.Add(this.m_TableLayoutPanelGPIO);
            this.m_PanelGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGPIO.Location = new System.Drawing.Point(3, 23);
            this.m_PanelGPIO.Name = "m_PanelGPIO";
            this.m_PanelGPIO.Size = new System.Drawing.Size(628, 413);
            this.m_PanelGPIO.TabIndex = 0;
            // 
            // GPIOPage
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "GPIOPage";
            this.Size = new System.Drawing.Size(640, 480);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelTop.ResumeLayout(false);
            this.m_GroupBoxGPIO.ResumeLayout(false);
            this.m_GroupBoxGPIO.PerformLayout();
            this.m_PanelGPIO.ResumeLayout(false);
            this.m_PanelGPIO.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelTop;
        private MaximButton m_ButtonRefreshAll;
        private TelneVo.Library.GUI.GroupBox m_GroupBoxGPIO;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelGPIO;
        private System.Windows.Forms.Panel m_PanelGPIO;
    }
}
