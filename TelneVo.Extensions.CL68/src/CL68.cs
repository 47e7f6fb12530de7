/*
 * Drives a single-wire interface on one GPIO pin through CmodComm. A toggle sets the wire up with
 * SWireInit when High and takes it down with SWireShutdown when Low, and the Write button sends
 * SWireReset followed by a pulse train whose count encodes the current chosen on a track bar. Pin
 * name, edge polarity, timings and the current range all come from the CONFIG section, which
 * Initialize copies into m_ConfigData. Initialize must therefore run before the track bar or any
 * SWire call is used. Connect and disconnect force the toggle to Low and rerun its handler, and
 * pin reports from the board move the toggle to follow the pin.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using GroupBox = TelneVo.Library.GUI.GroupBox;
using TableLayoutPanel = TelneVo.Library.GUI.TableLayoutPanel;

namespace TelneVo.Extensions.CL68
{
    public partial class CL68 : ExtClientExtUIDataBased
    {
        /// <summary>
        /// The SWI_* properties read it through ValueTo* helpers with a second argument. The CC_*
        /// properties index it directly and call ToString, with no such argument.
        /// </summary>
        private PublicStringIndexedDictionaryType<object> m_ConfigData = new PublicStringIndexedDictionaryType<object>();

        /// <summary>
        /// These are read from the configuration on every access, not cached.
        /// </summary>
        private bool SWI_NegativeEdge { get { return m_ConfigData.ValueToBool("SWI_NEGEDGE", true); } }
        /// <summary>
        /// Durations in microseconds, each passed to one call: INIT to SWireInit, RESET to
        /// SWireReset, LO and HI to SWirePulse, and SHDN to SWireShutdown.
        /// </summary>
        private double SWI_T_INIT_usec { get { return m_ConfigData.ValueToDouble("SWI_T_INIT", 200.0); } }
        private double SWI_T_RESET_usec { get { return m_ConfigData.ValueToDouble("SWI_T_RESET", 100.0); } }
        private double SWI_T_LO_usec { get { return m_ConfigData.ValueToDouble("SWI_T_LO", 10.0); } }
        private double SWI_T_HI_usec { get { return m_ConfigData.ValueToDouble("SWI_T_HI", 10.0); } }
        private double SWI_T_SHDN_usec { get { return m_ConfigData.ValueToDouble("SWI_T_SHDN", 50.0); } }
        /// <summary>
        /// The same name both resolves the pin for every SWire call and filters the board's status
        /// reports in onCmodCommGPIOStatusChanged.
        /// </summary>
        private string SWI_GPIO { get { return m_ConfigData.ValueToString("SWI_GPIO", null); } }
        /// <summary>
        /// STEP, MAX and MIN in mA define the track bar range and the pulse count. Every conversion
        /// divides by the step, so the step must be nonzero.
        /// </summary>
        private int CurrentStep_mA { get { return m_ConfigData["CC_STEP"].ToString().ConvertSigned(); } }
        private int MaxCurrent_mA { get { return m_ConfigData["CC_MAX"].ToString().ConvertSigned(); } }
        private int MinCurrent_mA { get { return m_ConfigData["CC_MIN"].ToString().ConvertSigned(); } }

        /// <summary>
        /// Resolved on each access, so every SWire call looks the pin up afresh from SWI_GPIO.
        /// </summary>
        private Cmod.CmodComm.PinInfo SWIPinInfo { get { return CmodComm.GPIOGetInfo(SWI_GPIO); } }

        /// <summary>
        /// Suspended only inside HandleCmodCommConnected, and read through IsSuspended by
        /// onCmodCommGPIOStatusChanged.
        /// </summary>
        private Tap m_GPIOStatusChangedEventSuspendResumeControl = new Tap();

        public CL68()
        {
            this.InitializeComponent();
        }

        public override void Initialize()
        {
            base.Initialize();

            // Cleared first so keys dropped from the configuration do not survive a re-initialize.
            m_ConfigData.Clear();
            // Must come before the track bar is sized below, because Maximum reads CC_* from this
            // dictionary.
            m_ConfigData.SetValues(ExtUIData["CONFIG"].Named().NameValueDictionary());

            // Number of track-bar positions, with position 0 meaning MinCurrent_mA. Integer
            // division drops a partial last step, so min 20, max 105 and step 10 give 8 positions
            // (20 to 100 mA). A step of zero throws here.
            m_TextBoxHTrackBarSWICC.Maximum = (MaxCurrent_mA - MinCurrent_mA) / CurrentStep_mA;
            m_TextBoxHTrackBarSWICC.Minimum = 0;
            // These two callbacks convert between a track-bar position and the text the control
            // shows, so the text and the slider stay in step.
            m_TextBoxHTrackBarSWICC.ValueToTextCallback = TextBoxHTrackBarSWICC_ValueToTextCallback;
            m_TextBoxHTrackBarSWICC.TextToValueCallback = TextBoxHTrackBarSWICC_TextToValueCallback;
            // Unsubscribed again in Deinitialize.
            CmodComm.GPIOStatusChanged += onCmodCommGPIOStatusChanged;
        }

        public override void Deinitialize()
        {
            base.Deinitialize();
            CmodComm.GPIOStatusChanged -= onCmodCommGPIOStatusChanged;
        }

        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();

            // While this flag is held, onCmodCommGPIOStatusChanged ignores pin reports, so the
            // shutdown sent below does not flip the toggle.
            using (m_GPIOStatusChangedEventSuspendResumeControl.GetOneTimeFlag())
            {
                // Checked is set under the lock so CheckedChanged does not fire. The handler is
                // called explicitly below, so it runs even when Checked was already false.
                using (m_ToggleButtonSWIGPIO.CheckedChangedEventLock)
                {
                    m_ToggleButtonSWIGPIO.Checked = false;
                }
                // The GPIO panel is enabled before the handler runs. With Checked false, the
                // handler disables the current panel, zeroes the track bar and sends SWireShutdown
                // if IsCmodConnected is true by then.
                m_TableLayoutPanelGPIO.Enabled = true;
                handleToggleButtonSWIGPIOCheckedChanged();
            }
        }

        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();

            // Same pattern as on connect: the panel is reset even if Checked was already false.
            using (m_ToggleButtonSWIGPIO.CheckedChangedEventLock)
            {
                m_ToggleButtonSWIGPIO.Checked = false;
            }
            m_TableLayoutPanelGPIO.Enabled = false;
            // The handler disables the current panel and sets the track bar to position 0.
            // Shutdown is sent only if IsCmodConnected still reports true at this point.
            handleToggleButtonSWIGPIOCheckedChanged();
        }

        private void onCmodCommGPIOStatusChanged(object sender, Cmod.CmodCommGPIOStatusChangedEventArgs e)
        {
            // Reports that arrive while the connect flag is held are dropped here, not deferred.
            if (m_GPIOStatusChangedEventSuspendResumeControl.IsSuspended == true) return;

            // Only reports for the configured pin count. A High state checks the toggle, and any
            // other state unchecks it.
            if (e.PinInfo.MatchName(SWI_GPIO))
            {
                // This is not under CheckedChangedEventLock, so a pin change reported by the board
                // also runs the toggle handler.
                m_ToggleButtonSWIGPIO.Checked = e.PinInfo.State == Cmod.CmodComm.PinState.High;
            }
        }

        #region Function

        /// <summary>
        /// One path serves user clicks, board reports and connect or disconnect. On both branches
        /// the track bar returns to position 0, which is MinCurrent_mA.
        /// </summary>
        private void handleToggleButtonSWIGPIOCheckedChanged()
        {
            // Init is sent before the current panel is enabled. On the way out the panel is
            // disabled before shutdown, so Write is not available while the wire is shut down.
            if (m_ToggleButtonSWIGPIO.Checked == true)
            {
                if (IsCmodConnected == true)
                {
                    CmodComm.SWireInit(SWIPinInfo, SWI_T_INIT_usec, SWI_NegativeEdge);
                }
                m_TextBoxHTrackBarSWICC.Value = 0;
                m_TableLayoutPanelSWI.Enabled = true;
            }
            else
            {
                m_TableLayoutPanelSWI.Enabled = false;
                m_TextBoxHTrackBarSWICC.Value = 0;
                if (IsCmodConnected == true)
                {
                    CmodComm.SWireShutdown(SWIPinInfo, SWI_T_SHDN_usec, SWI_NegativeEdge);
                }
            }
        }

        /// <summary>
        /// Negative positions clamp to 0, and the mA value clamps to MaxCurrent_mA. With min 20,
        /// max 105 and step 10, position 8 gives 100 mA and the text "10 = 100". The shown count is
        /// mA / step, so when the minimum is not a multiple of the step it is floored: min 25 and
        /// step 10 at position 0 show "2 = 25".
        /// </summary>
        private string TextBoxHTrackBarSWICC_ValueToTextCallback(TextBoxHTrackBar caller, int value)
        {
            // Converts a position to mA, then shows it as an absolute step count. With min 20 and
            // step 10, position 3 gives 50 mA and the text "5 = 50".
            var mA = (value.LimitMin(0) * CurrentStep_mA + MinCurrent_mA).LimitMax(MaxCurrent_mA);
            value = mA / CurrentStep_mA;
            return MyString.Format("{0} = {1}", value, mA);
        }

        /// <summary>
        /// Returns a track-bar position. The mA and step-count forms clamp to the configured range
        /// before converting, so out-of-range entries land on an end position.
        /// </summary>
        private int TextBoxHTrackBarSWICC_TextToValueCallback(TextBoxHTrackBar caller, string text)
        {
            text = text.Trim();
            var value = 0;
            // Text starting with "=" is taken as mA. With min 20 and step 10, "=55" rounds down to
            // position 3.
            if (text.StartsWith("=") == true)
            {
                value = text.Substring(1).TrimStart().ConvertSigned();
                value = value.Limit(MinCurrent_mA, MaxCurrent_mA);
                value = (value - MinCurrent_mA) / CurrentStep_mA;
            }
            else
            {
                // Otherwise the number before "=" is an absolute step count, matching what the
                // value-to-text callback writes, so "5 = 50" maps back to position 3.
                if (text.Contains("=") == true)
                {
                    text = text.Substring(0, text.IndexOf("=")).TrimEnd();
                }
                // With min 20, max 105 and step 10, the step counts run from 2 to 10. So "7"
                // clamps to 7 and then becomes position 5.
                var minValue = MinCurrent_mA / CurrentStep_mA;
                var maxValue = MaxCurrent_mA / CurrentStep_mA;
                value = text.ConvertSigned();
                value = value.Limit(minValue, maxValue);
                value -= minValue;
            }
            return value;
        }

	#endregion

	#region Event Handler

        /// <summary>
        /// The Write button sits in m_TableLayoutPanelSWI, which the toggle handler enables and
        /// disables. The reset goes out before the pulse train, using the same pin and edge
        /// setting.
        /// </summary>
        private void ButtonSWICC_Click(object sender, EventArgs e)
        {
            CmodComm.SWireReset(SWIPinInfo, SWI_T_RESET_usec, SWI_NegativeEdge);
            // Adds back the steps below the minimum, so the pulse count is the absolute step
            // count: 5 for 50 mA at step 10. Counts above 255 wrap in the byte cast.
            var cc_bits = (byte)(m_TextBoxHTrackBarSWICC.Value + MinCurrent_mA/CurrentStep_mA);
            CmodComm.SWirePulse(SWIPinInfo, cc_bits, SWI_T_LO_usec, SWI_T_HI_usec, SWI_NegativeEdge);
        }

        /// <summary>
        /// Wired in InitializeComponent. It shares the handler with the programmatic calls made on
        /// connect and disconnect.
        /// </summary>
        private void ToggleButtonSWIGPIO_CheckedChanged(object sender, EventArgs e)
        {
            handleToggleButtonSWIGPIOCheckedChanged();
        }

	#endregion
    }

    partial class CL68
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
            // Only the table layout panels were created with this container. Other child controls
            // are disposed through the Controls collection by base.Dispose.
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
            this.m_TableLayoutPanelRoot = new TableLayoutPanel(this.components);
            this.m_GroupBoxSWI = new GroupBox();
            this.m_TableLayoutPanelSWI = new TableLayoutPanel(this.components);
            this.m_ButtonSWICC = new MaximStyle.MaximButton();
            this.m_LabelSWICC = new System.Windows.Forms.Label();
            this.m_TextBoxHTrackBarSWICC = new TextBoxHTrackBarRW();
            this.m_TableLayoutPanel = new TableLayoutPanel(this.components);
            this.m_GroupBoxGPIO = new GroupBox();
            this.m_TableLayoutPanelGPIO = new TableLayoutPanel(this.components);
            this.m_LabelSWIGPIO = new System.Windows.Forms.Label();
            this.m_ToggleButtonSWIGPIO = new ToggleButton();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_GroupBoxSWI.SuspendLayout();
            this.m_TableLayoutPanelSWI.SuspendLayout();
            this.m_TextBoxHTrackBarSWICC.SuspendLayout();
            this.m_GroupBoxGPIO.SuspendLayout();
            this.m_TableLayoutPanelGPIO.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxSWI, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxGPIO, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(3, 3);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 3;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(634, 474);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_GroupBoxSWI
            // 
            this.m_GroupBoxSWI.AutoSize = true;
            this.m_GroupBoxSWI.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxSWI.Controls.Add(this.m_TableLayoutPanelSWI);
            this.m_GroupBoxSWI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxSWI.Location = new System.Drawing.Point(3, 58);
            this.m_GroupBoxSWI.Name = "m_GroupBoxSWI";
            this.m_GroupBoxSWI.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxSWI.Size = new System.Drawing.Size(628, 58);
            this.m_GroupBoxSWI.TabIndex = 0;
            this.m_GroupBoxSWI.TabStop = false;
            this.m_GroupBoxSWI.Text = "1-Wire (Activated when SWI GPIO = High)";
            // 
            // m_TableLayoutPanelSWI
            // 
            this.m_TableLayoutPanelSWI.AutoSize = true;
            this.m_TableLayoutPanelSWI.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelSWI.ColumnCount = 3;
            this.m_TableLayoutPanelSWI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.m_TableLayoutPanelSWI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelSWI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.m_TableLayoutPanelSWI.Controls.Add(this.m_ButtonSWICC, 2, 0);
            this.m_TableLayoutPanelSWI.Controls.Add(this.m_LabelSWICC, 0, 0);
            this.m_TableLayoutPanelSWI.Controls.Add(this.m_TextBoxHTrackBarSWICC, 1, 0);
            this.m_TableLayoutPanelSWI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelSWI.Location = new System.Drawing.Point(3, 23);
            this.m_TableLayoutPanelSWI.Name = "m_TableLayoutPanelSWI";
            this.m_TableLayoutPanelSWI.RowCount = 2;
            this.m_TableLayoutPanelSWI.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.m_TableLayoutPanelSWI.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelSWI.Size = new System.Drawing.Size(622, 32);
            this.m_TableLayoutPanelSWI.TabIndex = 1;
            // 
            // m_ButtonSWICC
            // 
            this.m_ButtonSWICC.AutoSize = true;
            this.m_ButtonSWICC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonSWICC.Location = new System.Drawing.Point(549, 3);
            this.m_ButtonSWICC.Name = "m_ButtonSWICC";
            this.m_ButtonSWICC.Size = new System.Drawing.Size(70, 26);
            this.m_ButtonSWICC.TabIndex = 0;
            this.m_ButtonSWICC.Text = "Write";
            this.m_ButtonSWICC.UseVisualStyleBackColor = true;
            this.m_ButtonSWICC.Click += new System.EventHandler(this.ButtonSWICC_Click);
            // 
            // m_LabelSWICC
            // 
            this.m_LabelSWICC.AutoSize = true;
            this.m_LabelSWICC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelSWICC.Location = new System.Drawing.Point(3, 0);
            this.m_LabelSWICC.Name = "m_LabelSWICC";
            this.m_LabelSWICC.Size = new System.Drawing.Size(118, 32);
            this.m_LabelSWICC.TabIndex = 1;
            this.m_LabelSWICC.Text = "Target Slave Current";
            this.m_LabelSWICC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxHTrackBarSWICC
            // 
            this.m_TextBoxHTrackBarSWICC.AutoSize = true;
            this.m_TextBoxHTrackBarSWICC.Controls.Add(this.m_TableLayoutPanel);
            this.m_TextBoxHTrackBarSWICC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxHTrackBarSWICC.Location = new System.Drawing.Point(127, 3);
            this.m_TextBoxHTrackBarSWICC.Maximum = 10;
            this.m_TextBoxHTrackBarSWICC.Minimum = 0;
            this.m_TextBoxHTrackBarSWICC.Name = "m_TextBoxHTrackBarSWICC";
            this.m_TextBoxHTrackBarSWICC.Size = new System.Drawing.Size(416, 26);
            this.m_TextBoxHTrackBarSWICC.TabIndex = 2;
            this.m_TextBoxHTrackBarSWICC.Unit = "mA";
            this.m_TextBoxHTrackBarSWICC.Value = 0;
            // 
            // m_TableLayoutPanel
            // 
            this.m_TableLayoutPanel.AutoSize = true;
            this.m_TableLayoutPanel.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanel.ColumnCount = 3;
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
            this.m_TableLayoutPanel.RowCount = 1;
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.Size = new System.Drawing.Size(416, 26);
            this.m_TableLayoutPanel.TabIndex = 1;
            // 
            // m_GroupBoxGPIO
            // 
            this.m_GroupBoxGPIO.AutoSize = true;
            this.m_GroupBoxGPIO.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxGPIO.Controls.Add(this.m_TableLayoutPanelGPIO);
            this.m_GroupBoxGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxGPIO.Location = new System.Drawing.Point(3, 3);
            this.m_GroupBoxGPIO.Name = "m_GroupBoxGPIO";
            this.m_GroupBoxGPIO.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxGPIO.Size = new System.Drawing.Size(628, 49);
            this.m_GroupBoxGPIO.TabIndex = 1;
            this.m_GroupBoxGPIO.TabStop = false;
            this.m_GroupBoxGPIO.Text = "GPIO";
            // 
            // m_TableLayoutPanelGPIO
            // 
            this.m_TableLayoutPanelGPIO.AutoSize = true;
            this.m_TableLayoutPanelGPIO.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelGPIO.ColumnCount = 2;
            this.m_TableLayoutPanelGPIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.m_TableLayoutPanelGPIO.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelGPIO.Controls.Add(this.m_LabelSWIGPIO, 0, 0);
            this.m_TableLayoutPanelGPIO.Controls.Add(this.m_ToggleButtonSWIGPIO, 1, 0);
            this.m_TableLayoutPanelGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelGPIO.Location = new System.Drawing.Point(3, 23);
            this.m_TableLayoutPanelGPIO.Name = "m_TableLayoutPanelGPIO";
            this.m_TableLayoutPanelGPIO.RowCount = 1;
            this.m_TableLayoutPanelGPIO.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelGPIO.Size = new System.Drawing.Size(622, 23);
            this.m_TableLayoutPanelGPIO.TabIndex = 0;
            // 
            // m_LabelSWIGPIO
            // 
            this.m_LabelSWIGPIO.AutoSize = true;
            this.m_LabelSWIGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelSWIGPIO.Location = new System.Drawing.Point(3, 0);
            this.m_LabelSWIGPIO.Name = "m_LabelSWIGPIO";
            this.m_LabelSWIGPIO.Size = new System.Drawing.Size(122, 23);
            this.m_LabelSWIGPIO.TabIndex = 0;
            this.m_LabelSWIGPIO.Text = "SWI GPIO";
            this.m_LabelSWIGPIO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ToggleButtonSWIGPIO
            // 
            this.m_ToggleButtonSWIGPIO.AutoCheck = true;
            this.m_ToggleButtonSWIGPIO.AutoSize = true;
            this.m_ToggleButtonSWIGPIO.Checked = false;
            this.m_ToggleButtonSWIGPIO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ToggleButtonSWIGPIO.Location = new System.Drawing.Point(131, 3);
            this.m_ToggleButtonSWIGPIO.Name = "m_ToggleButtonSWIGPIO";
            this.m_ToggleButtonSWIGPIO.Size = new System.Drawing.Size(488, 17);
            this.m_ToggleButtonSWIGPIO.TabIndex = 0;
            this.m_ToggleButtonSWIGPIO.TabStop = true;
            this.m_ToggleButtonSWIGPIO.Text = "Low";
            this.m_ToggleButtonSWIGPIO.TextOnChecked = "High";
            this.m_ToggleButtonSWIGPIO.TextOnUnchecked = "Low";
            this.m_ToggleButtonSWIGPIO.CheckedChanged += new System.EventHandler(this.ToggleButtonSWIGPIO_CheckedChanged);
            // 
            // CL68
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "CL68";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(640, 480);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_GroupBoxSWI.ResumeLayout(false);
            this.m_GroupBoxSWI.PerformLayout();
            this.m_TableLayoutPanelSWI.ResumeLayout(false);
            this.m_TableLayoutPanelSWI.PerformLayout();
            this.m_TextBoxHTrackBarSWICC.ResumeLayout(false);
            this.m_TextBoxHTrackBarSWICC.PerformLayout();
            this.m_GroupBoxGPIO.ResumeLayout(false);
            this.m_GroupBoxGPIO.PerformLayout();
            this.m_TableLayoutPanelGPIO.ResumeLayout(false);
            this.m_TableLayoutPanelGPIO.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.GroupBox m_GroupBoxSWI;
        private TelneVo.Library.GUI.GroupBox m_GroupBoxGPIO;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelGPIO;
        private System.Windows.Forms.Label m_LabelSWIGPIO;
        private TelneVo.Library.GUI.ToggleButton m_ToggleButtonSWIGPIO;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelSWI;
        private MaximStyle.MaximButton m_ButtonSWICC;
        private System.Windows.Forms.Label m_LabelSWICC;
        /// <summary>
        /// The designer's Maximum of 10 applies only until Initialize replaces it from the CC_*
        /// configuration.
        /// </summary>
        private TelneVo.Library.GUI.TextBoxHTrackBarRW m_TextBoxHTrackBarSWICC;
        /// <summary>
        /// Added as a child of the track-bar control, not of the SWI panel.
        /// </summary>
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanel;
    }
}
