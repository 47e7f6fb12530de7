// A log view for the panels: a read-only text area that lines are appended to, in colour when
// asked, each line opened with a time stamp; above it an "Enable" check box whose clicks the owner
// handles, a place for one control of the owner's (SetUserControl) and an "Auto Scroll" check box.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    public class TextLogBox : TelneVoUserControlBase
    {
        #region Events

        /// <summary>
        /// The Enable check box does not check itself; the owner decides, for instance with
        /// ToggleEnableCheckBoxChecked.
        /// </summary>
        public event EventHandler EnableCheckBoxClick;
        /// <summary>
        /// Fires for every change, including the property setter and ToggleEnableCheckBoxChecked,
        /// which raise no Click.
        /// </summary>
        public event EventHandler EnableCheckBoxCheckedChanged;

        #endregion

        #region Properties

        [DefaultValue(true)]
        public bool Timestamp { get; set; } = true;

        /// <summary>
        /// Empty writes the time stamp in the text colour.
        /// </summary>
        public Color TimestampColor { get; set; }

        [DefaultValue(false)]
        public bool EnableCheckBoxChecked
        {
            get { return m_CheckBoxEnable.Checked; }
            set { m_CheckBoxEnable.Checked = value; }
        }

        [DefaultValue(true)]
        public bool EnableCheckBoxVisible
        {
            get { return m_EnableCheckBoxVisible; }
            // Kept in a field because Visible reads false while any parent is hidden.
            set { m_EnableCheckBoxVisible = value; m_CheckBoxEnable.Visible = value; }
        }

        [DefaultValue(true)]
        public bool AutoScrollCheckBoxChecked
        {
            get { return m_CheckBoxAutoScroll.Checked; }
            set { m_CheckBoxAutoScroll.Checked = value; }
        }

        #endregion

        #region Constructor

        public TextLogBox()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        public void ToggleEnableCheckBoxChecked()
        {
            EnableCheckBoxChecked = !EnableCheckBoxChecked;
        }

        /// <summary>
        /// Puts the control between the two check boxes, in place of any earlier one.
        /// </summary>
        public void SetUserControl(Control control)
        {
            // The replaced control is removed, not disposed; the caller keeps it. Null only clears
            // the place.
            if (m_UserControl != null)
                m_TableLayoutPanelHeader.Controls.Remove(m_UserControl);
            m_UserControl = control;
            // Column 1 is the header's 100% column, between the two check boxes.
            if (control != null)
                m_TableLayoutPanelHeader.Controls.Add(control, 1, 0);
        }

        public void AppendLog(string format, params object[] args)
        {
            AppendLog(Color.Empty, format, args);
        }

        /// <summary>
        /// Appends the formatted text (taken as it is when no arguments follow); Empty is the text
        /// colour. A time stamp opens each line the text starts.
        /// </summary>
        public void AppendLog(Color color, string format, params object[] args)
        {
            string text = MyString.Format(format, args);
            // Null or empty text writes nothing and does not scroll.
            if (string.IsNullOrEmpty(text))
                return;

            // Split on '\n' only, so a '\r' stays at the end of its line. "a\nb\n" gives "a", "b"
            // and "": two breaks, and the empty last piece leaves the box at a line start, so the
            // next call stamps its first line.
            string[] lines = text.Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0)
                    appendText(ForeColor, "\n");
                // Empty pieces get no stamp, so blank lines stay blank.
                if (lines[i].Length == 0)
                    continue;
                // Read from the box, not the piece index: text that continues an unfinished line
                // from an earlier call gets no stamp.
                if (Timestamp && atLineStart())
                    appendText(TimestampColor.IsEmpty ? ForeColor : TimestampColor, "[" + SyntaxTool.TimeStamp(DateTime.Now) + "] ");
                appendText(color.IsEmpty ? ForeColor : color, lines[i]);
            }

            if (AutoScrollCheckBoxChecked)
                m_RichTextBox.ScrollToBottom();
        }

        private bool atLineStart()
        {
            return m_RichTextBox.TextLength == 0 || m_RichTextBox.Text.EndsWith("\n");
        }

        private void appendText(Color color, string text)
        {
            // An empty selection at the end makes SelectionColor apply to the text appended next,
            // not to existing text.
            m_RichTextBox.SelectionStart = m_RichTextBox.TextLength;
            m_RichTextBox.SelectionLength = 0;
            m_RichTextBox.SelectionColor = color;
            m_RichTextBox.AppendText(text);
        }

        #endregion

        #region Event Processing

        private void CheckBoxEnable_Click(object sender, EventArgs e)
        {
            EnableCheckBoxClick.SafeInvoke(this);
        }

        private void CheckBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            EnableCheckBoxCheckedChanged.SafeInvoke(this);
        }

        #endregion

        #region Dispose/Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TableLayoutPanelHeader = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_CheckBoxEnable = new TelneVo.Library.GUI.CheckBox();
            this.m_CheckBoxAutoScroll = new TelneVo.Library.GUI.CheckBox();
            this.m_RichTextBox = new System.Windows.Forms.RichTextBox();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelHeader.SuspendLayout();
            this.SuspendLayout();
            //
            // m_TableLayoutPanelRoot
            //
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelHeader, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_RichTextBox, 0, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            //
            // m_TableLayoutPanelHeader
            //
            this.m_TableLayoutPanelHeader.AutoSize = true;
            this.m_TableLayoutPanelHeader.ColumnCount = 3;
            this.m_TableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelHeader.Controls.Add(this.m_CheckBoxEnable, 0, 0);
            this.m_TableLayoutPanelHeader.Controls.Add(this.m_CheckBoxAutoScroll, 2, 0);
            this.m_TableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelHeader.Name = "m_TableLayoutPanelHeader";
            this.m_TableLayoutPanelHeader.RowCount = 1;
            this.m_TableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelHeader.TabIndex = 0;
            //
            // m_CheckBoxEnable
            //
            this.m_CheckBoxEnable.AutoCheck = false;
            this.m_CheckBoxEnable.AutoSize = true;
            this.m_CheckBoxEnable.Name = "m_CheckBoxEnable";
            this.m_CheckBoxEnable.TabIndex = 0;
            this.m_CheckBoxEnable.Text = "Enable";
            this.m_CheckBoxEnable.Click += new System.EventHandler(this.CheckBoxEnable_Click);
            this.m_CheckBoxEnable.CheckedChanged += new System.EventHandler(this.CheckBoxEnable_CheckedChanged);
            //
            // m_CheckBoxAutoScroll
            //
            this.m_CheckBoxAutoScroll.AutoSize = true;
            this.m_CheckBoxAutoScroll.Checked = true;
            this.m_CheckBoxAutoScroll.Name = "m_CheckBoxAutoScroll";
            this.m_CheckBoxAutoScroll.TabIndex = 2;
            this.m_CheckBoxAutoScroll.Text = "Auto Scroll";
            //
            // m_RichTextBox
            //
            this.m_RichTextBox.BackColor = System.Drawing.Color.White;
            this.m_RichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBox.Font = new System.Drawing.Font("Courier New", 9F);
            this.m_RichTextBox.Name = "m_RichTextBox";
            this.m_RichTextBox.ReadOnly = true;
            this.m_RichTextBox.TabIndex = 1;
            this.m_RichTextBox.WordWrap = false;
            //
            // TextLogBox
            //
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "TextLogBox";
            this.Size = new System.Drawing.Size(320, 160);
            this.m_TableLayoutPanelHeader.ResumeLayout(false);
            this.m_TableLayoutPanelHeader.PerformLayout();
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelHeader;
        private TelneVo.Library.GUI.CheckBox m_CheckBoxEnable;
        private TelneVo.Library.GUI.CheckBox m_CheckBoxAutoScroll;
        private System.Windows.Forms.RichTextBox m_RichTextBox;
        private Control m_UserControl;
        private bool m_EnableCheckBoxVisible = true;

        #endregion
    }
}
