/*
 * Shows a toggle switch between two labels and keeps their text in step with three observable
 * settings and the switch state. A three-column table holds the left label, the switch in a fixed
 * 46-pixel middle column, and the right label. With DualText on, the outer columns share the rest
 * evenly, with TextIfFalse on the left and TextIfTrue on the right. With it off, the left column
 * shrinks to zero and the right label alone shows the text for the current state. Changes to a
 * setting or to the switch rerun the label logic before the matching public event is raised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
  public class DualTextToggleButton : TelneVoUserControlBase
  {
    #region Events

    public event EventHandler DualTextChanged;
    public event EventHandler CheckedChanged;

    #endregion
    #region Properties

    [DefaultValue(true)]
    public bool DualText
    {
      get { return m_DualText; }
      set { m_DualText.Value = value; }
    }
    [DefaultValue("")]
    public string TextIfTrue
    {
      get { return m_TextIfTrue; }
      set { m_TextIfTrue.Value = value; }
    }
    [DefaultValue("")]
    public string TextIfFalse
    {
      get { return m_TextIfFalse; }
      set { m_TextIfFalse.Value = value; }
    }
    [DefaultValue(false)]
    public bool Checked
    {
      get { return m_ToggleButton.Checked; }
      set { m_ToggleButton.Checked = value; }
    }
    /// <summary>
    /// Read-only pass-through; InitializeComponent turns auto-check on for the inner switch.
    /// </summary>
    public bool AutoCheck
    {
      get { return m_ToggleButton.AutoCheck; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Text
    {
      // Always empty; the visible words come only from TextIfTrue and TextIfFalse.
      get { return ""; }
    }

    #endregion

    private Observable<bool> m_DualText = new Observable<bool>(true);
    private ObservableString m_TextIfTrue = new ObservableString(false, "");
    private ObservableString m_TextIfFalse = new ObservableString(false, "");

    private System.ComponentModel.IContainer components;
    private TableLayoutPanel m_TableLayoutPanel;
    private System.Windows.Forms.Label m_LabelLeft;
    private System.Windows.Forms.Label m_LabelRight;
    private ToggleButton m_ToggleButton;

    public DualTextToggleButton()
    {
      InitializeComponent();

      // The handlers are attached only after InitializeComponent, so the designer's placeholder
      // label text stays until one of these values or the switch changes.
      m_DualText.ValueChanged += DualText_ValueChanged;
      m_TextIfTrue.ValueChanged += TextIf_ValueChanged;
      m_TextIfFalse.ValueChanged += TextIf_ValueChanged;
    }

    private void handleDualTextChanged()
    {
      SuspendLayout();
      m_TableLayoutPanel.SuspendLayout();

      // Example: at the default width of 180 pixels, the two 50% columns share the 134 pixels left
      // after the 46-pixel switch column, 67 each.
      if (DualText) {
        m_TableLayoutPanel.ColumnStyles[0].Width = 50f;
        m_TableLayoutPanel.ColumnStyles[2].Width = 50f;
      }
      else {
        m_TableLayoutPanel.ColumnStyles[0].Width = 0f;
        m_TableLayoutPanel.ColumnStyles[2].Width = 100f;
      }

      // Text is refreshed after the widths change because which labels carry text depends on the
      // mode.
      handleTextIfValueChanged();
      handleToggleButtonCheckedChanged();

      m_TableLayoutPanel.ResumeLayout(false);
      m_TableLayoutPanel.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
    private void handleTextIfValueChanged()
    {
      if (DualText) {
        m_LabelLeft.Text = TextIfFalse;
        m_LabelRight.Text = TextIfTrue;
      }
      else {
        m_LabelRight.Text = Checked ? TextIfTrue : TextIfFalse;
      }
    }
    private void handleToggleButtonCheckedChanged()
    {
      // In dual mode the label on the side matching the state gets the same text
      // handleTextIfValueChanged gives it; in single mode the right label gets the current state's
      // text.
      var _trueLabel = DualText ? (Checked ? m_LabelRight : m_LabelLeft) : m_LabelRight;
      _trueLabel.Text = Checked ? TextIfTrue : TextIfFalse;
    }

    #region Event Handlers

    private void DualText_ValueChanged(object sender, EventArgs e)
    {
      handleDualTextChanged();
      DualTextChanged.SafeInvoke(this);
    }
    private void TextIf_ValueChanged(object sender, EventArgs e)
    {
      handleTextIfValueChanged();
    }
    private void ToggleButton_CheckedChanged(object sender, EventArgs e)
    {
      handleToggleButtonCheckedChanged();
      CheckedChanged.SafeInvoke(this);
    }

    #endregion

    #region Component Designer generated code

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      m_TableLayoutPanel = new TableLayoutPanel(components);
      m_LabelLeft = new System.Windows.Forms.Label();
      m_LabelRight = new System.Windows.Forms.Label();
      m_ToggleButton = new ToggleButton();
      m_TableLayoutPanel.SuspendLayout();
      SuspendLayout();
      //
      // m_TableLayoutPanel
      //
      m_TableLayoutPanel.AutoSize = true;
      m_TableLayoutPanel.BackColor = Color.White;
      m_TableLayoutPanel.ColumnCount = 3;
      m_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      m_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 46f));
      m_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
      m_TableLayoutPanel.Controls.Add(m_LabelLeft, 0, 0);
      m_TableLayoutPanel.Controls.Add(m_LabelRight, 2, 0);
      m_TableLayoutPanel.Controls.Add(m_ToggleButton, 1, 0);
      m_TableLayoutPanel.Dock = DockStyle.Fill;
      m_TableLayoutPanel.Location = new Point(0, 0);
      m_TableLayoutPanel.Margin = new Padding(0);
      m_TableLayoutPanel.Name = "m_TableLayoutPanel";
      m_TableLayoutPanel.RowCount = 1;
      m_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      m_TableLayoutPanel.Size = new Size(180, 23);
      m_TableLayoutPanel.TabIndex = 0;
      //
      // m_LabelLeft
      //
      m_LabelLeft.AutoSize = true;
      m_LabelLeft.Dock = DockStyle.Fill;
      m_LabelLeft.Location = new Point(0, 0);
      m_LabelLeft.Margin = new Padding(0);
      m_LabelLeft.Name = "m_LabelLeft";
      m_LabelLeft.Size = new Size(67, 23);
      m_LabelLeft.TabIndex = 0;
      m_LabelLeft.Text = "$LEFT";
      m_LabelLeft.TextAlign = ContentAlignment.MiddleRight;
      //
      // m_LabelRight
      //
      m_LabelRight.AutoSize = true;
      m_LabelRight.Dock = DockStyle.Fill;
      m_LabelRight.Location = new Point(113, 0);
      m_LabelRight.Margin = new Padding(0);
      m_LabelRight.Name = "m_LabelRight";
      m_LabelRight.Size = new Size(67, 23);
      m_LabelRight.TabIndex = 0;
      m_LabelRight.Text = "$RIGHT";
      m_LabelRight.TextAlign = ContentAlignment.MiddleLeft;
      //
      // m_ToggleButton
      //
      m_ToggleButton.AutoCheck = true;
      m_ToggleButton.AutoSize = true;
      m_ToggleButton.Checked = false;
      m_ToggleButton.Dock = DockStyle.Fill;
      m_ToggleButton.Location = new Point(75, 3);
      m_ToggleButton.Margin = new Padding(8, 3, 0, 3);
      m_ToggleButton.Name = "m_ToggleButton";
      m_ToggleButton.Size = new Size(38, 17);
      m_ToggleButton.TabIndex = 1;
      m_ToggleButton.CheckedChanged += ToggleButton_CheckedChanged;
      //
      // DualTextToggleButton
      //
      Controls.Add(m_TableLayoutPanel);
      Name = "DualTextToggleButton";
      Size = new Size(180, 23);
      m_TableLayoutPanel.ResumeLayout(false);
      m_TableLayoutPanel.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
