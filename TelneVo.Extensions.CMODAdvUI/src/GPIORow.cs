/*
 * Shows one GPIO pin as a single table row and lets the user read it or drive it through the CMOD
 * connection. The public constructor takes a PinInfo, builds the child controls, then calls
 * UpdatePinStatus, which copies the pin's name, alias and state into the labels, text box and LED.
 * The In, Out High and Out Low buttons pass the pin and the CmodComm object to PinInfo.Read or
 * PinInfo.Write with refreshUI set to true. The direction toggle only flips its own checked state.
 * Whenever IsCmodConnected is false, the row shows N/A whatever state PinInfo holds.
 */
using static TelneVo.Cmod.CmodComm;
using TelneVo.Library;
using TelneVo.Library.GUI;
using MaximStyle;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelneVo.Extensions.CMODAdvUI
{
    /// <summary>
    /// Row control for a single pin; it keeps the PinInfo it was built from and reads it again on
    /// each UpdatePinStatus call.
    /// </summary>
    internal class GPIORow : ExtUserControlBase
    {
        /// <summary>
        /// Private, so a row can only be built from a pin; the public constructor chains here so
        /// the child controls exist before UpdatePinStatus writes to them.
        /// </summary>
        private GPIORow ()
        {
            InitializeComponent();
        }

        public GPIORow (PinInfo pinInfo) : this()
        {
            PinInfo = pinInfo;
            // Must follow the PinInfo assignment, because UpdatePinStatus reads PinInfo for each
            // field it fills.
            UpdatePinStatus();
        }

        /// <summary>
        /// Assigned once by the constructor; the private setter stops other classes from swapping
        /// the pin behind the values shown.
        /// </summary>
        public PinInfo PinInfo { get; private set;  }


        /// <summary>
        /// Refreshes each visible field from PinInfo and the connection state, overwriting the
        /// design-time $NAME and $STATE text; it can be called again after PinInfo changes.
        /// </summary>
        public void UpdatePinStatus ()
        {
            this.m_LabelName.Text = PinInfo.Name;
            this.m_TextBoxAlias.Text = PinInfo.Alias;
            // Each refresh sets the direction toggle to checked, which its TextOnChecked shows as
            // Output, whatever the user last clicked.
            this.IsDirOutput = true;

            // The connection check comes first, so a disconnected CMOD shows N/A even when
            // PinInfo.State is High or Low.
            if (!IsCmodConnected) {
                this.m_LEDBoxState.LEDState = LEDState.NA;
                this.m_LabelState.Text = "N/A";
            } else if (PinInfo.State == PinState.High) {
                this.m_LEDBoxState.LEDState = LEDState.Green3;
                this.m_LabelState.Text = "High";
            } else if (PinInfo.State == PinState.Low) {
                this.m_LEDBoxState.LEDState = LEDState.Red1;
                this.m_LabelState.Text = "Low";
            } else {
                // Any state other than High or Low falls through to a yellow LED and the text
                // NotSet.
                this.m_LEDBoxState.LEDState = LEDState.Yellow2;
                this.m_LabelState.Text = "NotSet";
            }
        }

        /// <summary>
        /// Thin wrapper over the toggle's Checked flag, where true shows Output and false shows
        /// Input according to the toggle's texts.
        /// </summary>
        private bool IsDirOutput 
        {
            get => m_ToggleButtonDir.Checked; 
            set => m_ToggleButtonDir.Checked = value;
        }
        #region Event Handlers

        /// <summary>
        /// The toggle is created with AutoCheck false, so this handler is what changes its checked
        /// state on a click, using the value Toggle returns for the current flag.
        /// </summary>
        private void ToggleButtonDir_Click (object sender, EventArgs e)
        {
            IsDirOutput = IsDirOutput.Toggle();
        }

        /// <summary>
        /// Reads the pin through CmodComm with refreshUI true; nothing here catches exceptions from
        /// the call, unlike the Set handler in SPICLKFreqBox.
        /// </summary>
        private void ButtonRead_Click (object sender, EventArgs e)
        {
            PinInfo.Read(CmodComm, refreshUI: true);
        }

        /// <summary>
        /// Drives the pin high through CmodComm, again with refreshUI true.
        /// </summary>
        private void ButtonWriteHigh_Click (object sender, EventArgs e)
        {
            PinInfo.Write(CmodComm, PinState.High, refreshUI: true);
        }

        /// <summary>
        /// Same as the high write but with PinState.Low.
        /// </summary>
        private void ButtonWriteLow_Click (object sender, EventArgs e)
        {
            PinInfo.Write(CmodComm, PinState.Low, refreshUI: true);
        }

        #endregion // Event Handlers

        #region Dispose Override
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            // The container holds the components registered with it, such as the root table panel,
            // and is disposed only on the managed path.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Window Control Init
        /// <summary> 
        /// Creates and lays out the child controls of the row.
        /// </summary>
        private void InitializeComponent ()
        {
            // The container is created first because the root TableLayoutPanel takes it in its
            // constructor.
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_LabelName = new System.Windows.Forms.Label();
            this.m_TextBoxAlias = new System.Windows.Forms.TextBox();
            this.m_LEDBoxState = new TelneVo.Library.GUI.LEDBox();
            this.m_LabelState = new System.Windows.Forms.Label();
            this.m_ButtonRead = new MaximStyle.MaximButton();
            this.m_ButtonWriteHigh = new MaximStyle.MaximButton();
            this.m_ButtonWriteLow = new MaximStyle.MaximButton();
            this.m_ToggleButtonDir = new TelneVo.Library.GUI.ToggleButton();
            // Layout is suspended while the eight columns and their controls are set up, then
            // resumed at the end so the table lays out once.
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            // Column 0 holds the name and column 1 the alias, each at 50 percent of the leftover
            // width; column 2 holds the toggle at 90, column 3 sizes to the LED, column 4 holds
            // the state text at 55, and columns 5 to 7 hold the buttons at 80 each. In the 873
            // pixel row the fixed columns take 90+55+3*80 = 385 and the LED column 16+6 = 22,
            // leaving 466, or 233 per column; minus 3 pixels of margin on each side, that gives
            // the name label's width of 227 and the alias box's left edge at 236.
            this.m_TableLayoutPanelRoot.ColumnCount = 8;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelName, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TextBoxAlias, 1, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LEDBoxState, 3, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_LabelState, 4, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonRead, 5, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonWriteHigh, 6, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonWriteLow, 7, 0);
            // The toggle is added last, but it is placed by column index, so it still sits between
            // the alias box and the LED.
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ToggleButtonDir, 2, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(873, 27);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_LabelName
            // 
            this.m_LabelName.AutoSize = true;
            this.m_LabelName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelName.Location = new System.Drawing.Point(3, 0);
            this.m_LabelName.Name = "m_LabelName";
            this.m_LabelName.Size = new System.Drawing.Size(227, 27);
            this.m_LabelName.TabIndex = 0;
            this.m_LabelName.Text = "$NAME";
            this.m_LabelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxAlias
            // 
            this.m_TextBoxAlias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxAlias.Location = new System.Drawing.Point(236, 3);
            this.m_TextBoxAlias.Name = "m_TextBoxAlias";
            // ReadOnly keeps the alias for display only; nothing in this class copies the text box
            // back into PinInfo.
            this.m_TextBoxAlias.ReadOnly = true;
            this.m_TextBoxAlias.Size = new System.Drawing.Size(227, 21);
            this.m_TextBoxAlias.TabIndex = 1;
            // 
            // m_LEDBoxState
            // 
            this.m_LEDBoxState.AutoSize = true;
            this.m_LEDBoxState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LEDBoxState.Location = new System.Drawing.Point(559, 3);
            this.m_LEDBoxState.Name = "m_LEDBoxState";
            this.m_LEDBoxState.Size = new System.Drawing.Size(16, 21);
            this.m_LEDBoxState.TabIndex = 3;
            this.m_LEDBoxState.Text = "ledBox1";
            // 
            // m_LabelState
            // 
            this.m_LabelState.AutoSize = true;
            this.m_LabelState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelState.Location = new System.Drawing.Point(581, 0);
            this.m_LabelState.Name = "m_LabelState";
            this.m_LabelState.Size = new System.Drawing.Size(49, 27);
            this.m_LabelState.TabIndex = 0;
            this.m_LabelState.Text = "$STATE";
            this.m_LabelState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ButtonRead
            // 
            this.m_ButtonRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonRead.Location = new System.Drawing.Point(636, 3);
            this.m_ButtonRead.Name = "m_ButtonRead";
            this.m_ButtonRead.Size = new System.Drawing.Size(74, 21);
            this.m_ButtonRead.TabIndex = 4;
            this.m_ButtonRead.Text = "In";
            this.m_ButtonRead.UseVisualStyleBackColor = true;
            this.m_ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
            // 
            // m_ButtonWriteHigh
            // 
            this.m_ButtonWriteHigh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonWriteHigh.Location = new System.Drawing.Point(716, 3);
            this.m_ButtonWriteHigh.Name = "m_ButtonWriteHigh";
            this.m_ButtonWriteHigh.Size = new System.Drawing.Size(74, 21);
            this.m_ButtonWriteHigh.TabIndex = 4;
            this.m_ButtonWriteHigh.Text = "Out High";
            this.m_ButtonWriteHigh.UseVisualStyleBackColor = true;
            this.m_ButtonWriteHigh.Click += new System.EventHandler(this.ButtonWriteHigh_Click);
            // 
            // m_ButtonWriteLow
            // 
            this.m_ButtonWriteLow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonWriteLow.Location = new System.Drawing.Point(796, 3);
            this.m_ButtonWriteLow.Name = "m_ButtonWriteLow";
            this.m_ButtonWriteLow.Size = new System.Drawing.Size(74, 21);
            this.m_ButtonWriteLow.TabIndex = 4;
            this.m_ButtonWriteLow.Text = "Out Low";
            this.m_ButtonWriteLow.UseVisualStyleBackColor = true;
            this.m_ButtonWriteLow.Click += new System.EventHandler(this.ButtonWriteLow_Click);
            // 
            // m_ToggleButtonDir
            // 
            this.m_ToggleButtonDir.AutoCheck = false;
            this.m_ToggleButtonDir.AutoSize = true;
            this.m_ToggleButtonDir.Checked = false;
            this.m_ToggleButtonDir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ToggleButtonDir.Location = new System.Drawing.Point(469, 3);
            this.m_ToggleButtonDir.Name = "m_ToggleButtonDir";
            this.m_ToggleButtonDir.Size = new System.Drawing.Size(84, 21);
            this.m_ToggleButtonDir.TabIndex = 5;
            this.m_ToggleButtonDir.Text = "Input";
            this.m_ToggleButtonDir.TextOnChecked = "Output";
            this.m_ToggleButtonDir.TextOnUnchecked = "Input";
            this.m_ToggleButtonDir.Click += new System.EventHandler(this.ToggleButtonDir_Click);
            // 
            // GPIORow
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "GPIORow";
            this.Size = new System.Drawing.Size(873, 27);
            // Each ResumeLayout(false) followed by PerformLayout applies the batched layout once,
            // first for the inner panel and then for the row.
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion // Window Control Init 

        private IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private Label m_LabelName;
        private TextBox m_TextBoxAlias;
        private Label m_LabelState;
        private MaximButton m_ButtonRead;
        private MaximButton m_ButtonWriteHigh;
        private MaximButton m_ButtonWriteLow;
        private LEDBox m_LEDBoxState;
        private ToggleButton m_ToggleButtonDir;
    }
}
