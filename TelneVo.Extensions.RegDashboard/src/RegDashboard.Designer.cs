using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TelneVo.Library.GUI;
using TelneVo.ExtensionBase.UI;


namespace TelneVo.Extensions.RegDashboard
{
    partial class RegDashboard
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
            this.m_TableLayoutPanelItems = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelItems, 0, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 3;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(640, 161);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_TableLayoutPanelItems
            // 
            this.m_TableLayoutPanelItems.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelItems.ColumnCount = 2;
            this.m_TableLayoutPanelItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelItems.ContextMenuStrip = this.m_ContextMenuStrip;
            this.m_TableLayoutPanelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelItems.Location = new System.Drawing.Point(3, 3);
            this.m_TableLayoutPanelItems.Name = "m_TableLayoutPanelItems";
            this.m_TableLayoutPanelItems.RowCount = 5;
            this.m_TableLayoutPanelItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_TableLayoutPanelItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_TableLayoutPanelItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_TableLayoutPanelItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_TableLayoutPanelItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_TableLayoutPanelItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelItems.Size = new System.Drawing.Size(634, 155);
            this.m_TableLayoutPanelItems.TabIndex = 1;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemAdd,
            this.m_ToolStripMenuItemEdit,
            this.m_ToolStripMenuItemRemove});
            this.m_ContextMenuStrip.Name = "contextMenuStrip1";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(118, 70);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemAdd
            // 
            this.m_ToolStripMenuItemAdd.Name = "m_ToolStripMenuItemAdd";
            this.m_ToolStripMenuItemAdd.Size = new System.Drawing.Size(117, 22);
            this.m_ToolStripMenuItemAdd.Text = "Add...";
            this.m_ToolStripMenuItemAdd.Click += new System.EventHandler(this.ToolStripMenuItemAdd_Click);
            // 
            // m_ToolStripMenuItemEdit
            // 
            this.m_ToolStripMenuItemEdit.Name = "m_ToolStripMenuItemEdit";
            this.m_ToolStripMenuItemEdit.Size = new System.Drawing.Size(117, 22);
            this.m_ToolStripMenuItemEdit.Text = "Edit...";
            this.m_ToolStripMenuItemEdit.Click += new System.EventHandler(this.ToolStripMenuItemEdit_Click);
            // 
            // m_ToolStripMenuItemRemove
            // 
            this.m_ToolStripMenuItemRemove.Name = "m_ToolStripMenuItemRemove";
            this.m_ToolStripMenuItemRemove.Size = new System.Drawing.Size(117, 22);
            this.m_ToolStripMenuItemRemove.Text = "Remove";
            this.m_ToolStripMenuItemRemove.Click += new System.EventHandler(this.ToolStripMenuItemRemove_Click);
            // 
            // RegDashboard
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.DesignedMaxSize = new System.Drawing.Size(640, 161);
            this.DesignedMinSize = new System.Drawing.Size(640, 161);
            this.HideStatusStrip = true;
            this.Name = "RegDashboard";
            this.Size = new System.Drawing.Size(640, 161);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelItems;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRemove;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemEdit;
        private System.Windows.Forms.ToolTip m_ToolTip;
    }
}
