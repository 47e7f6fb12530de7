using TelneVo.Library.GUI;

namespace TelneVo.Extensions.BatchCmds2
{
  public partial class BatchCmds2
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
      this.tableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.tableLayoutPanelTop = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.tableLayoutPanelButtons = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_ButtonExecute = new MaximStyle.MaximButton();
      this.groupBoxBatchCmd = new TelneVo.Library.GUI.GroupBox();
      this.tableLayoutPanelBatchCmd = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_ComboBoxBatchCmd = new System.Windows.Forms.ComboBox();
      this.m_LabelBatchCmdDesc = new System.Windows.Forms.Label();
      this.labelDesc = new System.Windows.Forms.Label();
      this.m_TextBoxOutput = new System.Windows.Forms.TextBox();
      this.tableLayoutPanelRoot.SuspendLayout();
      this.tableLayoutPanelTop.SuspendLayout();
      this.tableLayoutPanelButtons.SuspendLayout();
      this.groupBoxBatchCmd.SuspendLayout();
      this.tableLayoutPanelBatchCmd.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanelRoot
      // 
      this.tableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
      this.tableLayoutPanelRoot.ColumnCount = 1;
      this.tableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelRoot.Controls.Add(this.tableLayoutPanelTop, 0, 0);
      this.tableLayoutPanelRoot.Controls.Add(this.m_TextBoxOutput, 0, 1);
      this.tableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanelRoot.Name = "tableLayoutPanelRoot";
      this.tableLayoutPanelRoot.RowCount = 2;
      this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelRoot.Size = new System.Drawing.Size(400, 320);
      this.tableLayoutPanelRoot.TabIndex = 0;
      // 
      // tableLayoutPanelTop
      // 
      this.tableLayoutPanelTop.AutoSize = true;
      this.tableLayoutPanelTop.BackColor = System.Drawing.Color.White;
      this.tableLayoutPanelTop.ColumnCount = 2;
      this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanelTop.Controls.Add(this.tableLayoutPanelButtons, 1, 0);
      this.tableLayoutPanelTop.Controls.Add(this.groupBoxBatchCmd, 0, 0);
      this.tableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelTop.Location = new System.Drawing.Point(3, 3);
      this.tableLayoutPanelTop.Name = "tableLayoutPanelTop";
      this.tableLayoutPanelTop.RowCount = 1;
      this.tableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelTop.Size = new System.Drawing.Size(394, 122);
      this.tableLayoutPanelTop.TabIndex = 0;
      // 
      // tableLayoutPanelButtons
      // 
      this.tableLayoutPanelButtons.AutoSize = true;
      this.tableLayoutPanelButtons.BackColor = System.Drawing.Color.White;
      this.tableLayoutPanelButtons.ColumnCount = 1;
      this.tableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelButtons.Controls.Add(this.m_ButtonExecute, 0, 1);
      this.tableLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelButtons.Location = new System.Drawing.Point(289, 3);
      this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
      this.tableLayoutPanelButtons.RowCount = 2;
      this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanelButtons.Size = new System.Drawing.Size(102, 116);
      this.tableLayoutPanelButtons.TabIndex = 0;
      // 
      // m_ButtonExecute
      // 
      this.m_ButtonExecute.AutoSize = true;
      this.m_ButtonExecute.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_ButtonExecute.Location = new System.Drawing.Point(3, 88);
      this.m_ButtonExecute.Name = "buttonExecute";
      this.m_ButtonExecute.Size = new System.Drawing.Size(96, 25);
      this.m_ButtonExecute.TabIndex = 0;
      this.m_ButtonExecute.Text = "Execute";
      this.m_ButtonExecute.UseVisualStyleBackColor = true;
      this.m_ButtonExecute.Click += new System.EventHandler(this.ButtonExecute_Click);
      // 
      // groupBoxBatchCmd
      // 
      this.groupBoxBatchCmd.AutoSize = true;
      this.groupBoxBatchCmd.BackgroundColor = System.Drawing.Color.White;
      this.groupBoxBatchCmd.Controls.Add(this.tableLayoutPanelBatchCmd);
      this.groupBoxBatchCmd.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBoxBatchCmd.Location = new System.Drawing.Point(3, 3);
      this.groupBoxBatchCmd.Name = "groupBoxBatchCmd";
      this.groupBoxBatchCmd.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
      this.groupBoxBatchCmd.Size = new System.Drawing.Size(280, 116);
      this.groupBoxBatchCmd.TabIndex = 1;
      this.groupBoxBatchCmd.TabStop = false;
      this.groupBoxBatchCmd.Text = "Batch Command";
      // 
      // tableLayoutPanelBatchCmd
      // 
      this.tableLayoutPanelBatchCmd.AutoSize = true;
      this.tableLayoutPanelBatchCmd.BackColor = System.Drawing.Color.White;
      this.tableLayoutPanelBatchCmd.ColumnCount = 1;
      this.tableLayoutPanelBatchCmd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelBatchCmd.Controls.Add(this.m_ComboBoxBatchCmd, 0, 0);
      this.tableLayoutPanelBatchCmd.Controls.Add(this.m_LabelBatchCmdDesc, 0, 2);
      this.tableLayoutPanelBatchCmd.Controls.Add(this.labelDesc, 0, 1);
      this.tableLayoutPanelBatchCmd.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanelBatchCmd.Location = new System.Drawing.Point(3, 23);
      this.tableLayoutPanelBatchCmd.Name = "tableLayoutPanelBatchCmd";
      this.tableLayoutPanelBatchCmd.RowCount = 3;
      this.tableLayoutPanelBatchCmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanelBatchCmd.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanelBatchCmd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tableLayoutPanelBatchCmd.Size = new System.Drawing.Size(274, 90);
      this.tableLayoutPanelBatchCmd.TabIndex = 0;
      // 
      // m_ComboBoxBatchCmd
      // 
      this.m_ComboBoxBatchCmd.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_ComboBoxBatchCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_ComboBoxBatchCmd.FormattingEnabled = true;
      this.m_ComboBoxBatchCmd.Location = new System.Drawing.Point(3, 3);
      this.m_ComboBoxBatchCmd.Name = "comboBoxBatchCmd";
      this.m_ComboBoxBatchCmd.Size = new System.Drawing.Size(268, 23);
      this.m_ComboBoxBatchCmd.TabIndex = 0;
      this.m_ComboBoxBatchCmd.SelectedIndexChanged += new System.EventHandler(this.ComboBoxBatchCmd_SelectedIndexChanged);
      // 
      // m_LabelBatchCmdDesc
      // 
      this.m_LabelBatchCmdDesc.AutoSize = true;
      this.m_LabelBatchCmdDesc.BackColor = System.Drawing.SystemColors.Control;
      this.m_LabelBatchCmdDesc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_LabelBatchCmdDesc.Location = new System.Drawing.Point(3, 53);
      this.m_LabelBatchCmdDesc.Margin = new System.Windows.Forms.Padding(3);
      this.m_LabelBatchCmdDesc.Name = "m_LabelBatchCmdDesc";
      this.m_LabelBatchCmdDesc.Size = new System.Drawing.Size(268, 34);
      this.m_LabelBatchCmdDesc.TabIndex = 1;
      this.m_LabelBatchCmdDesc.Text = "$DESCRIPTION";
      // 
      // labelDesc
      // 
      this.labelDesc.AutoSize = true;
      this.labelDesc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelDesc.Location = new System.Drawing.Point(3, 35);
      this.labelDesc.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
      this.labelDesc.Name = "labelDesc";
      this.labelDesc.Size = new System.Drawing.Size(268, 15);
      this.labelDesc.TabIndex = 2;
      this.labelDesc.Text = "Description";
      // 
      // m_TextBoxOutput
      // 
      this.m_TextBoxOutput.BackColor = System.Drawing.Color.White;
      this.m_TextBoxOutput.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_TextBoxOutput.Location = new System.Drawing.Point(6, 134);
      this.m_TextBoxOutput.Margin = new System.Windows.Forms.Padding(6);
      this.m_TextBoxOutput.Multiline = true;
      this.m_TextBoxOutput.Name = "m_TextBoxOutput";
      this.m_TextBoxOutput.ReadOnly = true;
      this.m_TextBoxOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.m_TextBoxOutput.Size = new System.Drawing.Size(388, 180);
      this.m_TextBoxOutput.TabIndex = 1;
      // 
      // BatchCmds2
      // 
      this.Controls.Add(this.tableLayoutPanelRoot);
      this.DesignedMinSize = new System.Drawing.Size(400, 320);
      this.HideStatusStrip = true;
      this.Name = "BatchCmds";
      this.Size = new System.Drawing.Size(400, 320);
      this.tableLayoutPanelRoot.ResumeLayout(false);
      this.tableLayoutPanelRoot.PerformLayout();
      this.tableLayoutPanelTop.ResumeLayout(false);
      this.tableLayoutPanelTop.PerformLayout();
      this.tableLayoutPanelButtons.ResumeLayout(false);
      this.tableLayoutPanelButtons.PerformLayout();
      this.groupBoxBatchCmd.ResumeLayout(false);
      this.groupBoxBatchCmd.PerformLayout();
      this.tableLayoutPanelBatchCmd.ResumeLayout(false);
      this.tableLayoutPanelBatchCmd.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private TableLayoutPanel tableLayoutPanelRoot;
    private TableLayoutPanel tableLayoutPanelTop;
    private TableLayoutPanel tableLayoutPanelButtons;
    private MaximStyle.MaximButton m_ButtonExecute;
    private GroupBox groupBoxBatchCmd;
    private TableLayoutPanel tableLayoutPanelBatchCmd;
    private System.Windows.Forms.ComboBox m_ComboBoxBatchCmd;
    private System.Windows.Forms.TextBox m_TextBoxOutput;
    private System.Windows.Forms.Label m_LabelBatchCmdDesc;
    private System.Windows.Forms.Label labelDesc;
  }
}
