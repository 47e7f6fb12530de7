/*
 * A WinForms control where script input is typed into a multi-line box, with toggles for
 * auto-trim, echo and code kind. Pressing Enter alone raises InputEngaged and then clears the box,
 * so a handler must read Code while the event runs. Alt+Up and Alt+Down only raise the
 * history-search events, and the host can then put text back through the Code setter. Code joins
 * the typed lines into one string.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Library;
using TelneVo.Scripting;


namespace TelneVo.Extensions.RunScript2
{
    class ConsoleInput : ExtUserControlBase
    {
        /// <summary>
        /// Raised on Enter without Alt, before the text box is cleared.
        /// </summary>
        public event EventHandler InputEngaged;
        /// <summary>
        /// Raised on Alt+Up and Alt+Down. This control keeps no history itself.
        /// </summary>
        public event EventHandler InputSearchBackward, InputSearchForward;
        

        private const string LabelToolTip =
            "When you press Enter key, input will be executed as a single line.\r\n" +
            "\r\n" +
            "Alt+Enter\tStart a new line and wrap your text in the input\r\n" +
            "Alt+Up\t\tSearch input history backward\r\n" +
            "Alt+Down\tSearch input history forward\r\n" 
            ;

        private const string LabelCodeKindToolTip =
            "Defines a kind of the code. The parser sets its initial state accordingly.\r\n" +
            "\r\n" +
            "Expressions only contain identifiers, literals and operators, where operators include arithmetic and boolean operators,\r\n" +
            "the function call operator () the subscription operator [] and similar, and can be reduced to some kind of\r\n" +
            "\"value\", which can be any Python object.\r\n" +
            "\r\n" +
            "Statements are everything that can make up a line (or several lines) of Python code.\r\n" +
            "Note that expressions are statements as well."
            ;

        private System.ComponentModel.IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private System.Windows.Forms.TextBox m_TextBox;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelTop;
        private System.Windows.Forms.Label m_Label;
        private ToggleButton m_ToggleButtonCodeKind;
        private ToggleButton m_ToggleButtonEcho;
        private ToggleButton m_ToggleButtonAutoTrim;
        private SydaTra m_ToolTip;
        private System.Windows.Forms.Label m_LabelCodeKind;
        private System.Windows.Forms.Label m_LabelEcho;
        private System.Windows.Forms.Label m_LabelAutoTrim;

        private bool AutoTrim
        {
            get { return m_ToggleButtonAutoTrim.Checked; }
        }

        public string Code
        {
            get
            {
                // Lines are joined with no separator. Each line is first right-trimmed of white
                // space when AutoTrim is on, then stripped of all trailing backslashes. So the
                // lines "a = 1 \" and "+ 2" become "a = 1 + 2". With AutoTrim off, "x\  " keeps
                // its backslash, because the trailing spaces stop the backslash trim.
                StringBuilder code = new StringBuilder();

                foreach (string line in m_TextBox.Lines)
                {
                    string trimmedLine = (AutoTrim) ? line.TrimEnd() : line;
                    code.Append(trimmedLine.TrimEnd(new char[] { '\\' }));
                }

                return code.ToString();
            }
            set
            {
                m_TextBox.Text = value;
                // Puts the caret after the new text.
                m_TextBox.SelectionStart = m_TextBox.Text.Length;
            }
        }

        public bool EchoStdIn
        {
            get { return m_ToggleButtonEcho.Checked; }
        }

        public ScriptEngine.SourceCodeKind CodeKind
        {
            // Unchecked, which is the designer default, gives Statement.
            get { return (m_ToggleButtonCodeKind.Checked) ? ScriptEngine.SourceCodeKind.Expression : ScriptEngine.SourceCodeKind.Statement; }
        }


        public ConsoleInput()
        {
            InitializeComponent();

            m_ToolTip.SetToolTip(m_Label, LabelToolTip);
            m_ToolTip.SetToolTip(m_LabelCodeKind, LabelCodeKindToolTip);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            m_TextBox.SetPrivateMonospaceFont(1.0f);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Sends focus on to the text box so that typing reaches the input.
            m_TextBox.Focus();
        }

        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                if(e.Modifiers == Keys.Alt)
                {
                    // Replacing Text resets the caret, so it is saved and then moved past the
                    // inserted break. A caret at 5 with "\r\n" ends at 7.
                    int selectionStart = m_TextBox.SelectionStart;
                    m_TextBox.Text = m_TextBox.Text.Insert(selectionStart, Environment.NewLine);
                    m_TextBox.SelectionStart = selectionStart + Environment.NewLine.Length;
                }
                else
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    // InputEngaged is raised before Clear, so subscribers still see the text
                    // through Code.
                    ThreadTool.SafeInvoke(InputEngaged, this);
                    m_TextBox.Clear();
                }
            }
            else if(e.KeyData == (Keys.A | Keys.Control))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // Select-all is done here explicitly.
                m_TextBox.SelectAll();
            }
            else if(e.KeyData == (Keys.Up | Keys.Alt))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                ThreadTool.SafeInvoke(InputSearchBackward, this);
            }
            else if(e.KeyData == (Keys.Down | Keys.Alt))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                ThreadTool.SafeInvoke(InputSearchForward, this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The tool tip and both layout panels were built with components, so they are disposed
            // through it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The root table has two rows: an auto-sized top bar and the text box filling the rest.
        /// The top bar has eight columns: the input label, a stretching spacer, then label/toggle
        /// pairs for Auto Trim, Echo and Code Kind. Auto Trim and Echo start on, and Code Kind
        /// starts at Statement.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(components);
            m_TextBox = new System.Windows.Forms.TextBox();
            m_TableLayoutPanelTop = new TelneVo.Library.GUI.TableLayoutPanel(components);
            m_Label = new System.Windows.Forms.Label();
            m_ToggleButtonCodeKind = new ToggleButton();
            m_ToggleButtonEcho = new ToggleButton();
            m_ToggleButtonAutoTrim = new ToggleButton();
            m_LabelCodeKind = new System.Windows.Forms.Label();
            m_LabelEcho = new System.Windows.Forms.Label();
            m_LabelAutoTrim = new System.Windows.Forms.Label();
            m_ToolTip = new SydaTra(components);
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelTop.SuspendLayout();
            SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            m_TableLayoutPanelRoot.AutoSize = true;
            m_TableLayoutPanelRoot.BackColor = Color.White;
            m_TableLayoutPanelRoot.ColumnCount = 1;
            m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelRoot.Controls.Add(m_TextBox, 0, 1);
            m_TableLayoutPanelRoot.Controls.Add(m_TableLayoutPanelTop, 0, 0);
            m_TableLayoutPanelRoot.Dock = DockStyle.Fill;
            m_TableLayoutPanelRoot.Location = new Point(0, 0);
            m_TableLayoutPanelRoot.Margin = new Padding(0);
            m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            m_TableLayoutPanelRoot.RowCount = 2;
            m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle());
            m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelRoot.Size = new Size(640, 120);
            m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_TextBox
            // 
            m_TextBox.AcceptsTab = true;
            m_TextBox.Dock = DockStyle.Fill;
            m_TextBox.Location = new Point(3, 20);
            m_TextBox.Multiline = true;
            m_TextBox.Name = "m_TextBox";
            m_TextBox.ScrollBars = ScrollBars.Both;
            m_TextBox.Size = new Size(634, 97);
            m_TextBox.TabIndex = 1;
            m_TextBox.KeyUp += new KeyEventHandler(TextBox_KeyUp);
            // 
            // m_TableLayoutPanelTop
            // 
            m_TableLayoutPanelTop.AutoSize = true;
            m_TableLayoutPanelTop.BackColor = Color.White;
            m_TableLayoutPanelTop.ColumnCount = 8;
            m_TableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle());
            m_TableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle());
            m_TableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            m_TableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle());
            m_TableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            m_TableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle());
            m_TableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 102F));
            m_TableLayoutPanelTop.Controls.Add(m_Label, 0, 0);
            m_TableLayoutPanelTop.Controls.Add(m_ToggleButtonCodeKind, 7, 0);
            m_TableLayoutPanelTop.Controls.Add(m_ToggleButtonEcho, 5, 0);
            m_TableLayoutPanelTop.Controls.Add(m_ToggleButtonAutoTrim, 3, 0);
            m_TableLayoutPanelTop.Controls.Add(m_LabelCodeKind, 6, 0);
            m_TableLayoutPanelTop.Controls.Add(m_LabelEcho, 4, 0);
            m_TableLayoutPanelTop.Controls.Add(m_LabelAutoTrim, 2, 0);
            m_TableLayoutPanelTop.Dock = DockStyle.Fill;
            m_TableLayoutPanelTop.Location = new Point(0, 0);
            m_TableLayoutPanelTop.Margin = new Padding(0);
            m_TableLayoutPanelTop.Name = "m_TableLayoutPanelTop";
            m_TableLayoutPanelTop.RowCount = 1;
            m_TableLayoutPanelTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelTop.Size = new Size(640, 17);
            m_TableLayoutPanelTop.TabIndex = 1;
            // 
            // m_Label
            // 
            m_Label.AutoSize = true;
            m_Label.Dock = DockStyle.Fill;
            m_Label.Location = new Point(3, 0);
            m_Label.Name = "m_Label";
            m_Label.Size = new Size(72, 17);
            m_Label.TabIndex = 0;
            m_Label.Text = "Input (stdin)";
            m_Label.TextAlign = ContentAlignment.BottomLeft;
            // 
            // m_ToggleButtonCodeKind
            // 
            m_ToggleButtonCodeKind.AutoCheck = true;
            m_ToggleButtonCodeKind.AutoSize = true;
            m_ToggleButtonCodeKind.Checked = false;
            m_ToggleButtonCodeKind.Dock = DockStyle.Fill;
            m_ToggleButtonCodeKind.Location = new Point(538, 0);
            m_ToggleButtonCodeKind.Margin = new Padding(0);
            m_ToggleButtonCodeKind.Name = "m_ToggleButtonCodeKind";
            m_ToggleButtonCodeKind.Size = new Size(102, 17);
            m_ToggleButtonCodeKind.TabIndex = 1;
            m_ToggleButtonCodeKind.Text = "Statement";
            m_ToggleButtonCodeKind.TextOnChecked = "Expression";
            m_ToggleButtonCodeKind.TextOnUnchecked = "Statement";
            // 
            // m_ToggleButtonEcho
            // 
            m_ToggleButtonEcho.AutoCheck = true;
            m_ToggleButtonEcho.AutoSize = true;
            m_ToggleButtonEcho.Checked = true;
            m_ToggleButtonEcho.Dock = DockStyle.Fill;
            m_ToggleButtonEcho.Location = new Point(403, 0);
            m_ToggleButtonEcho.Margin = new Padding(0);
            m_ToggleButtonEcho.Name = "m_ToggleButtonEcho";
            m_ToggleButtonEcho.Size = new Size(70, 17);
            m_ToggleButtonEcho.TabIndex = 1;
            m_ToggleButtonEcho.Text = "On";
            m_ToggleButtonEcho.TextOnChecked = "On";
            m_ToggleButtonEcho.TextOnUnchecked = "Off";
            // 
            // m_ToggleButtonAutoTrim
            // 
            m_ToggleButtonAutoTrim.AutoCheck = true;
            m_ToggleButtonAutoTrim.AutoSize = true;
            m_ToggleButtonAutoTrim.Checked = true;
            m_ToggleButtonAutoTrim.Dock = DockStyle.Fill;
            m_ToggleButtonAutoTrim.Location = new Point(298, 0);
            m_ToggleButtonAutoTrim.Margin = new Padding(0);
            m_ToggleButtonAutoTrim.Name = "m_ToggleButtonAutoTrim";
            m_ToggleButtonAutoTrim.Size = new Size(70, 17);
            m_ToggleButtonAutoTrim.TabIndex = 1;
            m_ToggleButtonAutoTrim.Text = "On";
            m_ToggleButtonAutoTrim.TextOnChecked = "On";
            m_ToggleButtonAutoTrim.TextOnUnchecked = "Off";
            // 
            // m_LabelCodeKind
            // 
            m_LabelCodeKind.AutoSize = true;
            m_LabelCodeKind.Dock = DockStyle.Fill;
            m_LabelCodeKind.Location = new Point(473, 0);
            m_LabelCodeKind.Margin = new Padding(0);
            m_LabelCodeKind.Name = "m_LabelCodeKind";
            m_LabelCodeKind.Size = new Size(65, 17);
            m_LabelCodeKind.TabIndex = 2;
            m_LabelCodeKind.Text = "Code Kind";
            m_LabelCodeKind.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelEcho
            // 
            m_LabelEcho.AutoSize = true;
            m_LabelEcho.Dock = DockStyle.Fill;
            m_LabelEcho.Location = new Point(368, 0);
            m_LabelEcho.Margin = new Padding(0);
            m_LabelEcho.Name = "m_LabelEcho";
            m_LabelEcho.Size = new Size(35, 17);
            m_LabelEcho.TabIndex = 2;
            m_LabelEcho.Text = "Echo";
            m_LabelEcho.TextAlign = ContentAlignment.MiddleRight;
            m_ToolTip.SetToolTip(m_LabelEcho, "Echoes stdin to stdout");
            // 
            // m_LabelAutoTrim
            // 
            m_LabelAutoTrim.AutoSize = true;
            m_LabelAutoTrim.Dock = DockStyle.Fill;
            m_LabelAutoTrim.Location = new Point(239, 0);
            m_LabelAutoTrim.Margin = new Padding(0);
            m_LabelAutoTrim.Name = "m_LabelAutoTrim";
            m_LabelAutoTrim.Size = new Size(59, 17);
            m_LabelAutoTrim.TabIndex = 2;
            m_LabelAutoTrim.Text = "Auto Trim";
            m_LabelAutoTrim.TextAlign = ContentAlignment.MiddleRight;
            m_ToolTip.SetToolTip(m_LabelAutoTrim, "Removes all trailing white-space characters from the current input");
            // 
            // ConsoleInput
            // 
            Controls.Add(m_TableLayoutPanelRoot);
            Name = "ConsoleInput";
            Size = new Size(640, 120);
            m_TableLayoutPanelRoot.ResumeLayout(false);
            m_TableLayoutPanelRoot.PerformLayout();
            m_TableLayoutPanelTop.ResumeLayout(false);
            m_TableLayoutPanelTop.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
