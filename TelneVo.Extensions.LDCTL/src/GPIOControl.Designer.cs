using System.Windows.Forms;
namespace TelneVo.Extensions.LDCTL
{
    partial class GPIOControl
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_CheckBox = new MaximStyle.MaximCheckBox();
            this.m_Label = new Label();
            this.m_DualTextToggleButton = new TelneVo.Library.GUI.DualTextToggleButton();
            this.m_TableLayoutPanelButtons = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonWrite = new MaximStyle.MaximButton();
            this.m_ButtonRead = new MaximStyle.MaximButton();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_TableLayoutPanel.SuspendLayout();
            this.m_TableLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanel
            // 
            this.m_TableLayoutPanel.AutoSize = true;
            this.m_TableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanel.ColumnCount = 5;
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanel.Controls.Add(this.m_CheckBox, 0, 0);
            this.m_TableLayoutPanel.Controls.Add(this.m_Label, 1, 0);
            this.m_TableLayoutPanel.Controls.Add(this.m_DualTextToggleButton, 2, 0);
            this.m_TableLayoutPanel.Controls.Add(this.m_TableLayoutPanelButtons, 4, 0);
            this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
            this.m_TableLayoutPanel.RowCount = 1;
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.Size = new System.Drawing.Size(621, 29);
            this.m_TableLayoutPanel.TabIndex = 1;
            // 
            // m_CheckBox
            // 
            this.m_CheckBox.AutoSize = true;
            this.m_CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckBox.Location = new System.Drawing.Point(3, 6);
            this.m_CheckBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.m_CheckBox.Name = "m_CheckBox";
            this.m_CheckBox.Size = new System.Drawing.Size(15, 23);
            this.m_CheckBox.TabIndex = 0;
            this.m_CheckBox.UseVisualStyleBackColor = true;
            this.m_CheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // m_Label
            // 
            this.m_Label.AutoSize = true;
            this.m_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Label.Location = new System.Drawing.Point(24, 0);
            this.m_Label.Name = "m_Label";
            this.m_Label.Size = new System.Drawing.Size(94, 29);
            this.m_Label.TabIndex = 0;
            this.m_Label.Text = "$LABEL";
            this.m_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_DualTextToggleButton
            // 
            this.m_DualTextToggleButton.AutoSize = true;
            this.m_DualTextToggleButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DualTextToggleButton.Location = new System.Drawing.Point(124, 3);
            this.m_DualTextToggleButton.Name = "m_DualTextToggleButton";
            this.m_DualTextToggleButton.Size = new System.Drawing.Size(94, 23);
            this.m_DualTextToggleButton.TabIndex = 1;
            this.m_DualTextToggleButton.TextIfFalse = null;
            this.m_DualTextToggleButton.TextIfTrue = null;
            // 
            // m_TableLayoutPanelButtons
            // 
            this.m_TableLayoutPanelButtons.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelButtons.ColumnCount = 2;
            this.m_TableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelButtons.Controls.Add(this.m_ButtonWrite, 0, 0);
            this.m_TableLayoutPanelButtons.Controls.Add(this.m_ButtonRead, 0, 0);
            this.m_TableLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelButtons.Location = new System.Drawing.Point(489, 0);
            this.m_TableLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelButtons.Name = "m_TableLayoutPanelButtons";
            this.m_TableLayoutPanelButtons.RowCount = 1;
            this.m_TableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelButtons.Size = new System.Drawing.Size(132, 29);
            this.m_TableLayoutPanelButtons.TabIndex = 0;
            // 
            // m_ButtonWrite
            // 
            this.m_ButtonWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonWrite.Location = new System.Drawing.Point(69, 3);
            this.m_ButtonWrite.Name = "m_ButtonWrite";
            this.m_ButtonWrite.Size = new System.Drawing.Size(60, 23);
            this.m_ButtonWrite.TabIndex = 4;
            this.m_ButtonWrite.Text = "Write";
            this.m_ButtonWrite.UseVisualStyleBackColor = true;
            this.m_ButtonWrite.Click += new System.EventHandler(this.ButtonWrite_Click);
            // 
            // m_ButtonRead
            // 
            this.m_ButtonRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonRead.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonRead.Name = "m_ButtonRead";
            this.m_ButtonRead.Size = new System.Drawing.Size(60, 23);
            this.m_ButtonRead.TabIndex = 3;
            this.m_ButtonRead.Text = "Read";
            this.m_ButtonRead.UseVisualStyleBackColor = true;
            this.m_ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
            // 
            // GPIOControl
            // 
            this.Controls.Add(this.m_TableLayoutPanel);
            this.Name = "GPIOControl";
            this.Size = new System.Drawing.Size(621, 29);
            this.m_TableLayoutPanel.ResumeLayout(false);
            this.m_TableLayoutPanel.PerformLayout();
            this.m_TableLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanel;
        private MaximStyle.MaximCheckBox m_CheckBox;
        private Label m_Label;
        private TelneVo.Library.GUI.DualTextToggleButton m_DualTextToggleButton;
        private ToolTip m_ToolTip;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelButtons;
        private MaximStyle.MaximButton m_ButtonWrite;
        private MaximStyle.MaximButton m_ButtonRead;
        #endregion
    }
}
