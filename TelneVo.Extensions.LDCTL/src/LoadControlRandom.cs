/*
 * A WinForms panel for a load-current algorithm that picks a random current between two user-set
 * limits on each time slice. The limits live in two track bars as integers and are converted to
 * and from mA through the base-class conversions. Their ranges follow the base-class MinCurrent_mA
 * and MaxCurrent_mA through the change overrides. NextTimeSlice draws an integer between the two
 * bar values, converts it to mA and stores it in m_LoadCurrent_mA, which LoadCurrent_mA returns
 * until the next call. TimeSlice_ms is read straight from the time bar.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.LDCTL
{
    // Load current control panel driven by a random generator
    public class LoadControlRandom : LoadControlAlgo
    {
        #region Load Current Random Control Parameters

        /// <summary>
        /// One generator per control is kept, so successive slices continue a single random
        /// sequence.
        /// </summary>
        private Random m_Random = new Random();
        /// <summary>
        /// Stays at the double default of 0 until NextTimeSlice first runs.
        /// </summary>
        private double m_LoadCurrent_mA;

        #endregion

        #region Constructor

        // Constructor
        public LoadControlRandom()
        {
            // Must run before the lines below, because it creates every control they configure.
            InitializeComponent();

            m_CheckBoxEnable.Click += (_sender, _e) => HandleCheckBoxEnableClick();
            m_ToggleButton.Click += (_sender, _e) => HandleToggleButtonClick();

            // Both limit bars share the same pair of conversion callbacks, so they show text the
            // same way.
            m_TextBoxHTrackBarLower.ValueToTextCallback = TextBoxHTrackBarCurrentValueToTextCallback;
            m_TextBoxHTrackBarLower.TextToValueCallback = TextBoxHTrackBarCurrentTextToValueCallback;

            // These settings replace the designer's 2 to 400 range with the range derived from the
            // base-class current limits.
            m_TextBoxHTrackBarLower.Maximum = LoadCurrentToTrackBarValue(MaxCurrent_mA);
            m_TextBoxHTrackBarLower.Minimum = LoadCurrentToTrackBarValue(MinCurrent_mA);
            // One large step moves the bar by the track-bar equivalent of 1 mA.
            m_TextBoxHTrackBarLower.LargeChange = LoadCurrentToTrackBarValue(1);
            m_TextBoxHTrackBarLower.Value = LoadCurrentToTrackBarValue(0);

            m_TextBoxHTrackBarUpper.ValueToTextCallback = TextBoxHTrackBarCurrentValueToTextCallback;
            m_TextBoxHTrackBarUpper.TextToValueCallback = TextBoxHTrackBarCurrentTextToValueCallback;

            m_TextBoxHTrackBarUpper.Maximum = LoadCurrentToTrackBarValue(MaxCurrent_mA);
            m_TextBoxHTrackBarUpper.Minimum = LoadCurrentToTrackBarValue(MinCurrent_mA);
            m_TextBoxHTrackBarUpper.LargeChange = LoadCurrentToTrackBarValue(1);
            m_TextBoxHTrackBarUpper.Value = LoadCurrentToTrackBarValue(0);

            // Replaces the designer's 50 with 100, which lies inside the bar's 50 to 1000 range.
            m_TextBoxHTrackBarTime.Value = 100;
        }

        #endregion

        #region Public Methods

        // Picks a random load current between the lower and upper limits
        public override void NextTimeSlice()
        {
            // Taking the min and max makes the result independent of bar order, so a lower limit
            // set above the upper one still works.
            int lower = Math.Min(m_TextBoxHTrackBarLower.Value, m_TextBoxHTrackBarUpper.Value);
            int upper = Math.Max(m_TextBoxHTrackBarLower.Value, m_TextBoxHTrackBarUpper.Value);
            // Random.Next excludes its upper bound, so the upper bar value itself is never picked.
            // For example, bar values 20 and 50 give 20 to 49. When both bars are equal, the lower
            // value is returned.
            int trackbarValue = m_Random.Next(lower, upper);
            // Only stores the pick; callers read it later through LoadCurrent_mA.
            m_LoadCurrent_mA = TrackBarValueToLoadCurrent(trackbarValue);
        }

        protected override void OnMinCurrentValueChanged(object sender, EventArgs e)
        {
            // Both bars' minimums are updated together so the two limits keep the same range.
            m_TextBoxHTrackBarLower.Minimum = LoadCurrentToTrackBarValue(MinCurrent_mA);
            m_TextBoxHTrackBarUpper.Minimum = LoadCurrentToTrackBarValue(MinCurrent_mA);
        }

        protected override void OnMaxCurrentValueChanged(object sender, EventArgs e)
        {
            // Same as the minimum handler, applied to the maximum of both bars.
            m_TextBoxHTrackBarLower.Maximum = LoadCurrentToTrackBarValue(MaxCurrent_mA);
            m_TextBoxHTrackBarUpper.Maximum = LoadCurrentToTrackBarValue(MaxCurrent_mA);
        }

        public override void UpdateHTrackBar()
        {
            m_TextBoxHTrackBarLower.UpdateText();
            m_TextBoxHTrackBarUpper.UpdateValue();
        }

        #endregion // Public Methods

        #region Event Handler

        // Event handler

        #region Control Registers

        // Shows the DAC code of the limit label under the mouse
        void LabelCurrent_MouseEnter(object sender, EventArgs e)
        {
            double load;
            // The sender is matched by reference against the two limit labels. Any other sender
            // returns without showing a tooltip.
            if (sender == m_LabelUpperLimit)
                load = LoadCurrentUpperLimit_mA;
            else if (sender == m_LabelLowerLimit)
                load = LoadCurrentLowerLimit_mA;
            else
                return;
            // The tooltip shows the DAC code for the limit's current value in mA, anchored to the
            // hovered label.
            ShowToolTipDACCode((Control)sender, load);
        }

        void LabelCurrent_MouseLeave(object sender, EventArgs e)
        {
            // Shared by both limit labels, so leaving either one closes the tooltip.
            CloseToolTipDACCode();
        }

        #endregion

        #endregion

        #region Auto-Generated Codes

        // Component designer variables
        private System.ComponentModel.IContainer components = null;

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanel;
        private TelneVo.Library.GUI.TextBoxHTrackBarRW m_TextBoxHTrackBarUpper;
        private System.Windows.Forms.Label m_LabelUpperLimit;
        private System.Windows.Forms.Label m_LabelLowerLimit;
        private System.Windows.Forms.Label m_LabelTime;
        private TelneVo.Library.GUI.TextBoxHTrackBarRW m_TextBoxHTrackBarLower;
        private TelneVo.Library.GUI.TextBoxHTrackBarRW m_TextBoxHTrackBarTime;
        private TelneVo.Library.GUI.CheckBox m_CheckBoxEnable;
        private TelneVo.Library.GUI.ToggleButton m_ToggleButton;

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_CheckBoxEnable = new TelneVo.Library.GUI.CheckBox();
            this.m_LabelUpperLimit = new System.Windows.Forms.Label();
            this.m_LabelLowerLimit = new System.Windows.Forms.Label();
            this.m_LabelTime = new System.Windows.Forms.Label();
            this.m_TextBoxHTrackBarUpper = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            this.m_TextBoxHTrackBarLower = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            this.m_TextBoxHTrackBarTime = new TelneVo.Library.GUI.TextBoxHTrackBarRW();
            this.m_ToggleButton = new TelneVo.Library.GUI.ToggleButton();
            this.m_TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanel
            // 
            this.m_TableLayoutPanel.AutoSize = true;
            this.m_TableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanel.ColumnCount = 3;
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.Controls.Add(this.m_CheckBoxEnable, 0, 0);
            this.m_TableLayoutPanel.Controls.Add(this.m_LabelUpperLimit, 0, 1);
            this.m_TableLayoutPanel.Controls.Add(this.m_LabelLowerLimit, 0, 2);
            this.m_TableLayoutPanel.Controls.Add(this.m_LabelTime, 0, 3);
            this.m_TableLayoutPanel.Controls.Add(this.m_TextBoxHTrackBarUpper, 2, 1);
            this.m_TableLayoutPanel.Controls.Add(this.m_TextBoxHTrackBarLower, 2, 2);
            this.m_TableLayoutPanel.Controls.Add(this.m_TextBoxHTrackBarTime, 2, 3);
            this.m_TableLayoutPanel.Controls.Add(this.m_ToggleButton, 2, 0);
            this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
            this.m_TableLayoutPanel.RowCount = 5;
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.Size = new System.Drawing.Size(420, 180);
            this.m_TableLayoutPanel.TabIndex = 1;
            // 
            // m_CheckBoxEnable
            // 
            this.m_CheckBoxEnable.AutoSize = true;
            this.m_CheckBoxEnable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckBoxEnable.Location = new System.Drawing.Point(3, 5);
            this.m_CheckBoxEnable.Margin = new System.Windows.Forms.Padding(3);
            this.m_CheckBoxEnable.Name = "m_CheckBoxEnable";
            this.m_CheckBoxEnable.Size = new System.Drawing.Size(114, 19);
            this.m_CheckBoxEnable.TabIndex = 1;
            this.m_CheckBoxEnable.Text = "Enable";
            this.m_CheckBoxEnable.UseVisualStyleBackColor = true;
            // 
            // m_LabelUpperLimit
            // 
            this.m_LabelUpperLimit.AutoSize = true;
            this.m_LabelUpperLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelUpperLimit.Location = new System.Drawing.Point(3, 27);
            this.m_LabelUpperLimit.Name = "m_LabelUpperLimit";
            this.m_LabelUpperLimit.Size = new System.Drawing.Size(114, 27);
            this.m_LabelUpperLimit.TabIndex = 0;
            this.m_LabelUpperLimit.Text = "Upper Limit";
            this.m_LabelUpperLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_LabelUpperLimit.MouseEnter += new System.EventHandler(this.LabelCurrent_MouseEnter);
            this.m_LabelUpperLimit.MouseLeave += new System.EventHandler(this.LabelCurrent_MouseLeave);
            // 
            // m_LabelLowerLimit
            // 
            this.m_LabelLowerLimit.AutoSize = true;
            this.m_LabelLowerLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelLowerLimit.Location = new System.Drawing.Point(3, 54);
            this.m_LabelLowerLimit.Name = "m_LabelLowerLimit";
            this.m_LabelLowerLimit.Size = new System.Drawing.Size(114, 27);
            this.m_LabelLowerLimit.TabIndex = 0;
            this.m_LabelLowerLimit.Text = "Lower Limit";
            this.m_LabelLowerLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_LabelLowerLimit.MouseEnter += new System.EventHandler(this.LabelCurrent_MouseEnter);
            this.m_LabelLowerLimit.MouseLeave += new System.EventHandler(this.LabelCurrent_MouseLeave);
            // 
            // m_LabelTime
            // 
            this.m_LabelTime.AutoSize = true;
            this.m_LabelTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTime.Location = new System.Drawing.Point(3, 81);
            this.m_LabelTime.Name = "m_LabelTime";
            this.m_LabelTime.Size = new System.Drawing.Size(114, 27);
            this.m_LabelTime.TabIndex = 0;
            this.m_LabelTime.Text = "Target Time Slice";
            this.m_LabelTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxHTrackBarUpper
            // 
            this.m_TextBoxHTrackBarUpper.AutoSize = true;
            this.m_TextBoxHTrackBarUpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHTrackBarUpper.Location = new System.Drawing.Point(143, 30);
            this.m_TextBoxHTrackBarUpper.Maximum = 400;
            this.m_TextBoxHTrackBarUpper.Minimum = 2;
            this.m_TextBoxHTrackBarUpper.Name = "m_TextBoxHTrackBarUpper";
            this.m_TextBoxHTrackBarUpper.Size = new System.Drawing.Size(274, 21);
            this.m_TextBoxHTrackBarUpper.TabIndex = 0;
            this.m_TextBoxHTrackBarUpper.TabStop = false;
            this.m_TextBoxHTrackBarUpper.Unit = "mA";
            this.m_TextBoxHTrackBarUpper.Value = 2;
            // 
            // m_TextBoxHTrackBarLower
            // 
            this.m_TextBoxHTrackBarLower.AutoSize = true;
            this.m_TextBoxHTrackBarLower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHTrackBarLower.Location = new System.Drawing.Point(143, 57);
            this.m_TextBoxHTrackBarLower.Maximum = 400;
            this.m_TextBoxHTrackBarLower.Minimum = 2;
            this.m_TextBoxHTrackBarLower.Name = "m_TextBoxHTrackBarLower";
            this.m_TextBoxHTrackBarLower.Size = new System.Drawing.Size(274, 21);
            this.m_TextBoxHTrackBarLower.TabIndex = 0;
            this.m_TextBoxHTrackBarLower.TabStop = false;
            this.m_TextBoxHTrackBarLower.Unit = "mA";
            this.m_TextBoxHTrackBarLower.Value = 2;
            // 
            // m_TextBoxHTrackBarTime
            // 
            this.m_TextBoxHTrackBarTime.AutoSize = true;
            this.m_TextBoxHTrackBarTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHTrackBarTime.Location = new System.Drawing.Point(143, 84);
            this.m_TextBoxHTrackBarTime.Maximum = 1000;
            this.m_TextBoxHTrackBarTime.Minimum = 50;
            this.m_TextBoxHTrackBarTime.Name = "m_TextBoxHTrackBarTime";
            this.m_TextBoxHTrackBarTime.Size = new System.Drawing.Size(274, 21);
            this.m_TextBoxHTrackBarTime.TabIndex = 0;
            this.m_TextBoxHTrackBarTime.TabStop = false;
            this.m_TextBoxHTrackBarTime.Unit = "ms";
            this.m_TextBoxHTrackBarTime.Value = 50;
            // 
            // m_ToggleButton
            // 
            this.m_ToggleButton.AutoCheck = true;
            this.m_ToggleButton.Checked = false;
            this.m_ToggleButton.Enabled = false;
            this.m_ToggleButton.Location = new System.Drawing.Point(143, 3);
            this.m_ToggleButton.Name = "m_ToggleButton";
            this.m_ToggleButton.Size = new System.Drawing.Size(274, 21);
            this.m_ToggleButton.TabIndex = 2;
            this.m_ToggleButton.Visible = false;
            // 
            // LoadControlRandom
            // 
            this.Controls.Add(this.m_TableLayoutPanel);
            this.Name = "LoadControlRandom";
            this.Size = new System.Drawing.Size(420, 180);
            this.m_TableLayoutPanel.ResumeLayout(false);
            this.m_TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        #region Public Properties

        public override String AlgoName
        {
            get
            {
                return "Random";
            }
        }

        public override String StatusText
        {
            get
            {
                // Lower is printed first and upper second, taken straight from the bars. If the
                // bars are swapped, the text shows them in reverse order.
                return MyString.Format("{0}mA -- {1}mA",
                                    LoadCurrentString(LoadCurrentLowerLimit_mA),
                                    LoadCurrentString(LoadCurrentUpperLimit_mA));
            }
        }

        /// <summary>
        /// Backing value for the LoadCurrentCoeff override; it starts at 10.
        /// </summary>
        private double m_LoadCurrent_Coeff = 10f;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override double LoadCurrentCoeff
        {
            get
            {
                return m_LoadCurrent_Coeff;
            }
            set
            {
                m_LoadCurrent_Coeff = value;
            }
        }

        /// <summary>
        /// "F1" is the .NET numeric format for one decimal place, returned through
        /// LoadCurrentFloating.
        /// </summary>
        private String m_LoadCurrent_Floating = "F1";
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override String LoadCurrentFloating
        {
            get
            {
                return m_LoadCurrent_Floating;
            }
            set
            {
                m_LoadCurrent_Floating = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int PreferredLabelWidth
        {
            get
            {
                // The getter reports the label column's preferred width, while the setter writes
                // the column style's width, so reading after a write may differ.
                return m_TableLayoutPanel.PreferredColumnWidth(0);
            }
            set
            {
                m_TableLayoutPanel.ColumnStyles[0].Width = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int PreferredRowHeight
        {
            get
            {
                // The lower bar's preferred height plus its vertical margin is reported as the
                // height for every row.
                return m_TextBoxHTrackBarLower.PreferredSize.Height + m_TextBoxHTrackBarLower.Margin.Vertical;
            }
            set
            {
                foreach (RowStyle rowStyle in m_TableLayoutPanel.RowStyles)
                {
                    // Only the absolute rows are resized; the final percent row keeps filling the
                    // remaining space.
                    if (rowStyle.SizeType == SizeType.Absolute)
                        rowStyle.Height = value;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool EnableChecked
        {
            get
            {
                return m_CheckBoxEnable.Checked;
            }
            set
            {
                m_CheckBoxEnable.Checked = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool ToggleButtonChecked
        {
            get
            {
                return m_ToggleButton.Checked;
            }
            set
            {
                m_ToggleButton.Checked = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ToggleButton SetToggleButton
        {
            get
            {
                return m_ToggleButton;
            }
            set
            {
                // Enabled, Visible and Checked are copied from the given button rather than
                // replacing the instance, so existing event wiring stays on m_ToggleButton.
                m_ToggleButton.Enabled = value.Enabled;
                m_ToggleButton.Visible = value.Visible;
                m_ToggleButton.Checked = value.Checked;

                // A text that is not meaningful leaves the current caption unchanged instead of
                // blanking it.
                if (value.TextOnChecked.IsMeaningful())
                    m_ToggleButton.TextOnChecked = value.TextOnChecked;
                if (value.TextOnUnchecked.IsMeaningful())
                    m_ToggleButton.TextOnUnchecked = value.TextOnUnchecked;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override double LoadCurrentLowerLimit_mA
        {
            get
            {
                // The value passes through the track-bar integer, so a written limit reads back
                // rounded to the bar's resolution.
                return TrackBarValueToLoadCurrent(m_TextBoxHTrackBarLower.Value);
            }
            set
            {
                m_TextBoxHTrackBarLower.Value = LoadCurrentToTrackBarValue(value);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override double LoadCurrentUpperLimit_mA
        {
            get
            {
                return TrackBarValueToLoadCurrent(m_TextBoxHTrackBarUpper.Value);
            }
            set
            {
                m_TextBoxHTrackBarUpper.Value = LoadCurrentToTrackBarValue(value);
            }
        }

        [Browsable(false)]
        public override double LoadCurrent_mA
        {
            get
            {
                // Holds the last NextTimeSlice result; reading it does not draw a new value.
                return m_LoadCurrent_mA;
            }
        }

        [Browsable(false)]
        public override int TimeSlice_ms
        {
            get
            {
                // Returned in ms, within the bar's designer range of 50 to 1000.
                return m_TextBoxHTrackBarTime.Value;
            }
        }

        #endregion // Public Properties
    }
}
