using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelneVo.Extensions.CMODAdvUI
{
    partial class CmodNVMEMErase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        IContainer components = null;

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
            components = new System.ComponentModel.Container();
            m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(components);
            m_TableLayoutPanelInner0 = new TelneVo.Library.GUI.TableLayoutPanel(components);
            m_ButtonErase = new MaximStyle.MaximButton();
            label2 = new System.Windows.Forms.Label();
            m_LabelLen = new System.Windows.Forms.Label();
            m_LabelBytes = new System.Windows.Forms.Label();
            m_LabelWords = new System.Windows.Forms.Label();
            m_TextBoxAddr = new TelneVo.Library.GUI.ByteTextBox();
            m_TextBoxWords = new TelneVo.Library.GUI.IntegerTextBox();
            m_TextBoxBytes = new TelneVo.Library.GUI.IntegerTextBox();
            m_TextBoxPages = new TelneVo.Library.GUI.IntegerTextBox();
            m_LabelPages = new System.Windows.Forms.Label();
            tableLayoutPanel1 = new TelneVo.Library.GUI.TableLayoutPanel(components);
            m_CheckBoxMultiPageOp = new MaximStyle.MaximCheckBox();
            m_ToolTip = new System.Windows.Forms.ToolTip(components);
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelInner0.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            m_TableLayoutPanelRoot.AutoSize = true;
            m_TableLayoutPanelRoot.ColumnCount = 1;
            m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_TableLayoutPanelRoot.Controls.Add(m_TableLayoutPanelInner0, 0, 0);
            m_TableLayoutPanelRoot.Controls.Add(tableLayoutPanel1, 0, 1);
            m_TableLayoutPanelRoot.Dock = DockStyle.Fill;
            m_TableLayoutPanelRoot.Location = new Point(0, 0);
            m_TableLayoutPanelRoot.Margin = new Padding(0);
            m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            m_TableLayoutPanelRoot.RowCount = 3;
            m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelRoot.Size = new Size(580, 400);
            m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_TableLayoutPanelInner0
            // 
            m_TableLayoutPanelInner0.AutoSize = true;
            m_TableLayoutPanelInner0.ColumnCount = 12;
            m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            m_TableLayoutPanelInner0.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_TableLayoutPanelInner0.Controls.Add(m_ButtonErase, 0, 0);
            m_TableLayoutPanelInner0.Controls.Add(label2, 2, 0);
            m_TableLayoutPanelInner0.Controls.Add(m_LabelLen, 5, 0);
            m_TableLayoutPanelInner0.Controls.Add(m_LabelBytes, 11, 0);
            m_TableLayoutPanelInner0.Controls.Add(m_LabelWords, 9, 0);
            m_TableLayoutPanelInner0.Controls.Add(m_TextBoxAddr, 3, 0);
            m_TableLayoutPanelInner0.Controls.Add(m_TextBoxWords, 8, 0);
            m_TableLayoutPanelInner0.Controls.Add(m_TextBoxBytes, 10, 0);
            m_TableLayoutPanelInner0.Controls.Add(m_TextBoxPages, 6, 0);
            m_TableLayoutPanelInner0.Controls.Add(m_LabelPages, 7, 0);
            m_TableLayoutPanelInner0.Dock = DockStyle.Fill;
            m_TableLayoutPanelInner0.Location = new Point(0, 0);
            m_TableLayoutPanelInner0.Margin = new Padding(0);
            m_TableLayoutPanelInner0.Name = "m_TableLayoutPanelInner0";
            m_TableLayoutPanelInner0.RowCount = 1;
            m_TableLayoutPanelInner0.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            m_TableLayoutPanelInner0.Size = new Size(580, 26);
            m_TableLayoutPanelInner0.TabIndex = 2;
            // 
            // m_ButtonErase
            // 
            m_ButtonErase.AutoSize = true;
            m_ButtonErase.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_ButtonErase.Dock = DockStyle.Fill;
            m_ButtonErase.Location = new Point(3, 3);
            m_ButtonErase.Name = "m_ButtonErase";
            m_ButtonErase.Size = new Size(64, 20);
            m_ButtonErase.TabIndex = 0;
            m_ButtonErase.Text = "Erase";
            m_ButtonErase.UseVisualStyleBackColor = true;
            m_ButtonErase.Click += new EventHandler(this.ButtonErase_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Location = new Point(90, 0);
            label2.Margin = new Padding(0);
            label2.Name = "label2";
            label2.Size = new Size(44, 26);
            label2.TabIndex = 1;
            label2.Text = "ADDR:";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelLen
            // 
            m_LabelLen.AutoSize = true;
            m_LabelLen.Dock = DockStyle.Fill;
            m_LabelLen.Location = new Point(217, 0);
            m_LabelLen.Margin = new Padding(0);
            m_LabelLen.Name = "m_LabelLen";
            m_LabelLen.Size = new Size(34, 26);
            m_LabelLen.TabIndex = 1;
            m_LabelLen.Text = "LEN:";
            m_LabelLen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelBytes
            // 
            m_LabelBytes.AutoSize = true;
            m_LabelBytes.Dock = DockStyle.Fill;
            m_LabelBytes.Location = new Point(536, 0);
            m_LabelBytes.Margin = new Padding(0);
            m_LabelBytes.Name = "m_LabelBytes";
            m_LabelBytes.Size = new Size(44, 26);
            m_LabelBytes.TabIndex = 1;
            m_LabelBytes.Text = "byte(s)";
            m_LabelBytes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelWords
            // 
            m_LabelWords.AutoSize = true;
            m_LabelWords.Dock = DockStyle.Fill;
            m_LabelWords.Location = new Point(427, 0);
            m_LabelWords.Margin = new Padding(0);
            m_LabelWords.Name = "m_LabelWords";
            m_LabelWords.Size = new Size(49, 26);
            m_LabelWords.TabIndex = 1;
            m_LabelWords.Text = "word(s)";
            m_LabelWords.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxAddr
            // 
            m_TextBoxAddr.BackColor = SystemColors.Window;
            m_TextBoxAddr.BitLength = 16;
            m_TextBoxAddr.Dock = DockStyle.Fill;
            m_TextBoxAddr.Location = new Point(137, 3);
            m_TextBoxAddr.Name = "m_TextBoxAddr";
            m_TextBoxAddr.Size = new Size(64, 21);
            m_TextBoxAddr.TabIndex = 2;
            m_TextBoxAddr.TextAlign = HorizontalAlignment.Right;
            m_TextBoxAddr.NumberChanged += new EventHandler(this.TextBoxAddr_NumberChanged);
            // 
            // m_TextBoxWords
            // 
            m_TextBoxWords.BackColor = SystemColors.Control;
            m_TextBoxWords.Dock = DockStyle.Fill;
            m_TextBoxWords.Location = new Point(370, 3);
            m_TextBoxWords.Name = "m_TextBoxWords";
            m_TextBoxWords.ReadOnly = true;
            m_TextBoxWords.Size = new Size(54, 21);
            m_TextBoxWords.TabIndex = 3;
            m_TextBoxWords.TextAlign = HorizontalAlignment.Right;
            // 
            // m_TextBoxBytes
            // 
            m_TextBoxBytes.BackColor = SystemColors.Control;
            m_TextBoxBytes.Dock = DockStyle.Fill;
            m_TextBoxBytes.Location = new Point(479, 3);
            m_TextBoxBytes.Name = "m_TextBoxBytes";
            m_TextBoxBytes.ReadOnly = true;
            m_TextBoxBytes.Size = new Size(54, 21);
            m_TextBoxBytes.TabIndex = 3;
            m_TextBoxBytes.TextAlign = HorizontalAlignment.Right;
            // 
            // m_TextBoxPages
            // 
            m_TextBoxPages.BackColor = SystemColors.Window;
            m_TextBoxPages.Dock = DockStyle.Fill;
            m_TextBoxPages.Location = new Point(254, 3);
            m_TextBoxPages.Name = "m_TextBoxPages";
            m_TextBoxPages.Size = new Size(54, 21);
            m_TextBoxPages.TabIndex = 4;
            m_TextBoxPages.TextAlign = HorizontalAlignment.Right;
            m_TextBoxPages.NumberChanged += new EventHandler(this.TextBoxPages_NumberChanged);
            // 
            // m_LabelPages
            // 
            m_LabelPages.AutoSize = true;
            m_LabelPages.Dock = DockStyle.Fill;
            m_LabelPages.Location = new Point(314, 0);
            m_LabelPages.Name = "m_LabelPages";
            m_LabelPages.Size = new Size(50, 26);
            m_LabelPages.TabIndex = 5;
            m_LabelPages.Text = "page(s)";
            m_LabelPages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(m_CheckBoxMultiPageOp, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 26);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(580, 25);
            tableLayoutPanel1.TabIndex = 4;
            // 
            // m_CheckBoxMultiPageOp
            // 
            m_CheckBoxMultiPageOp.AutoSize = true;
            m_CheckBoxMultiPageOp.Location = new Point(93, 3);
            m_CheckBoxMultiPageOp.Name = "m_CheckBoxMultiPageOp";
            m_CheckBoxMultiPageOp.Size = new Size(157, 19);
            m_CheckBoxMultiPageOp.TabIndex = 3;
            m_CheckBoxMultiPageOp.Text = "Multiple Page Operation";
            m_CheckBoxMultiPageOp.UseVisualStyleBackColor = true;
            m_CheckBoxMultiPageOp.CheckedChanged += new EventHandler(this.CheckBoxMultiPageOp_CheckedChanged);
            // 
            // CmodNVMEMErase
            // 
            Controls.Add(m_TableLayoutPanelRoot);
            Name = "CmodNVMEMErase";
            Size = new Size(580, 400);
            m_TableLayoutPanelRoot.ResumeLayout(false);
            m_TableLayoutPanelRoot.PerformLayout();
            m_TableLayoutPanelInner0.ResumeLayout(false);
            m_TableLayoutPanelInner0.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
