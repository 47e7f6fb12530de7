/*
 * A user control that shows and edits the SPI chip-select and clock settings of a connected module
 * through Setup.AppData.CmodComm. When the base class reports a connection, the module values are
 * loaded into the controls and the root panel is enabled; on disconnect the panel is disabled
 * again. Query reloads the values, and Set writes five settings to the module and then reads them
 * back. The clock mode list and the CPOL and CPHA toggles hold the same two bits, kept in step by
 * SetComboBoxCLKModeIndex and ParseComboBoxCLKModeIndex. The chip-select lists hold enum member
 * names, so values pass between controls and module as name strings.
 */
namespace TelneVo.Extensions.CMODAdvUI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using TelneVo.Library;

    /// <summary>
    /// The connect and disconnect hooks overridden below decide when the controls hold module data
    /// and can be used.
    /// </summary>
    internal class SPIConfigBox : ExtUserControlBase
    {
        /// <summary>
        /// InitializeComponent must run first, because it creates every control and wires the
        /// handlers that the later steps rely on.
        /// </summary>
        public SPIConfigBox()
            : base()
        {
            InitializeComponent();
            // Checked keeps its designer value here, so no CheckedChanged may fire; the text is
            // set directly.
            UpdateToggleButtonCSActiveText();
            // Selecting index 0 right after filling gives each list a selection before any module
            // value is loaded.
            m_ComboBoxCSShape.Items.AddRange(Enum.GetNames(typeof(Cmod.SPICSShape)));
            m_ComboBoxCSShape.SelectedIndex = 0;
            m_ComboBoxCSPinID.Items.AddRange(Enum.GetNames(typeof(Cmod.SPICSPinID)));
            m_ComboBoxCSPinID.SelectedIndex = 0;
            m_ComboBoxMode.SelectedIndex = 0;
            // This runs again explicitly so the toggles match index 0 even if setting it raised no
            // change event.
            ParseComboBoxCLKModeIndex();
            // The toggle texts are set directly for the same reason.
            UpdateToggleButtonCPOLText();
            UpdateToggleButtonCPHAText();
        }

        /// <summary>
        /// The getter reads only the label, because the setter keeps each label and its control in
        /// the same state.
        /// </summary>
        private bool CSPropertiesEnabled
        {
            get { return m_LabelCSActive.Enabled; }
            set
            {
                m_LabelCSActive.Enabled = m_ToggleButtonCSActive.Enabled = value;
                m_LabelCSShape.Enabled = m_ComboBoxCSShape.Enabled = value;
                m_LabelCSPinID.Enabled = m_ComboBoxCSPinID.Enabled = value;
            }
        }

        /// <summary>
        /// As with the chip-select group, the getter reads only the label, because the setter keeps
        /// each label and its control in the same state.
        /// </summary>
        private bool CLKPropertiesEnabled
        {
            get { return m_LabelMode.Enabled; }
            set
            {
                m_LabelMode.Enabled = m_ComboBoxMode.Enabled = value;
                m_LabelCPOL.Enabled = m_ToggleButtonCPOL.Enabled = value;
                m_LabelCPHA.Enabled = m_ToggleButtonCPHA.Enabled = value;
            }
        }

        /// <summary>
        /// The base handler runs first, then both groups are loaded from the module.
        /// </summary>
        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();

            UpdateCSProperties();
            UpdateCLKProperties();
            // The panel is enabled only after the module values have been loaded into it.
            m_TableLayoutPanelRoot.Enabled = true;
        }

        /// <summary>
        /// Disabling the root panel also disables its child panels, including the Query and Set
        /// buttons.
        /// </summary>
        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();

            m_TableLayoutPanelRoot.Enabled = false;
        }

        /// <summary>
        /// When no module is connected it returns at once, and the controls keep whatever they
        /// showed before.
        /// </summary>
        private void UpdateCSProperties()
        {
            if (!Setup.AppData.IsCmodConnected) { return; }
            CSPropertiesEnabled = true;

            // Changing Checked raises CheckedChanged, which refreshes the High or Low text.
            m_ToggleButtonCSActive.Checked = Setup.AppData.CmodComm.SPIConfigCSActiveHigh;
            // The items are enum names from Enum.GetNames, so the value is matched by its ToString
            // name.
            m_ComboBoxCSShape.SelectedItem = Setup.AppData.CmodComm.SPIConfigCSShape.ToString();
            m_ComboBoxCSPinID.SelectedItem = Setup.AppData.CmodComm.SPIConfigCSPinID.ToString();
        }

        /// <summary>
        /// Both toggles are set from the module first, and the mode list is then derived from them.
        /// </summary>
        private void UpdateCLKProperties()
        {
            if (!Setup.AppData.IsCmodConnected) { return; }
            CLKPropertiesEnabled = true;

            // Any non-zero value shows as checked.
            m_ToggleButtonCPOL.Checked = (Setup.AppData.CmodComm.SPIConfigCPOL != 0);
            m_ToggleButtonCPHA.Checked = (Setup.AppData.CmodComm.SPIConfigCPHA != 0);
            // This must come after both toggles are set, because the index is computed from their
            // Checked state.
            SetComboBoxCLKModeIndex();
        }

        private void SetComboBoxCLKModeIndex()
        {
            // Mode index is built as bit 1 from CPOL and bit 0 from CPHA. For example,
            // CPOL checked and CPHA unchecked gives 0x02 | 0x00 = 2, "Mode 2". Setting the index
            // raises SelectedIndexChanged, which parses the index back into the same toggle
            // states, so the two handlers do not loop.
            m_ComboBoxMode.SelectedIndex =
                (m_ToggleButtonCPOL.Checked ? 0x02 : 0x00) |
                (m_ToggleButtonCPHA.Checked ? 0x01 : 0x00);
        }

        /// <summary>
        /// For example, index 1 (binary 01) leaves CPOL unchecked and checks CPHA, and index 3
        /// (binary 11) checks both.
        /// </summary>
        private void ParseComboBoxCLKModeIndex()
        {
            m_ToggleButtonCPOL.Checked = ((m_ComboBoxMode.SelectedIndex & 0x02) != 0);
            // This must stay the exact inverse of SetComboBoxCLKModeIndex, or a mode chosen in the
            // list and the toggles will drift apart.
            m_ToggleButtonCPHA.Checked = ((m_ComboBoxMode.SelectedIndex & 0x01) != 0);
        }

        private void UpdateToggleButtonCSActiveText()
        {
            m_ToggleButtonCSActive.Text = (m_ToggleButtonCSActive.Checked) ? "High" : "Low";
        }

        private void UpdateToggleButtonCPOLText()
        {
            // The text shows the bit through the same ToInt conversion that Set uses to write
            // CPOL.
            m_ToggleButtonCPOL.Text = m_ToggleButtonCPOL.Checked.ToInt().ToString();
        }

        private void UpdateToggleButtonCPHAText()
        {
            m_ToggleButtonCPHA.Text = m_ToggleButtonCPHA.Checked.ToInt().ToString();
        }

        /// <summary>
        /// The CheckedChanged handlers only refresh text and never touch the mode list, so Parse
        /// can set the toggles without calling back into SetComboBoxCLKModeIndex.
        /// </summary>
        private void ToggleButtonCSActive_CheckedChanged(object sender, EventArgs e)
        {
            UpdateToggleButtonCSActiveText();
        }

        private void ComboBoxCLKMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ParseComboBoxCLKModeIndex();
        }

        private void ToggleButtonCPOL_CheckedChanged(object sender, EventArgs e)
        {
            UpdateToggleButtonCPOLText();
        }

        private void ToggleButtonCPOL_Click(object sender, EventArgs e)
        {
            // AutoCheck is off for this button, so the click handler flips the state itself and
            // then syncs the mode list.
            m_ToggleButtonCPOL.Checked = m_ToggleButtonCPOL.Checked.Toggle();
            SetComboBoxCLKModeIndex();
        }

        private void ToggleButtonCPHA_CheckedChanged(object sender, EventArgs e)
        {
            UpdateToggleButtonCPHAText();
        }

        /// <summary>
        /// This follows the CPOL click: the state is flipped by hand, then the mode list is
        /// recomputed so it shows the new bit 0.
        /// </summary>
        private void ToggleButtonCPHA_Click(object sender, EventArgs e)
        {
            m_ToggleButtonCPHA.Checked = m_ToggleButtonCPHA.Checked.Toggle();
            SetComboBoxCLKModeIndex();
        }

        /// <summary>
        /// When no module is connected, both update methods return early and nothing changes.
        /// </summary>
        private void ButtonQuery_Click(object sender, EventArgs e)
        {
            UpdateCSProperties();
            UpdateCLKProperties();
        }

        /// <summary>
        /// The wait cursor is set before the try block, so the finally block can always restore it.
        /// </summary>
        private void ButtonSet_Click(object sender, EventArgs e)
        {
            SetServerWaitCursor(true);
            try
            {
                ClearServerStatusMessage();
                // Throwing here lets the catch below report the disconnected state in the same
                // error dialog.
                if (!Setup.AppData.IsCmodConnected) { throw Library.Exceptions.CMODNotConnException; }

                // The writes run one after another, so if one throws, the earlier ones have
                // already reached the module, the later ones are skipped, and no readback happens.
                Setup.AppData.CmodComm.SPIConfigCSActiveHigh = m_ToggleButtonCSActive.Checked;
                // SelectedItem holds an enum name string, because the list was filled from
                // Enum.GetNames.
                Setup.AppData.CmodComm.SPIConfigCSShape = Library.EnumTool.Parse<Cmod.SPICSShape>(m_ComboBoxCSShape.SelectedItem);
                Setup.AppData.CmodComm.SPIConfigCSPinID = Library.EnumTool.Parse<Cmod.SPICSPinID>(m_ComboBoxCSPinID.SelectedItem);
                // Toggle states are written as integers, matching the non-zero test used when
                // reading them back.
                Setup.AppData.CmodComm.SPIConfigCPOL = m_ToggleButtonCPOL.Checked.ToInt();
                Setup.AppData.CmodComm.SPIConfigCPHA = m_ToggleButtonCPHA.Checked.ToInt();

                SetServerStatusMessage("SPI config written");
                // Values are read back after writing, so the panel shows what the module now
                // holds.
                UpdateCSProperties();
                UpdateCLKProperties();
            }
            catch (Exception ex)
            {
                // Exceptions from the connection check, any write or the readback all reach this
                // dialog, with the containing form as owner.
                Library.GUI.ErrMsgBox.Show(FindForm(), ex, "Set SPI Config", Resources.TelneVoFontType.CondensedBold);
            }
            finally
            {
                // The wait cursor is cleared here, even when the write fails.
                SetServerWaitCursor(false);
            }
        }

        /// <summary>
        /// The components container holds the three table layout panels that InitializeComponent
        /// passed to it, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Mode list items are added in order Mode 0 to Mode 3, so each index equals its mode
        /// number, which the bit math above depends on. The CPOL and CPHA toggles have AutoCheck
        /// off and flip in their Click handlers, while CS Active has AutoCheck on and flips by
        /// itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelLeft = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_LabelMode = new System.Windows.Forms.Label();
            this.m_ToggleButtonCPHA = new TelneVo.Library.GUI.ToggleButton();
            this.m_LabelCPOL = new System.Windows.Forms.Label();
            this.m_LabelCPHA = new System.Windows.Forms.Label();
            this.m_ToggleButtonCPOL = new TelneVo.Library.GUI.ToggleButton();
            this.m_LabelCSActive = new System.Windows.Forms.Label();
            this.m_LabelCSShape = new System.Windows.Forms.Label();
            this.m_ComboBoxMode = new TelneVo.Library.GUI.ComboBox();
            this.m_LabelCSPinID = new System.Windows.Forms.Label();
            this.m_ToggleButtonCSActive = new TelneVo.Library.GUI.ToggleButton();
            this.m_ComboBoxCSShape = new TelneVo.Library.GUI.ComboBox();
            this.m_ComboBoxCSPinID = new TelneVo.Library.GUI.ComboBox();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TableLayoutPanelRight = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonQuery = new MaximStyle.MaximButton();
            this.m_ButtonSet = new MaximStyle.MaximButton();
            this.m_TableLayoutPanelLeft.SuspendLayout();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelLeft
            // 
            this.m_TableLayoutPanelLeft.AutoSize = true;
            this.m_TableLayoutPanelLeft.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelLeft.ColumnCount = 4;
            this.m_TableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelLeft.Controls.Add(this.m_ToggleButtonCPHA, 3, 2);
            this.m_TableLayoutPanelLeft.Controls.Add(this.m_LabelCSActive, 0, 0);
            this.m_TableLayoutPanelLeft.Controls.Add(this.m_ToggleButtonCPOL, 3, 1);
            this.m_TableLayoutPanelLeft.Controls.Add(this.m_LabelCSShape, 0, 1);
            this.m_TableLayoutPanelLeft.Controls.Add(this.m_ComboBoxMode, 3, 0);
            this.m_TableLayoutPanelLeft.Controls.Add(this.m_LabelCPHA, 2, 2);
            this.m_TableLayoutPanelLeft.Controls.Add(this.m_LabelCPOL, 2, 1);
            this.m_TableLayoutPanelLeft.Controls.Add(this.m_LabelMode, 2, 0);
            this.m_TableLayoutPanelLeft.Controls.Add(this.m_LabelCSPinID, 0, 2);
            this.m_TableLayoutPanelLeft.Controls.Add(this.m_ToggleButtonCSActive, 1, 0);
            this.m_TableLayoutPanelLeft.Controls.Add(this.m_ComboBoxCSShape, 1, 1);
            this.m_TableLayoutPanelLeft.Controls.Add(this.m_ComboBoxCSPinID, 1, 2);
            this.m_TableLayoutPanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelLeft.Location = new System.Drawing.Point(3, 3);
            this.m_TableLayoutPanelLeft.Name = "m_TableLayoutPanelLeft";
            this.m_TableLayoutPanelLeft.RowCount = 4;
            this.m_TableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.m_TableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.m_TableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.m_TableLayoutPanelLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelLeft.Size = new System.Drawing.Size(419, 93);
            this.m_TableLayoutPanelLeft.TabIndex = 1;
            // 
            // m_LabelMode
            // 
            this.m_LabelMode.AutoSize = true;
            this.m_LabelMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelMode.Location = new System.Drawing.Point(185, 0);
            this.m_LabelMode.Name = "m_LabelMode";
            this.m_LabelMode.Size = new System.Drawing.Size(118, 29);
            this.m_LabelMode.TabIndex = 1;
            this.m_LabelMode.Text = "Mode";
            this.m_LabelMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ToggleButtonCPHA
            // 
            this.m_ToggleButtonCPHA.AutoCheck = false;
            this.m_ToggleButtonCPHA.AutoSize = true;
            this.m_ToggleButtonCPHA.Checked = false;
            this.m_ToggleButtonCPHA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ToggleButtonCPHA.Location = new System.Drawing.Point(309, 61);
            this.m_ToggleButtonCPHA.Name = "m_ToggleButtonCPHA";
            this.m_ToggleButtonCPHA.Size = new System.Drawing.Size(107, 23);
            this.m_ToggleButtonCPHA.TabIndex = 0;
            this.m_ToggleButtonCPHA.CheckedChanged += new System.EventHandler(this.ToggleButtonCPHA_CheckedChanged);
            this.m_ToggleButtonCPHA.Click += new System.EventHandler(this.ToggleButtonCPHA_Click);
            // 
            // m_LabelCPOL
            // 
            this.m_LabelCPOL.AutoSize = true;
            this.m_LabelCPOL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCPOL.Location = new System.Drawing.Point(185, 29);
            this.m_LabelCPOL.Name = "m_LabelCPOL";
            this.m_LabelCPOL.Size = new System.Drawing.Size(118, 29);
            this.m_LabelCPOL.TabIndex = 1;
            this.m_LabelCPOL.Text = "CLK Polarity (CPOL)";
            this.m_LabelCPOL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelCPHA
            // 
            this.m_LabelCPHA.AutoSize = true;
            this.m_LabelCPHA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCPHA.Location = new System.Drawing.Point(185, 58);
            this.m_LabelCPHA.Name = "m_LabelCPHA";
            this.m_LabelCPHA.Size = new System.Drawing.Size(118, 29);
            this.m_LabelCPHA.TabIndex = 1;
            this.m_LabelCPHA.Text = "CLK Phase (CPHA)";
            this.m_LabelCPHA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ToggleButtonCPOL
            // 
            this.m_ToggleButtonCPOL.AutoCheck = false;
            this.m_ToggleButtonCPOL.AutoSize = true;
            this.m_ToggleButtonCPOL.Checked = false;
            this.m_ToggleButtonCPOL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ToggleButtonCPOL.Location = new System.Drawing.Point(309, 32);
            this.m_ToggleButtonCPOL.Name = "m_ToggleButtonCPOL";
            this.m_ToggleButtonCPOL.Size = new System.Drawing.Size(107, 23);
            this.m_ToggleButtonCPOL.TabIndex = 0;
            this.m_ToggleButtonCPOL.CheckedChanged += new System.EventHandler(this.ToggleButtonCPOL_CheckedChanged);
            this.m_ToggleButtonCPOL.Click += new System.EventHandler(this.ToggleButtonCPOL_Click);
            // 
            // m_LabelCSActive
            // 
            this.m_LabelCSActive.AutoSize = true;
            this.m_LabelCSActive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCSActive.Location = new System.Drawing.Point(3, 0);
            this.m_LabelCSActive.Name = "m_LabelCSActive";
            this.m_LabelCSActive.Size = new System.Drawing.Size(63, 29);
            this.m_LabelCSActive.TabIndex = 0;
            this.m_LabelCSActive.Text = "CS Active";
            this.m_LabelCSActive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelCSShape
            // 
            this.m_LabelCSShape.AutoSize = true;
            this.m_LabelCSShape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCSShape.Location = new System.Drawing.Point(3, 29);
            this.m_LabelCSShape.Name = "m_LabelCSShape";
            this.m_LabelCSShape.Size = new System.Drawing.Size(63, 29);
            this.m_LabelCSShape.TabIndex = 1;
            this.m_LabelCSShape.Text = "CS Shape";
            this.m_LabelCSShape.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ComboBoxMode
            // 
            this.m_ComboBoxMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ComboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxMode.FormattingEnabled = true;
            this.m_ComboBoxMode.Items.AddRange(new object[] {
            "Mode 0",
            "Mode 1",
            "Mode 2",
            "Mode 3"});
            this.m_ComboBoxMode.Location = new System.Drawing.Point(309, 3);
            this.m_ComboBoxMode.Name = "m_ComboBoxMode";
            this.m_ComboBoxMode.ReadOnlyTextField = false;
            this.m_ComboBoxMode.Size = new System.Drawing.Size(107, 23);
            this.m_ComboBoxMode.TabIndex = 2;
            this.m_ComboBoxMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBoxMode.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBoxMode.SelectedIndexChanged += new System.EventHandler(this.ComboBoxCLKMode_SelectedIndexChanged);
            // 
            // m_LabelCSPinID
            // 
            this.m_LabelCSPinID.AutoSize = true;
            this.m_LabelCSPinID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCSPinID.Location = new System.Drawing.Point(3, 58);
            this.m_LabelCSPinID.Name = "m_LabelCSPinID";
            this.m_LabelCSPinID.Size = new System.Drawing.Size(63, 29);
            this.m_LabelCSPinID.TabIndex = 1;
            this.m_LabelCSPinID.Text = "CS Pin ID";
            this.m_LabelCSPinID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ToggleButtonCSActive
            // 
            this.m_ToggleButtonCSActive.AutoCheck = true;
            this.m_ToggleButtonCSActive.AutoSize = true;
            this.m_ToggleButtonCSActive.Checked = false;
            this.m_ToggleButtonCSActive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ToggleButtonCSActive.Location = new System.Drawing.Point(72, 3);
            this.m_ToggleButtonCSActive.Name = "m_ToggleButtonCSActive";
            this.m_ToggleButtonCSActive.Size = new System.Drawing.Size(107, 23);
            this.m_ToggleButtonCSActive.TabIndex = 2;
            this.m_ToggleButtonCSActive.CheckedChanged += new System.EventHandler(this.ToggleButtonCSActive_CheckedChanged);
            // 
            // m_ComboBoxCSShape
            // 
            this.m_ComboBoxCSShape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ComboBoxCSShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxCSShape.FormattingEnabled = true;
            this.m_ComboBoxCSShape.Location = new System.Drawing.Point(72, 32);
            this.m_ComboBoxCSShape.Name = "m_ComboBoxCSShape";
            this.m_ComboBoxCSShape.ReadOnlyTextField = false;
            this.m_ComboBoxCSShape.Size = new System.Drawing.Size(107, 23);
            this.m_ComboBoxCSShape.TabIndex = 3;
            this.m_ComboBoxCSShape.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBoxCSShape.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_ComboBoxCSPinID
            // 
            this.m_ComboBoxCSPinID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ComboBoxCSPinID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxCSPinID.FormattingEnabled = true;
            this.m_ComboBoxCSPinID.Location = new System.Drawing.Point(72, 61);
            this.m_ComboBoxCSPinID.Name = "m_ComboBoxCSPinID";
            this.m_ComboBoxCSPinID.ReadOnlyTextField = false;
            this.m_ComboBoxCSPinID.Size = new System.Drawing.Size(107, 23);
            this.m_ComboBoxCSPinID.TabIndex = 4;
            this.m_ComboBoxCSPinID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBoxCSPinID.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 2;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelLeft, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelRight, 1, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(521, 99);
            this.m_TableLayoutPanelRoot.TabIndex = 1;
            // 
            // m_TableLayoutPanelRight
            // 
            this.m_TableLayoutPanelRight.AutoSize = true;
            this.m_TableLayoutPanelRight.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRight.ColumnCount = 1;
            this.m_TableLayoutPanelRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRight.Controls.Add(this.m_ButtonQuery, 0, 0);
            this.m_TableLayoutPanelRight.Controls.Add(this.m_ButtonSet, 0, 1);
            this.m_TableLayoutPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRight.Location = new System.Drawing.Point(428, 3);
            this.m_TableLayoutPanelRight.Name = "m_TableLayoutPanelRight";
            this.m_TableLayoutPanelRight.RowCount = 3;
            this.m_TableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRight.Size = new System.Drawing.Size(90, 93);
            this.m_TableLayoutPanelRight.TabIndex = 3;
            // 
            // m_ButtonQuery
            // 
            this.m_ButtonQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonQuery.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonQuery.Name = "m_ButtonQuery";
            this.m_ButtonQuery.Size = new System.Drawing.Size(84, 23);
            this.m_ButtonQuery.TabIndex = 0;
            this.m_ButtonQuery.Text = "Query";
            this.m_ButtonQuery.UseVisualStyleBackColor = true;
            this.m_ButtonQuery.Click += new System.EventHandler(this.ButtonQuery_Click);
            // 
            // m_ButtonSet
            // 
            this.m_ButtonSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonSet.Location = new System.Drawing.Point(3, 32);
            this.m_ButtonSet.Name = "m_ButtonSet";
            this.m_ButtonSet.Size = new System.Drawing.Size(84, 23);
            this.m_ButtonSet.TabIndex = 1;
            this.m_ButtonSet.Text = "Set";
            this.m_ButtonSet.UseVisualStyleBackColor = true;
            this.m_ButtonSet.Click += new System.EventHandler(this.ButtonSet_Click);
            // 
            // SPIConfigBox
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "SPIConfigBox";
            this.Size = new System.Drawing.Size(521, 99);
            this.m_TableLayoutPanelLeft.ResumeLayout(false);
            this.m_TableLayoutPanelLeft.PerformLayout();
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelRight.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// This container is created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components;
        private TelneVo.Library.GUI.ToggleButton m_ToggleButtonCPHA;
        private TelneVo.Library.GUI.ToggleButton m_ToggleButtonCPOL;
        private Label m_LabelMode;
        private Label m_LabelCPOL;
        private Label m_LabelCPHA;
        /// <summary>
        /// The selected index of this list encodes CPOL in bit 1 and CPHA in bit 0.
        /// </summary>
        private TelneVo.Library.GUI.ComboBox m_ComboBoxMode;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelLeft;
        private Label m_LabelCSActive;
        private Label m_LabelCSShape;
        private Label m_LabelCSPinID;
        /// <summary>
        /// This toggle has no Click handler; a click flips it directly, and its CheckedChanged
        /// handler updates the text.
        /// </summary>
        private TelneVo.Library.GUI.ToggleButton m_ToggleButtonCSActive;
        private TelneVo.Library.GUI.ComboBox m_ComboBoxCSShape;
        private TelneVo.Library.GUI.ComboBox m_ComboBoxCSPinID;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRight;
        private MaximStyle.MaximButton m_ButtonQuery;
        private MaximStyle.MaximButton m_ButtonSet;
    }
}
