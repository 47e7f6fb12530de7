using TelneVo.Extensions.WP12_DEMO;

namespace TelneVo.Extensions.RunScript2
{
  partial class RunScript2
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.m_EditorTableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_EditorTableLayoutPanelRight = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_EditorExecutionBox = new ExecutionBox();
      this.m_EditorTableLayoutPanelLeft = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_EditorTextBoxCode = new TelneVo.Library.GUI.ColoredTextBox();
      this.m_EditorStdOutBox = new StdOutBox();
      this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.m_TabControlRoot = new TelneVo.Library.GUI.TabControl();
      this.m_TabPageCodeEditor = new TelneVo.Library.GUI.TabPage();
      this.m_TabPageConsole = new TelneVo.Library.GUI.TabPage();
      this.m_ConsoleTableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_ConsoleInput = new ConsoleInput();
      this.m_ConsoleOutput = new ConsoleOutput();
      this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_TableLayoutPanelTop = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_ButtonHelp = new MaximStyle.MaximButton();
      this.m_FileBox = new FileBox();
      this.m_EditorTableLayoutPanelRoot.SuspendLayout();
      this.m_EditorTableLayoutPanelRight.SuspendLayout();
      this.m_EditorTableLayoutPanelLeft.SuspendLayout();
      this.m_TabControlRoot.SuspendLayout();
      this.m_TabPageCodeEditor.SuspendLayout();
      this.m_TabPageConsole.SuspendLayout();
      this.m_ConsoleTableLayoutPanelRoot.SuspendLayout();
      this.m_TableLayoutPanelRoot.SuspendLayout();
      this.m_TableLayoutPanelTop.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_EditorTableLayoutPanelRoot
      // 
      this.m_EditorTableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
      this.m_EditorTableLayoutPanelRoot.ColumnCount = 2;
      this.m_EditorTableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_EditorTableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
      this.m_EditorTableLayoutPanelRoot.Controls.Add(this.m_EditorTableLayoutPanelRight, 1, 0);
      this.m_EditorTableLayoutPanelRoot.Controls.Add(this.m_EditorTableLayoutPanelLeft, 0, 0);
      this.m_EditorTableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_EditorTableLayoutPanelRoot.Location = new System.Drawing.Point(3, 3);
      this.m_EditorTableLayoutPanelRoot.Name = "m_EditorTableLayoutPanelRoot";
      this.m_EditorTableLayoutPanelRoot.RowCount = 1;
      this.m_EditorTableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_EditorTableLayoutPanelRoot.Size = new System.Drawing.Size(786, 412);
      this.m_EditorTableLayoutPanelRoot.TabIndex = 0;
      // 
      // m_EditorTableLayoutPanelRight
      // 
      this.m_EditorTableLayoutPanelRight.AutoSize = true;
      this.m_EditorTableLayoutPanelRight.BackColor = System.Drawing.Color.White;
      this.m_EditorTableLayoutPanelRight.ColumnCount = 1;
      this.m_EditorTableLayoutPanelRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_EditorTableLayoutPanelRight.Controls.Add(this.m_EditorExecutionBox, 0, 1);
      this.m_EditorTableLayoutPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_EditorTableLayoutPanelRight.Location = new System.Drawing.Point(674, 0);
      this.m_EditorTableLayoutPanelRight.Margin = new System.Windows.Forms.Padding(0);
      this.m_EditorTableLayoutPanelRight.Name = "m_EditorTableLayoutPanelRight";
      this.m_EditorTableLayoutPanelRight.RowCount = 2;
      this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
      this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_EditorTableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_EditorTableLayoutPanelRight.Size = new System.Drawing.Size(112, 412);
      this.m_EditorTableLayoutPanelRight.TabIndex = 1;
      // 
      // m_EditorExecutionBox
      // 
      this.m_EditorExecutionBox.Location = new System.Drawing.Point(0, 15);
      this.m_EditorExecutionBox.Margin = new System.Windows.Forms.Padding(0);
      this.m_EditorExecutionBox.Name = "m_EditorExecutionBox";
      this.m_EditorExecutionBox.Size = new System.Drawing.Size(112, 386);
      this.m_EditorExecutionBox.TabIndex = 0;
      this.m_EditorExecutionBox.ExecuteClick += new System.EventHandler(this.EditorExecutionBox_ExecuteClick);
      this.m_EditorExecutionBox.ResetClick += new System.EventHandler(this.EditorExecutionBox_ResetClick);
      this.m_EditorExecutionBox.VariablesClick += new System.EventHandler(this.EditorExecutionBox_VariablesClick);
      this.m_EditorExecutionBox.ModulesClick += new System.EventHandler(this.EditorExecutionBox_ModulesClick);
      // 
      // m_EditorTableLayoutPanelLeft
      // 
      this.m_EditorTableLayoutPanelLeft.BackColor = System.Drawing.Color.White;
      this.m_EditorTableLayoutPanelLeft.ColumnCount = 1;
      this.m_EditorTableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_EditorTableLayoutPanelLeft.Controls.Add(this.m_EditorTextBoxCode, 0, 0);
      this.m_EditorTableLayoutPanelLeft.Controls.Add(this.m_EditorStdOutBox, 0, 1);
      this.m_EditorTableLayoutPanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_EditorTableLayoutPanelLeft.Location = new System.Drawing.Point(0, 0);
      this.m_EditorTableLayoutPanelLeft.Margin = new System.Windows.Forms.Padding(0);
      this.m_EditorTableLayoutPanelLeft.Name = "m_EditorTableLayoutPanelLeft";
      this.m_EditorTableLayoutPanelLeft.RowCount = 2;
      this.m_EditorTableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67F));
      this.m_EditorTableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
      this.m_EditorTableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_EditorTableLayoutPanelLeft.Size = new System.Drawing.Size(674, 412);
      this.m_EditorTableLayoutPanelLeft.TabIndex = 5;
      // 
      // m_EditorTextBoxCode
      // 
      this.m_EditorTextBoxCode.AutoScroll = true;
      this.m_EditorTextBoxCode.AutoScrollMinSize = new System.Drawing.Size(0, 13);
      this.m_EditorTextBoxCode.BackBrush = null;
      this.m_EditorTextBoxCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.m_EditorTextBoxCode.Cursor = System.Windows.Forms.Cursors.IBeam;
      this.m_EditorTextBoxCode.DisabledColor = System.Drawing.Color.FromArgb(100, 180, 180, 180);
      this.m_EditorTextBoxCode.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_EditorTextBoxCode.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_EditorTextBoxCode.Location = new System.Drawing.Point(0, 0);
      this.m_EditorTextBoxCode.Margin = new System.Windows.Forms.Padding(0);
      this.m_EditorTextBoxCode.Name = "m_EditorTextBoxCode";
      this.m_EditorTextBoxCode.SelectionColor = System.Drawing.Color.FromArgb(50, 0, 0, 255);
      this.m_EditorTextBoxCode.Size = new System.Drawing.Size(674, 276);
      this.m_EditorTextBoxCode.TabIndex = 0;
      this.m_EditorTextBoxCode.TabStop = false;
      this.m_EditorTextBoxCode.WordWrap = true;
      // 
      // m_EditorStdOutBox
      // 
      this.m_EditorStdOutBox.AutoSize = true;
      this.m_EditorStdOutBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_EditorStdOutBox.Location = new System.Drawing.Point(0, 276);
      this.m_EditorStdOutBox.Margin = new System.Windows.Forms.Padding(0);
      this.m_EditorStdOutBox.Name = "m_EditorStdOutBox";
      this.m_EditorStdOutBox.Size = new System.Drawing.Size(674, 136);
      this.m_EditorStdOutBox.TabIndex = 2;
      // 
      // m_TabControlRoot
      // 
      this.m_TabControlRoot.Controls.Add(this.m_TabPageCodeEditor);
      this.m_TabControlRoot.Controls.Add(this.m_TabPageConsole);
      this.m_TabControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_TabControlRoot.Font = new System.Drawing.Font("Arial", 9F);
      this.m_TabControlRoot.Location = new System.Drawing.Point(0, 32);
      this.m_TabControlRoot.Margin = new System.Windows.Forms.Padding(0);
      this.m_TabControlRoot.Name = "m_TabControlRoot";
      this.m_TabControlRoot.SelectedIndex = 0;
      this.m_TabControlRoot.Size = new System.Drawing.Size(800, 448);
      this.m_TabControlRoot.TabIndex = 1;
      this.m_TabControlRoot.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControlRoot_Selected);
      // 
      // m_TabPageCodeEditor
      // 
      this.m_TabPageCodeEditor.Controls.Add(this.m_EditorTableLayoutPanelRoot);
      this.m_TabPageCodeEditor.Location = new System.Drawing.Point(4, 26);
      this.m_TabPageCodeEditor.Name = "m_TabPageCodeEditor";
      this.m_TabPageCodeEditor.Padding = new System.Windows.Forms.Padding(3);
      this.m_TabPageCodeEditor.Size = new System.Drawing.Size(792, 418);
      this.m_TabPageCodeEditor.TabIndex = 0;
      this.m_TabPageCodeEditor.Text = "Code Editor";
      this.m_TabPageCodeEditor.UseVisualStyleBackColor = true;
      // 
      // m_TabPageConsole
      // 
      this.m_TabPageConsole.Controls.Add(this.m_ConsoleTableLayoutPanelRoot);
      this.m_TabPageConsole.Location = new System.Drawing.Point(4, 26);
      this.m_TabPageConsole.Name = "m_TabPageConsole";
      this.m_TabPageConsole.Padding = new System.Windows.Forms.Padding(3);
      this.m_TabPageConsole.Size = new System.Drawing.Size(792, 418);
      this.m_TabPageConsole.TabIndex = 1;
      this.m_TabPageConsole.Text = "Console";
      this.m_TabPageConsole.UseVisualStyleBackColor = true;
      this.m_TabPageConsole.Selected += new System.EventHandler(this.TabPageConsole_Selected);
      // 
      // m_ConsoleTableLayoutPanelRoot
      // 
      this.m_ConsoleTableLayoutPanelRoot.AutoSize = true;
      this.m_ConsoleTableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
      this.m_ConsoleTableLayoutPanelRoot.ColumnCount = 1;
      this.m_ConsoleTableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_ConsoleTableLayoutPanelRoot.Controls.Add(this.m_ConsoleInput, 0, 0);
      this.m_ConsoleTableLayoutPanelRoot.Controls.Add(this.m_ConsoleOutput, 0, 1);
      this.m_ConsoleTableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_ConsoleTableLayoutPanelRoot.Location = new System.Drawing.Point(3, 3);
      this.m_ConsoleTableLayoutPanelRoot.Name = "m_ConsoleTableLayoutPanelRoot";
      this.m_ConsoleTableLayoutPanelRoot.RowCount = 2;
      this.m_ConsoleTableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
      this.m_ConsoleTableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 80F));
      this.m_ConsoleTableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.m_ConsoleTableLayoutPanelRoot.Size = new System.Drawing.Size(786, 412);
      this.m_ConsoleTableLayoutPanelRoot.TabIndex = 0;
      // 
      // m_ConsoleInput
      // 
      this.m_ConsoleInput.AutoSize = true;
      this.m_ConsoleInput.Code = "";
      this.m_ConsoleInput.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_ConsoleInput.Location = new System.Drawing.Point(0, 0);
      this.m_ConsoleInput.Margin = new System.Windows.Forms.Padding(0);
      this.m_ConsoleInput.Name = "m_ConsoleInput";
      this.m_ConsoleInput.Size = new System.Drawing.Size(786, 82);
      this.m_ConsoleInput.TabIndex = 3;
      this.m_ConsoleInput.InputEngaged += new System.EventHandler(this.ConsoleInput_InputEngaged);
      this.m_ConsoleInput.InputSearchBackward += new System.EventHandler(this.ConsoleInput_InputSearchBackward);
      this.m_ConsoleInput.InputSearchForward += new System.EventHandler(this.ConsoleInput_InputSearchForward);
      // 
      // m_ConsoleOutput
      // 
      this.m_ConsoleOutput.AutoSize = true;
      this.m_ConsoleOutput.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_ConsoleOutput.Location = new System.Drawing.Point(0, 82);
      this.m_ConsoleOutput.Margin = new System.Windows.Forms.Padding(0);
      this.m_ConsoleOutput.Name = "m_ConsoleOutput";
      this.m_ConsoleOutput.Size = new System.Drawing.Size(786, 330);
      this.m_ConsoleOutput.TabIndex = 5;
      this.m_ConsoleOutput.ClearClick += new System.EventHandler(this.ConsoleOutput_ClearClick);
      // 
      // m_TableLayoutPanelRoot
      // 
      this.m_TableLayoutPanelRoot.AutoSize = true;
      this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
      this.m_TableLayoutPanelRoot.ColumnCount = 1;
      this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelTop, 0, 0);
      this.m_TableLayoutPanelRoot.Controls.Add(this.m_TabControlRoot, 0, 1);
      this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
      this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
      this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
      this.m_TableLayoutPanelRoot.RowCount = 2;
      this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(800, 480);
      this.m_TableLayoutPanelRoot.TabIndex = 2;
      // 
      // m_TableLayoutPanelTop
      // 
      this.m_TableLayoutPanelTop.AutoSize = true;
      this.m_TableLayoutPanelTop.BackColor = System.Drawing.Color.White;
      this.m_TableLayoutPanelTop.ColumnCount = 2;
      this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
      this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_TableLayoutPanelTop.Controls.Add(this.m_ButtonHelp, 0, 0);
      this.m_TableLayoutPanelTop.Controls.Add(this.m_FileBox, 1, 0);
      this.m_TableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_TableLayoutPanelTop.Location = new System.Drawing.Point(0, 0);
      this.m_TableLayoutPanelTop.Margin = new System.Windows.Forms.Padding(0);
      this.m_TableLayoutPanelTop.Name = "m_TableLayoutPanelTop";
      this.m_TableLayoutPanelTop.RowCount = 1;
      this.m_TableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_TableLayoutPanelTop.Size = new System.Drawing.Size(800, 32);
      this.m_TableLayoutPanelTop.TabIndex = 2;
      // 
      // m_ButtonHelp
      // 
      this.m_ButtonHelp.AutoSize = true;
      this.m_ButtonHelp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_ButtonHelp.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_ButtonHelp.Location = new System.Drawing.Point(3, 3);
      this.m_ButtonHelp.Name = "m_ButtonHelp";
      this.m_ButtonHelp.Size = new System.Drawing.Size(75, 26);
      this.m_ButtonHelp.TabIndex = 0;
      this.m_ButtonHelp.TabStop = false;
      this.m_ButtonHelp.Text = "Help";
      this.m_ButtonHelp.UseVisualStyleBackColor = true;
      this.m_ButtonHelp.Click += new System.EventHandler(this.ButtonHelp_Click);
      // 
      // m_FileBox
      // 
      this.m_FileBox.AutoSize = true;
      this.m_FileBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_FileBox.Location = new System.Drawing.Point(81, 0);
      this.m_FileBox.Margin = new System.Windows.Forms.Padding(0);
      this.m_FileBox.Name = "m_FileBox";
      this.m_FileBox.Size = new System.Drawing.Size(719, 32);
      this.m_FileBox.TabIndex = 0;
      this.m_FileBox.TabStop = false;
      this.m_FileBox.CurrentScriptChanged += new System.EventHandler(this.FileBox_CurrentScriptChanged);
      this.m_FileBox.OpenClick += new System.EventHandler(this.FileBox_OpenClick);
      this.m_FileBox.SaveClick += new System.EventHandler(this.FileBox_SaveClick);
      this.m_FileBox.SaveAsClick += new System.EventHandler(this.FileBox_SaveAsClick);
      // 
      // RunScript2
      // 
      this.Controls.Add(this.m_TableLayoutPanelRoot);
      this.DesignedMinSize = new System.Drawing.Size(800, 480);
      this.Name = "RunScript2";
      this.Size = new System.Drawing.Size(800, 480);
      this.m_EditorTableLayoutPanelRoot.ResumeLayout(false);
      this.m_EditorTableLayoutPanelRoot.PerformLayout();
      this.m_EditorTableLayoutPanelRight.ResumeLayout(false);
      this.m_EditorTableLayoutPanelLeft.ResumeLayout(false);
      this.m_EditorTableLayoutPanelLeft.PerformLayout();
      this.m_TabControlRoot.ResumeLayout(false);
      this.m_TabPageCodeEditor.ResumeLayout(false);
      this.m_TabPageConsole.ResumeLayout(false);
      this.m_TabPageConsole.PerformLayout();
      this.m_ConsoleTableLayoutPanelRoot.ResumeLayout(false);
      this.m_ConsoleTableLayoutPanelRoot.PerformLayout();
      this.m_TableLayoutPanelRoot.ResumeLayout(false);
      this.m_TableLayoutPanelRoot.PerformLayout();
      this.m_TableLayoutPanelTop.ResumeLayout(false);
      this.m_TableLayoutPanelTop.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private TelneVo.Library.GUI.TableLayoutPanel m_EditorTableLayoutPanelRoot;
    private TelneVo.Library.GUI.TableLayoutPanel m_EditorTableLayoutPanelRight;
    private System.Windows.Forms.ToolTip m_ToolTip;
    private TelneVo.Library.GUI.TableLayoutPanel m_EditorTableLayoutPanelLeft;
    private TelneVo.Library.GUI.ColoredTextBox m_EditorTextBoxCode;
    private TelneVo.Library.GUI.TabControl m_TabControlRoot;
    private TelneVo.Library.GUI.TabPage m_TabPageCodeEditor;
    private TelneVo.Library.GUI.TabPage m_TabPageConsole;
    private StdOutBox m_EditorStdOutBox;
    private ExecutionBox m_EditorExecutionBox;
    private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
    private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelTop;
    private MaximStyle.MaximButton m_ButtonHelp;
    private FileBox m_FileBox;
    private TelneVo.Library.GUI.TableLayoutPanel m_ConsoleTableLayoutPanelRoot;
    private ConsoleOutput m_ConsoleOutput;
    private ConsoleInput m_ConsoleInput;
  }
}
