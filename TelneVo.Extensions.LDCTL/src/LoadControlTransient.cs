/*
 * Builds a panel that makes a load alternate between two target currents, each held on its own
 * slider, with a third slider giving the time slice in milliseconds. LoadCurrent_mA reads the
 * slider picked by m_TickTock each time it is called, and NextTimeSlice flips that flag, so the
 * current switches once per call. The two current sliders store their values in slider units,
 * using conversions provided by LoadControlAlgo, and are re-bounded together whenever the base
 * class reports a new minimum or maximum current. Clicks on the Enable check box and the toggle
 * button go to base class handlers. InitializeComponent must run before any slider setup, since it
 * creates every control field.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.LDCTL
{
    /// <summary>
    /// Load control by transient.
    /// </summary>
    public class LoadControlTransient : LoadControlAlgo
    {
        #region Private Fields

        /// <summary>
        /// False selects the lower limit and true the upper one, so a new instance starts on the
        /// lower limit.
        /// </summary>
        private bool m_TickTock;

        // By default, UI defines load current by code directly.
        private double m_LoadCurrent_Coeff = 10d;
        /// <summary>
        /// "F1" is the standard .NET fixed-point format string, which gives one digit after the
        /// decimal point.
        /// </summary>
        private string m_LoadCurrent_Floating = "F1";

        #endregion

        #region Public Properties

        #region Override-Only Properties

        /// <summary>
        /// This is a constant, so every instance reports the same name.
        /// </summary>
        public override string AlgoName
        {
            get { return "Transient"; }
        }

        /// <summary>
        /// Browsable(false) hides this from the property grid. The text is rebuilt from the current
        /// slider positions on every read.
        /// </summary>
        [Browsable(false)]
        public override string StatusText
        {
            get
            {
                // This lists the lower limit first, then the upper one.
                return MyString.Format("{0}mA <-> {1}mA",
                                       LoadCurrentString(LoadCurrentLowerLimit_mA),
                                       LoadCurrentString(LoadCurrentUpperLimit_mA));
            }
        }

        /// <summary>
        /// Hidden serialization keeps the designer from writing this value into a containing form's
        /// code, so each new instance starts from the field's 10.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override double LoadCurrentCoeff
        {
            get { return m_LoadCurrent_Coeff; }
            set { m_LoadCurrent_Coeff = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string LoadCurrentFloating
        {
            get { return m_LoadCurrent_Floating; }
            set { m_LoadCurrent_Floating = value; }
        }

        #endregion

        #region UI

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int PreferredLabelWidth
        {
            // The getter asks the library panel for the width of column 0 as laid out. The setter
            // writes the column style's width instead.
            get { return m_TableLayoutPanel.PreferredColumnWidth(0); }
            // This assumes column 0 exists. The designer creates it as a fixed 120-pixel label
            // column.
            set { m_TableLayoutPanel.ColumnStyles[0].Width = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int PreferredRowHeight
        {
            // The row height comes from the low-current slider's preferred height plus its top and
            // bottom margins. For example, a 21-pixel preferred height with 3-pixel margins gives
            // 27, which matches the designer's rows.
            get { return m_TextBoxHTrackBarLow.PreferredSize.Height + m_TextBoxHTrackBarLow.Margin.Vertical; }
            set
            {
                // Only the fixed-height rows are resized. The last Percent row keeps absorbing the
                // leftover height.
                foreach (RowStyle _style in m_TableLayoutPanel.RowStyles)
                {
                    // In the designer layout, the first four rows (Enable and toggle, both
                    // currents, time) are Absolute and the fifth is Percent.
                    if (_style.SizeType == SizeType.Absolute)
                    {
                        _style.Height = value;
                    }
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool EnableChecked
        {
            // There is no backing field here. The check box itself holds the state.
            get { return m_CheckBoxEnable.Checked; }
            set { m_CheckBoxEnable.Checked = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool ToggleButtonChecked
        {
            get { return m_ToggleButton.Checked; }
            set { m_ToggleButton.Checked = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ToggleButton SetToggleButton
        {
            // The getter returns the panel's live button, so a caller that changes the returned
            // object changes the panel directly.
            get { return m_ToggleButton; }
            // This copies state onto the panel's own button instead of replacing it, so its Click
            // handler stays attached. Empty captions are ignored, which keeps the existing text.
            set
            {
                m_ToggleButton.Enabled = value.Enabled;
                m_ToggleButton.Visible = value.Visible;
                m_ToggleButton.Checked = value.Checked;

                if (value.TextOnChecked.IsMeaningful())
                {
                    m_ToggleButton.TextOnChecked = value.TextOnChecked;
                }
                if (value.TextOnUnchecked.IsMeaningful())
                {
                    m_ToggleButton.TextOnUnchecked = value.TextOnUnchecked;
                }
            }
        }

        #endregion

        #region Control

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override double LoadCurrentLowerLimit_mA
        {
            // The limit exists only as the slider value. Reading it converts back from slider
            // units, so the value read after a set is whatever the slider kept, which need not be
            // the exact value given.
            get { return TrackBarValueToLoadCurrent(m_TextBoxHTrackBarLow.Value); }
            set { m_TextBoxHTrackBarLow.Value = LoadCurrentToTrackBarValue(value); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override double LoadCurrentUpperLimit_mA
        {
            // Both sliders share the same bounds and nothing orders them, so the "upper" limit can
            // be set below the "lower" one. LoadCurrent_mA alternates between them either way.
            get { return TrackBarValueToLoadCurrent(m_TextBoxHTrackBarHigh.Value); }
            set { m_TextBoxHTrackBarHigh.Value = LoadCurrentToTrackBarValue(value); }
        }

        [Browsable(false)]
        public override double LoadCurrent_mA
        {
            get
            {
                // This reads the slider at call time, so moving a slider mid-run changes the
                // current applied from the next read.
                return (m_TickTock) ? LoadCurrentUpperLimit_mA : LoadCurrentLowerLimit_mA;
            }
        }

        /// <summary>
        /// There is no setter. The constructor sets the starting value to 100 in place of the
        /// designer's 50.
        /// </summary>
        [Browsable(false)]
        public override int TimeSlice_ms
        {
            // The slider value is used directly as milliseconds. The designer limits it to 50 to
            // 1000.
            get { return m_TextBoxHTrackBarTime.Value; }
        }

        #endregion

        #endregion

        #region Constructor

        public LoadControlTransient()
        {
            // This must come first, because every control field used below stays null until it is
            // created here.
            InitializeComponent();

            // Clicks are forwarded to the base class handlers. A lambda is used because those
            // handlers take no event arguments.
            m_CheckBoxEnable.Click += (_sender, _e) => HandleCheckBoxEnableClick();
            m_ToggleButton.Click += (_sender, _e) => HandleToggleButtonClick();

            #region Low Current

            // Both current sliders share one pair of conversion callbacks, so each displays and
            // parses text the same way.
            m_TextBoxHTrackBarLow.ValueToTextCallback = TextBoxHTrackBarCurrentValueToTextCallback;
            m_TextBoxHTrackBarLow.TextToValueCallback = TextBoxHTrackBarCurrentTextToValueCallback;

            // These replace the designer's 2 to 400 range with bounds taken from the base class
            // current limits.
            m_TextBoxHTrackBarLow.Maximum = LoadCurrentToTrackBarValue(MaxCurrent_mA);
            m_TextBoxHTrackBarLow.Minimum = LoadCurrentToTrackBarValue(MinCurrent_mA);
            // LargeChange is one milliamp converted into slider units, so it follows the same
            // conversion as the limits.
            m_TextBoxHTrackBarLow.LargeChange = LoadCurrentToTrackBarValue(1); // 1mA
            // Both targets start at 0 mA, so the load does not switch until a user moves a slider.
            m_TextBoxHTrackBarLow.Value = LoadCurrentToTrackBarValue(0);

            #endregion

            #region High Current

            m_TextBoxHTrackBarHigh.ValueToTextCallback = TextBoxHTrackBarCurrentValueToTextCallback;
            m_TextBoxHTrackBarHigh.TextToValueCallback = TextBoxHTrackBarCurrentTextToValueCallback;

            m_TextBoxHTrackBarHigh.Maximum = LoadCurrentToTrackBarValue(MaxCurrent_mA);
            m_TextBoxHTrackBarHigh.Minimum = LoadCurrentToTrackBarValue(MinCurrent_mA);
            m_TextBoxHTrackBarHigh.LargeChange = LoadCurrentToTrackBarValue(1); // 1mA
            // The high slider is set up exactly like the low one, so the two stay interchangeable
            // apart from their labels.
            m_TextBoxHTrackBarHigh.Value = LoadCurrentToTrackBarValue(0);

            #endregion

            // Time Slice
            m_TextBoxHTrackBarTime.Value = 100;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// If a caller invokes this once per TimeSlice_ms, for example every 100 ms, each limit is
        /// held for 100 ms and a full low-high cycle lasts 200 ms.
        /// </summary>
        public override void NextTimeSlice()
        {
            // Each call swaps which limit LoadCurrent_mA returns. Two calls return it to the same
            // target, so one full cycle takes two time slices.
            m_TickTock = m_TickTock.Toggle();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Only the bounds change here. The sliders' current values are left for the slider control
        /// to handle against the new minimum.
        /// </summary>
        protected override void OnMinCurrentValueChanged(object sender, EventArgs e)
        {
            // Both sliders get the same bounds, so either target can reach the full allowed range.
            m_TextBoxHTrackBarLow.Minimum = LoadCurrentToTrackBarValue(MinCurrent_mA);
            m_TextBoxHTrackBarHigh.Minimum = LoadCurrentToTrackBarValue(MinCurrent_mA);
        }

        protected override void OnMaxCurrentValueChanged(object sender, EventArgs e)
        {
            // This mirrors the minimum handler. The upper bound changes on both sliders together.
            m_TextBoxHTrackBarLow.Maximum = LoadCurrentToTrackBarValue(MaxCurrent_mA);
            m_TextBoxHTrackBarHigh.Maximum = LoadCurrentToTrackBarValue(MaxCurrent_mA);
        }

        /// <summary>
        /// Only the two current sliders are refreshed. Their text goes through the current
        /// conversion callbacks, while the time slider shows its raw value.
        /// </summary>
        public override void UpdateHTrackBar()
        {
            m_TextBoxHTrackBarLow.UpdateText();
            m_TextBoxHTrackBarHigh.UpdateText();
        }

        /// <summary>
        /// 產生 Tool Tip
        /// </summary>
        private void LabelCurrent_MouseEnter(object sender, EventArgs e)
        {
            double _target_current;

            // "Target Current 1" is the high label and reads the upper limit. Any other sender
            // shows no tooltip.
            if (m_LabelHighCurrent == sender)
            {
                _target_current = LoadCurrentUpperLimit_mA;
            }
            else if (m_LabelLowCurrent == sender)
            {
                _target_current = LoadCurrentLowerLimit_mA;
            }
            else return;

            // The cast cannot fail here, because sender has just matched one of the two labels.
            ShowToolTipDACCode((Control)sender, _target_current);
        }

        /// <summary>
        /// 關閉 Tool Tip
        /// </summary>
        private void LabelCurrent_MouseLeave(object sender, EventArgs e)
        {
            // The tooltip is closed whichever label the pointer left.
            CloseToolTipDACCode();
        }

        #endregion

        #region Dispose Methods

        /// <summary>
        /// 清理任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is separate from Controls. The child controls added to
            // Controls are disposed by the base Control.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs whether or not disposing is true, so the base class always releases its
            // own resources.
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanel;
        private System.Windows.Forms.Label m_LabelHighCurrent;
        private System.Windows.Forms.Label m_LabelLowCurrent;
        private System.Windows.Forms.Label m_LabelTime;
        private TelneVo.Library.GUI.TextBoxHTrackBarRW m_TextBoxHTrackBarHigh;
        private TelneVo.Library.GUI.TextBoxHTrackBarRW m_TextBoxHTrackBarLow;
        private TelneVo.Library.GUI.TextBoxHTrackBarRW m_TextBoxHTrackBarTime;
        private TelneVo.Library.GUI.CheckBox m_CheckBoxEnable;
        private TelneVo.Library.GUI.ToggleButton m_ToggleButton;

        /// <summary>
        /// Column 0 holds the labels and the Enable check box, column 1 is a 20-pixel spacer, and
        /// column 2 holds the sliders and the toggle button. Rows 1 to 3 are high current, low
        /// current and time. The toggle button starts disabled and hidden, and within this class
        /// only ToggleButtonChecked and SetToggleButton change its state.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            m_TableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel(components);
            m_LabelHighCurrent = new System.Windows.Forms.Label();
            m_LabelLowCurrent = new System.Windows.Forms.Label();
            m_LabelTime = new System.Windows.Forms.Label();
            m_TextBoxHTrackBarHigh = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            m_TextBoxHTrackBarLow = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            m_TextBoxHTrackBarTime = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            m_CheckBoxEnable = new TelneVo.Library.GUI.CheckBox();
            m_ToggleButton = new TelneVo.Library.GUI.ToggleButton();
            m_TableLayoutPanel.SuspendLayout();
            SuspendLayout();
            //
            // m_TableLayoutPanel
            //
            m_TableLayoutPanel.AutoSize = true;
            m_TableLayoutPanel.BackColor = System.Drawing.Color.White;
            m_TableLayoutPanel.ColumnCount = 3;
            m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_TableLayoutPanel.Controls.Add(m_LabelHighCurrent, 0, 1);
            m_TableLayoutPanel.Controls.Add(m_LabelLowCurrent, 0, 2);
            m_TableLayoutPanel.Controls.Add(m_LabelTime, 0, 3);
            m_TableLayoutPanel.Controls.Add(m_TextBoxHTrackBarHigh, 2, 1);
            m_TableLayoutPanel.Controls.Add(m_TextBoxHTrackBarLow, 2, 2);
            m_TableLayoutPanel.Controls.Add(m_TextBoxHTrackBarTime, 2, 3);
            m_TableLayoutPanel.Controls.Add(m_CheckBoxEnable, 0, 0);
            m_TableLayoutPanel.Controls.Add(m_ToggleButton, 2, 0);
            m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            m_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            m_TableLayoutPanel.Name = "m_TableLayoutPanel";
            m_TableLayoutPanel.RowCount = 5;
            m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_TableLayoutPanel.Size = new System.Drawing.Size(420, 180);
            m_TableLayoutPanel.TabIndex = 0;
            //
            // m_LabelHighCurrent
            //
            m_LabelHighCurrent.AutoSize = true;
            m_LabelHighCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            m_LabelHighCurrent.Location = new System.Drawing.Point(3, 27);
            m_LabelHighCurrent.Name = "m_LabelHighCurrent";
            m_LabelHighCurrent.Size = new System.Drawing.Size(114, 27);
            m_LabelHighCurrent.TabIndex = 0;
            m_LabelHighCurrent.Text = "Target Current 1";
            m_LabelHighCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_LabelHighCurrent.MouseEnter += new System.EventHandler(LabelCurrent_MouseEnter);
            m_LabelHighCurrent.MouseLeave += new System.EventHandler(LabelCurrent_MouseLeave);
            //
            // m_LabelLowCurrent
            //
            m_LabelLowCurrent.AutoSize = true;
            m_LabelLowCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
            m_LabelLowCurrent.Location = new System.Drawing.Point(3, 54);
            m_LabelLowCurrent.Name = "m_LabelLowCurrent";
            m_LabelLowCurrent.Size = new System.Drawing.Size(114, 27);
            m_LabelLowCurrent.TabIndex = 0;
            m_LabelLowCurrent.Text = "Target Current 2";
            m_LabelLowCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_LabelLowCurrent.MouseEnter += new System.EventHandler(LabelCurrent_MouseEnter);
            m_LabelLowCurrent.MouseLeave += new System.EventHandler(LabelCurrent_MouseLeave);
            //
            // m_LabelTime
            //
            m_LabelTime.AutoSize = true;
            m_LabelTime.Dock = System.Windows.Forms.DockStyle.Fill;
            m_LabelTime.Location = new System.Drawing.Point(3, 81);
            m_LabelTime.Name = "m_LabelTime";
            m_LabelTime.Size = new System.Drawing.Size(114, 27);
            m_LabelTime.TabIndex = 0;
            m_LabelTime.Text = "Target Time Slice";
            m_LabelTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // m_TextBoxHTrackBarHigh
            //
            m_TextBoxHTrackBarHigh.AutoSize = true;
            m_TextBoxHTrackBarHigh.Dock = System.Windows.Forms.DockStyle.Fill;
            m_TextBoxHTrackBarHigh.Location = new System.Drawing.Point(143, 30);
            m_TextBoxHTrackBarHigh.Maximum = 400;
            m_TextBoxHTrackBarHigh.Minimum = 2;
            m_TextBoxHTrackBarHigh.Name = "m_TextBoxHTrackBarHigh";
            m_TextBoxHTrackBarHigh.Size = new System.Drawing.Size(274, 21);
            m_TextBoxHTrackBarHigh.TabIndex = 0;
            m_TextBoxHTrackBarHigh.TabStop = false;
            m_TextBoxHTrackBarHigh.Unit = "mA";
            m_TextBoxHTrackBarHigh.Value = 2;
            //
            // m_TextBoxHTrackBarLow
            //
            m_TextBoxHTrackBarLow.AutoSize = true;
            m_TextBoxHTrackBarLow.Dock = System.Windows.Forms.DockStyle.Fill;
            m_TextBoxHTrackBarLow.Location = new System.Drawing.Point(143, 57);
            m_TextBoxHTrackBarLow.Maximum = 400;
            m_TextBoxHTrackBarLow.Minimum = 2;
            m_TextBoxHTrackBarLow.Name = "m_TextBoxHTrackBarLow";
            m_TextBoxHTrackBarLow.Size = new System.Drawing.Size(274, 21);
            m_TextBoxHTrackBarLow.TabIndex = 0;
            m_TextBoxHTrackBarLow.TabStop = false;
            m_TextBoxHTrackBarLow.Unit = "mA";
            m_TextBoxHTrackBarLow.Value = 2;
            //
            // m_TextBoxHTrackBarTime
            //
            m_TextBoxHTrackBarTime.AutoSize = true;
            m_TextBoxHTrackBarTime.Dock = System.Windows.Forms.DockStyle.Fill;
            m_TextBoxHTrackBarTime.Location = new System.Drawing.Point(143, 84);
            m_TextBoxHTrackBarTime.Maximum = 1000;
            m_TextBoxHTrackBarTime.Minimum = 50;
            m_TextBoxHTrackBarTime.Name = "m_TextBoxHTrackBarTime";
            m_TextBoxHTrackBarTime.Size = new System.Drawing.Size(274, 21);
            m_TextBoxHTrackBarTime.TabIndex = 0;
            m_TextBoxHTrackBarTime.TabStop = false;
            m_TextBoxHTrackBarTime.Unit = "ms";
            m_TextBoxHTrackBarTime.Value = 50;
            //
            // m_CheckBoxEnable
            //
            m_CheckBoxEnable.AutoSize = true;
            m_CheckBoxEnable.Dock = System.Windows.Forms.DockStyle.Fill;
            m_CheckBoxEnable.Location = new System.Drawing.Point(3, 5);
            m_CheckBoxEnable.Margin = new System.Windows.Forms.Padding(3);
            m_CheckBoxEnable.Name = "m_CheckBoxEnable";
            m_CheckBoxEnable.Size = new System.Drawing.Size(114, 19);
            m_CheckBoxEnable.TabIndex = 1;
            m_CheckBoxEnable.Text = "Enable";
            m_CheckBoxEnable.UseVisualStyleBackColor = true;
            //
            // m_ToggleButton
            //
            m_ToggleButton.AutoCheck = true;
            m_ToggleButton.Checked = false;
            m_ToggleButton.Enabled = false;
            m_ToggleButton.Location = new System.Drawing.Point(143, 3);
            m_ToggleButton.Name = "m_ToggleButton";
            m_ToggleButton.Size = new System.Drawing.Size(274, 21);
            m_ToggleButton.TabIndex = 3;
            m_ToggleButton.Visible = false;
            //
            // LoadControlTransient
            //
            Controls.Add(m_TableLayoutPanel);
            Name = "LoadControlTransient";
            Size = new System.Drawing.Size(420, 180);
            m_TableLayoutPanel.ResumeLayout(false);
            m_TableLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
