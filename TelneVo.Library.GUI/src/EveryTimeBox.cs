/*
 * Provides a WinForms control for entering a repeat interval: an optional checkbox, a caption
 * label, a numeric box and a unit label. The checkbox drives whether the time panel is enabled.
 * Its changes are passed on as CheckedChanged, but only while the checkbox is shown. Every change
 * in the numeric box is passed on as TimeValueChanged. The range and value properties read from
 * and write to the numeric box directly, clamping the value so it stays inside the limits. The
 * constructor builds the child controls before resetting any property, and OnLoad brings the
 * panel's enabled state in line with the checkbox.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using TelneVo.Resources;
using MaximStyle;

namespace TelneVo.Library.GUI
{
    /// <summary>
    /// Every Time Box
    /// </summary>
    public class EveryTimeBox : TelneVoUserControlBase
    {
        #region Event

        /// <summary>
        /// Event
        /// </summary>
        public event EventHandler CheckedChanged;
        /// <summary>
        /// Raised for every value change, including ones caused by clamping in MinTime, MaxTime and
        /// TimeValue.
        /// </summary>
        public event EventHandler TimeValueChanged;

        #endregion

        #region Property

        /// <summary>
        /// When false, handleCheckBoxCheckedChanged keeps the time panel enabled and
        /// CheckBox_CheckedChanged does not raise CheckedChanged. The setter itself does not
        /// recompute the panel state; that happens on the next checkbox change or OnLoad.
        /// </summary>
        [DefaultValue(false)]
        public bool CheckBoxVisible
        {
            // Kept in a field: Control.Visible reads false while any parent is hidden.
            get { return this.m_CheckBoxVisible; }
            set { this.m_CheckBox.Visible = this.m_CheckBoxVisible = value; }
        }

        [DefaultValue("Every")]
        public string CheckBoxText
        {
            // This text belongs to the label inside the time panel, not the checkbox, so it is
            // disabled along with the interval.
            get { return this.m_LabelText.Text; }
            set { this.m_LabelText.Text = value; }
        }

        [DefaultValue(false)]
        public bool Checked
        {
            get { return this.m_CheckBox.Checked; }
            // Writing through the inner checkbox means a real change runs CheckBox_CheckedChanged,
            // which updates the panel and may raise CheckedChanged. Assigning the value it already
            // holds raises nothing.
            set { this.m_CheckBox.Checked = value; }
        }

        [DefaultValue("ms")]
        public string UnitText
        {
            get { return this.m_LabelUnit.Text; }
            set { this.m_LabelUnit.Text = value; }
        }

        /// <summary>
        /// The limits live only in the numeric box, so no separate state can drift from what the
        /// user can enter.
        /// </summary>
        [DefaultValue(500)]
        public int MinTime
        {
            get { return this.m_NumericUpDownTime.Minimum; }
            set
            {
                // Value is brought up to the new minimum before Minimum itself moves, so the two
                // never disagree. For example, with Value 500 and a new minimum of 1000, Value
                // becomes 1000 first.
                this.m_NumericUpDownTime.Value = this.m_NumericUpDownTime.Value.LimitMin(value);
                this.m_NumericUpDownTime.Minimum = value;
            }
        }

        [DefaultValue(10000)]
        public int MaxTime
        {
            get { return this.m_NumericUpDownTime.Maximum; }
            set
            {
                // Value is brought down to the new maximum before Maximum moves, mirroring
                // MinTime.
                this.m_NumericUpDownTime.Value = this.m_NumericUpDownTime.Value.LimitMax(value);
                // Only the order of these two steps differs from MinTime; the clamp runs while the
                // old Maximum is still in place.
                this.m_NumericUpDownTime.Maximum = value;
            }
        }

        [DefaultValue(500)]
        public int TimeValue
        {
            get { return this.m_NumericUpDownTime.Value; }
            set
            {
                // Out-of-range input is clamped to the current limits rather than rejected. With
                // limits 500..10000, setting 20000 stores 10000.
                this.m_NumericUpDownTime.Value = value.Limit(this.m_NumericUpDownTime.Minimum, this.m_NumericUpDownTime.Maximum);
            }
        }

        /// <summary>
        /// Sets the spin-button step only. It does not affect the limits and does not snap the
        /// current value to a multiple of the step.
        /// </summary>
        [DefaultValue(100)]
        public int TimeIncrement
        {
            get { return this.m_NumericUpDownTime.Increment; }
            set { this.m_NumericUpDownTime.Increment = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public EveryTimeBox()
        {
            // This call has to come first, because every property setter below reaches into a
            // child control that it creates.
            this.InitializeComponent();

            this.ResetPropertyDefault(() => this.CheckBoxVisible);
            this.ResetPropertyDefault(() => this.CheckBoxText);
            this.ResetPropertyDefault(() => this.Checked);
            this.ResetPropertyDefault(() => this.UnitText);
            // MinTime and MaxTime are reset before TimeValue so its clamp uses the default limits.
            this.ResetPropertyDefault(() => this.MinTime);
            this.ResetPropertyDefault(() => this.MaxTime);
            // With the limits already at 500..10000, a default value of 500 passes the clamp
            // unchanged.
            this.ResetPropertyDefault(() => this.TimeValue);
            this.ResetPropertyDefault(() => this.TimeIncrement);
        }

        #endregion

        #region Method

        /// <summary>
        /// Raises the <see cref="UserControl.Load"/> event.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // The base call raises Load, so Load subscribers run before the font and the enabled
            // state below are applied.
            base.OnLoad(e);

            // Font.
            this.m_NumericUpDownTime.SetMaximDefaultFont(1f);

            // Handle checked changed for design time.
            this.handleCheckBoxCheckedChanged();
        }

        /// <summary>
        /// Handle <see cref="CheckBox"/> checked changed.
        /// </summary>
        private void handleCheckBoxCheckedChanged()
        {
            // The time panel is disabled only when the checkbox is shown and unchecked. With the
            // checkbox hidden it stays enabled whatever Checked holds.
            this.m_TableLayoutPanelTime.Enabled = !this.CheckBoxVisible || this.Checked;
        }

        #endregion

        #region Event Processing

        /// <summary>
        /// <see cref="MaximCheckBox.CheckedChanged"/> event.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Handle check box checked changed.
            this.handleCheckBoxCheckedChanged();

            // Only raise event if the visible property is true.
            if (this.CheckBoxVisible)
            {
                // Raise the event on the UI's thread.
                this.CheckedChanged.SafeInvoke(this);
            }
        }

        /// <summary>
        /// <see cref="MaximNumericUpDown.ValueChanged"/> event.
        /// </summary>
        private void NumericUpDownTime_ValueChanged(object sender, EventArgs e)
        {
            // Raise the event on the UI's thread.
            this.TimeValueChanged.SafeInvoke(this);
        }

        #endregion

        #region Dispose/Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is released only on explicit disposal, never on
            // the finalizer path where disposing is false.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new System.Windows.Forms.TableLayoutPanel();
            this.m_CheckBox = new MaximStyle.MaximCheckBox();
            this.m_TableLayoutPanelTime = new System.Windows.Forms.TableLayoutPanel();
            this.m_NumericUpDownTime = new MaximStyle.MaximNumericUpDown();
            this.m_LabelUnit = new System.Windows.Forms.Label();
            this.m_LabelText = new System.Windows.Forms.Label();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 2;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_CheckBox, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelTime, 1, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 3;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(160, 27);
            this.m_TableLayoutPanelRoot.TabIndex = 3;
            // 
            // m_CheckBox
            // 
            this.m_CheckBox.AutoSize = true;
            this.m_CheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckBox.Location = new System.Drawing.Point(3, 6);
            this.m_CheckBox.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.m_CheckBox.Name = "m_CheckBox";
            this.m_CheckBox.Size = new System.Drawing.Size(16, 21);
            this.m_CheckBox.TabIndex = 2;
            this.m_CheckBox.UseVisualStyleBackColor = true;
            this.m_CheckBox.Visible = false;
            this.m_CheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // m_TableLayoutPanelTime
            // 
            this.m_TableLayoutPanelTime.AutoSize = true;
            this.m_TableLayoutPanelTime.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelTime.ColumnCount = 3;
            this.m_TableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelTime.Controls.Add(this.m_NumericUpDownTime, 1, 0);
            this.m_TableLayoutPanelTime.Controls.Add(this.m_LabelUnit, 2, 0);
            this.m_TableLayoutPanelTime.Controls.Add(this.m_LabelText, 0, 0);
            this.m_TableLayoutPanelTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelTime.Location = new System.Drawing.Point(22, 0);
            this.m_TableLayoutPanelTime.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelTime.Name = "m_TableLayoutPanelTime";
            this.m_TableLayoutPanelTime.RowCount = 1;
            this.m_TableLayoutPanelTime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelTime.Size = new System.Drawing.Size(138, 27);
            this.m_TableLayoutPanelTime.TabIndex = 3;
            // 
            // m_NumericUpDownTime
            // 
            this.m_NumericUpDownTime.DecimalPlaces = 3;
            this.m_NumericUpDownTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_NumericUpDownTime.EnforceMultiple = false;
            this.m_NumericUpDownTime.Font = new System.Drawing.Font("Arial", 9F);
            this.m_NumericUpDownTime.Increment = 100;
            this.m_NumericUpDownTime.IncrementFloat = 100D;
            this.m_NumericUpDownTime.Location = new System.Drawing.Point(43, 0);
            this.m_NumericUpDownTime.Margin = new System.Windows.Forms.Padding(0);
            this.m_NumericUpDownTime.Maximum = 10000;
            this.m_NumericUpDownTime.MaximumFloat = 10000D;
            this.m_NumericUpDownTime.Minimum = 500;
            this.m_NumericUpDownTime.MinimumFloat = 500D;
            this.m_NumericUpDownTime.Name = "m_NumericUpDownTime";
            this.m_NumericUpDownTime.Size = new System.Drawing.Size(53, 27);
            this.m_NumericUpDownTime.TabIndex = 1;
            this.m_NumericUpDownTime.Thousands = true;
            this.m_NumericUpDownTime.Value = 500;
            this.m_NumericUpDownTime.ValueFloat = 500D;
            this.m_NumericUpDownTime.ValueChanged += new System.EventHandler(this.NumericUpDownTime_ValueChanged);
            // 
            // m_LabelUnit
            // 
            this.m_LabelUnit.AutoSize = true;
            this.m_LabelUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelUnit.Location = new System.Drawing.Point(96, 0);
            this.m_LabelUnit.Margin = new System.Windows.Forms.Padding(0);
            this.m_LabelUnit.Name = "m_LabelUnit";
            this.m_LabelUnit.Size = new System.Drawing.Size(42, 27);
            this.m_LabelUnit.TabIndex = 0;
            this.m_LabelUnit.Text = "$UNIT";
            this.m_LabelUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelText
            // 
            this.m_LabelText.AutoSize = true;
            this.m_LabelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelText.Location = new System.Drawing.Point(0, 0);
            this.m_LabelText.Margin = new System.Windows.Forms.Padding(0);
            this.m_LabelText.Name = "m_LabelText";
            this.m_LabelText.Size = new System.Drawing.Size(43, 27);
            this.m_LabelText.TabIndex = 0;
            this.m_LabelText.Text = "$TEXT";
            this.m_LabelText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EveryTimeBox
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "EveryTimeBox";
            this.Size = new System.Drawing.Size(160, 27);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelTime.ResumeLayout(false);
            this.m_TableLayoutPanelTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Field

        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelRoot;
        private System.Windows.Forms.Label m_LabelText;
        private System.Windows.Forms.Label m_LabelUnit;
        /// <summary>
        /// Holds the interval and its limits. MinTime, MaxTime, TimeValue and TimeIncrement all
        /// read from and write to it, so it is the single source of those values.
        /// </summary>
        private MaximNumericUpDown m_NumericUpDownTime;
        private MaximCheckBox m_CheckBox;
        /// <summary>
        /// Holds the caption, the numeric box and the unit label. handleCheckBoxCheckedChanged
        /// enables or disables this panel as a whole, which greys out all three together.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelTime;

        /// <summary>
        /// Starts false, matching the checkbox that InitializeComponent creates hidden, so the
        /// getter and the control agree before any setter runs.
        /// </summary>
        private bool m_CheckBoxVisible;

        #endregion
    }
}
