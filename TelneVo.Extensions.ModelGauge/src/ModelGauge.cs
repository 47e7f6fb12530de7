/*
 * Hosts a tabbed UI for a gauge device, with a dashboard on top, sub-pages in the middle and a
 * read control at the bottom. The constructor builds the controls through InitializeComponent.
 * Initialize, which relies on the ExtUIData that Prereq checks, sets up ModelData and HAL, sends
 * hex-column edits from the register grids to one handler, and removes tabs that do not apply.
 * When the user confirms an edit in a connected session, that handler writes the new value to the
 * device. Read-worker events from the bottom control switch CmodComm.QoS, update the status text
 * and sync the dashboard and chart. Task-period and Rsense changes in the settings page re-apply
 * the slave's environment variables to the bit descriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Library.Scripting;
using TelneVo.Resources;
using TelneVo.Setup;
using System.Collections;
using TelneVo.Library.ProgramFile;
using MaximStyle;

namespace TelneVo.Extensions.ModelGauge {
    /// <summary>
    /// Client extension for ModelGauge
    /// </summary>
    [ToolboxItem(false)]
    public class ModelGauge : ExtClientExtUIDataBased {

        #region Protected Properties

        /// <summary>
        /// Returns the same root tab control that the constructor registers with
        /// AddSelectedSubPageChangedListener.
        /// </summary>
        protected override MaximTabControl TabControlOfSubPages {
            get {
                return this.m_TabControlRoot;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The fixed name also serves as the prefix of WindowsTitle.
        /// </summary>
        public override string ButtonName {
            get { return "ModelGauge"; }
        }

        public override string WindowsTitle {
            // For example, with Version "m5" the title is "ModelGaugem5".
            get { return this.ButtonName + this.Version; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent has to run first because it creates m_TabControlRoot, which the
        /// listener registration needs.
        /// </summary>
        public ModelGauge() {
            this.InitializeComponent();
            this.AddSelectedSubPageChangedListener(this.m_TabControlRoot);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Accepts the extension only when the base check passes, ExtUIData exists and Version is
        /// "m5", compared case-insensitively.
        /// </summary>
        public override bool Prereq(string id) {
            // The base check runs first and short-circuits, so the ExtUIData and Version checks
            // are reached only when it passes.
            if (!base.Prereq(id)) {
                return false;
            }

            if (this.ExtUIData == null ||
                this.Version.InsensitivelyNotEquals("m5")) {
                return false;
            }

            return true;
        }

        public override void Initialize() {

            // The base initialization finishes before any sub-page handler is attached.
            base.Initialize();

            // Layout is suspended while tabs are removed and handlers are attached, then resumed
            // once at the end.
            this.SuspendLayout();

            // Both are initialized from ExtUIData, which Prereq requires to be non-null.
            ModelData.Initialize(this.ExtUIData);
            // HAL has to be initialized here, because HandleCmodCommConnected and the descriptor
            // rebuild both go through HAL.
            HAL.Initialize(this.ExtUIData);

            // One handler serves every register grid, and e.Target tells it which register was
            // edited. The grids are wired here rather than in InitializeComponent, so hex edits
            // reach the prompt only after Initialize has run.
            this.m_CustomModelPage.RegisterGridViewHexColumnChanged += new EventHandler<RegisterGridView.HexColumnChangedEventArgs>(this.onRegisterGridViewHexColumnChanged);
            this.m_StatusPage.RegisterGridViewHexColumnChanged += new EventHandler<RegisterGridView.HexColumnChangedEventArgs>(this.onRegisterGridViewHexColumnChanged);
            this.m_ConfigurationPage.RegisterGridViewHexColumnChanged += new EventHandler<RegisterGridView.HexColumnChangedEventArgs>(this.onRegisterGridViewHexColumnChanged);

            // The System Current tab is removed when its grid has no registers. Its handler is
            // attached only when the tab is kept.
            if (this.m_SystemCurrentPage.RegisterGridViewEmpty) {
                // The test runs after ModelData and HAL are initialized, so the emptiness check
                // sees the grid's state after that setup.
                this.m_TabControlRoot.TabPages.Remove(this.m_TabPageSystemCurrent);
            }
            else {
                this.m_SystemCurrentPage.RegisterGridViewHexColumnChanged += new EventHandler<RegisterGridView.HexColumnChangedEventArgs>(this.onRegisterGridViewHexColumnChanged);
            }
            // The Alerts and All Registers grids are wired unconditionally.
            this.m_AlertsPage.RegisterGridViewHexColumnChanged += new EventHandler<RegisterGridView.HexColumnChangedEventArgs>(this.onRegisterGridViewHexColumnChanged);
            this.m_AllRegistersPage.RegisterGridViewHexColumnChanged += new EventHandler<RegisterGridView.HexColumnChangedEventArgs>(this.onRegisterGridViewHexColumnChanged);

            // The settings page starts from the chart page's current point limits.
            this.m_GUISettingsPage.ChartMaxPoint = this.m_ChartPage.ChartMaxPoint;
            // These are one-time copies taken at initialization. Later changes on either page are
            // not linked through this code.
            this.m_GUISettingsPage.ChartPointPerMinute = this.m_ChartPage.ChartPointPerMinute;

            // Smart Charging and JEITA are removed together when smart charging is disabled. The
            // JEITA grid handler is attached only when the tabs stay.
            if (AppData.UserConfigs.ProgramConsts.DisableSmartCharging) {
                // Both tabs are removed from TabPages only. The page fields and their controls
                // stay referenced by this class.
                this.m_TabControlRoot.TabPages.Remove(this.m_TabPageSmartCharging);
                this.m_TabControlRoot.TabPages.Remove(this.m_TabPageJEITA);
            }
            else {
                this.m_JEITAPage.RegisterGridViewHexColumnChanged += new EventHandler<RegisterGridView.HexColumnChangedEventArgs>(this.onRegisterGridViewHexColumnChanged);
            }

            // Passing false defers the layout pass, and PerformLayout then lays out once after
            // every tab removal.
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Private Methods

        /// <summary>
        /// The base handler runs before the POR bit is cleared.
        /// </summary>
        protected override void HandleCmodCommConnected() {
            base.HandleCmodCommConnected();
            // Runs after the base connect handling, so the POR bit is cleared on every new
            // connection.
            HAL.ClearPORBit(true);
        }

        /// <summary>
        /// Adds the slave's environment variables as substitutions to every bit that has a value
        /// description.
        /// </summary>
        private void updateSlaveEnvVarsIntoBitValueDescriptors() {
            // The server-busy flag covers the whole rebuild, including the final notification
            // after the tap flag is released.
            using (this.GetServerBusyOneTimeFlag()) {
                // While this flag is held, value-changed events raised by adding substitutions are
                // held back by the tap instead of firing one by one.
                using (HAL.ModelGaugeSlave.Registers.ValueChangedEventTap().GetOneTimeFlag()) {
                    // Every bit of the slave's registers is visited. Bits without a value
                    // description are skipped.
                    foreach (TelneVo.Data.ProgramData.Bit bit in HAL.ModelGaugeSlave.Registers.Bits()) {
                        if (bit.ValueDescriptionAvailable()) {
                            bit.ValueDescriptor.AddSubstitutions(HAL.ModelGaugeSlave.EnvVars);
                        }
                    }
                    // Pending value-changed events are dropped while the tap flag is still held.
                    // The single NotifyValueChanged below then runs after the flag is released.
                    HAL.ModelGaugeSlave.Registers.DiscardPendingValueChangedEvent();
                }
                // The notification goes to HAL.ModelGaugeRegisters, so listeners refresh once
                // however many bits changed.
                HAL.ModelGaugeRegisters.NotifyValueChanged();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles edits to the hex column of every register grid that is wired up in Initialize.
        /// Edits are written to the device only while a Cmod connection is up. Otherwise it returns
        /// without a prompt, and the edited value stays only in the grid.
        /// </summary>
        private void onRegisterGridViewHexColumnChanged(object sender, RegisterGridView.HexColumnChangedEventArgs e) {

            if (!this.IsCmodConnected) {
                return;
            }

            // Caption and message both take the register ID through EncloseDoubleQutoes, and the
            // message shows the old and new values as hex strings from GetBitValueHexString.
            String caption = "Write " + e.Target.ID.EncloseDoubleQutoes();
            String msg = "Are you sure want to change " + e.Target.ID.EncloseDoubleQutoes() +
                         " from " + e.Target.GetBitValueHexString(e.OriginalValue) +
                         " to " + e.Target.GetBitValueHexString(e.NewValue) + "?";

            // The tap's one-time flag is held across the prompt, the write and the restore. The
            // using block releases it even if WriteDev throws.
            using (((INotifyValueChanged)e.Target).ValueChangedEventTap.GetOneTimeFlag()) {
                // The override flag is cleared before the prompt, so it ends up false whether the
                // user confirms or declines.
                e.Target.IsValueOvr = false;
                if (YesNoMsgBox.Show(this.FindForm(), msg, caption)) {
                    try {
                        // When WriteDev throws, the error box reuses the prompt's caption, and the
                        // grid keeps the new value because no restore happens on this path.
                        e.Target.WriteDev(e.NewValue);
                    }
                    catch (Exception ex) {
                        ErrMsgBox.Show(this.FindForm(), ex, caption, TelneVoFontType.TextBox_MonacoBoldCRT14);
                    }
                }
                else {
                    // When the user declines, the grid value goes back to the value it had before
                    // the edit.
                    e.Target.IntValue = e.OriginalValue;
                }
            }
        }

        /// <summary>
        /// Raised by the bottom control when its read worker starts. The status text stays until
        /// the completion handler clears it.
        /// </summary>
        private void BottomControl_ReadWorkerStarted(object sender, EventArgs e) {
            // QoS stays on only for the duration of a read and is switched off again on
            // completion.
            this.CmodComm.QoS = true;
            this.SetServerStatusMessage("Reading...");
        }

        /// <summary>
        /// The status message is cleared before QoS is switched off, the reverse of the start
        /// order.
        /// </summary>
        private void BottomControl_ReadWorkerCompleted(object sender, EventArgs e) {
            this.ClearServerStatusMessage();
            this.CmodComm.QoS = false;
        }

        /// <summary>
        /// The sender is cast to Worker, so this handler expects the bottom control to raise the
        /// event with the worker itself as sender.
        /// </summary>
        private void BottomControl_ReadWorkerProgressChanged(object sender, Worker.ProgressChangedEventArgs e) {
            // Once the worker is aborting, the dashboard and chart are not synced with partial
            // data.
            if (((Worker)sender).Aborting) {
                return;
            }
            // The dashboard is synced before the chart on each progress step.
            this.m_Dashboard.SyncUp();
            this.m_ChartPage.SyncUp();
            // The per-step progress text is shown only in engineering mode.
            if (AppData.UserConfigs.ExecParams.EngMode) {
                // Outside engineering mode the status keeps the plain "Reading..." text set when
                // the worker started.
                this.SetServerStatusMessage("Reading... (" + e.Message + ")");
            }
        }

        /// <summary>
        /// A new task period or Rsense changes the environment variables, so the bit descriptions
        /// are rebuilt.
        /// </summary>
        private void GUISettingsPage_TaskPeriodChanged(object sender, EventArgs e) {
            // The settings page raises this event through the handler that InitializeComponent
            // attaches.
            this.updateSlaveEnvVarsIntoBitValueDescriptors();
        }

        /// <summary>
        /// This runs the same rebuild as the task-period handler, so each change applies the whole
        /// current set of environment variables.
        /// </summary>
        private void GUISettingsPage_RsenseChanged(object sender, EventArgs e) {
            this.updateSlaveEnvVarsIntoBitValueDescriptors();
        }

        #endregion

        private void WriteModelData(Dictionary<string, string> iniItems, IEnumerable<ushort> modelData, bool verifyOnly, Action<int, string> progressCallback) {
        }

        #region Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components is disposed only on an explicit Dispose call, not during finalization,
            // and the base class is disposed in both cases.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TabControlRoot = new TelneVo.Library.GUI.TabControl();
            this.m_TabPageCustomModel = new System.Windows.Forms.TabPage();
            this.m_CustomModelPage = new Extensions.ModelGauge.CustomModelPage();
            this.m_TabPageChart = new System.Windows.Forms.TabPage();
            this.m_ChartPage = new Extensions.ModelGauge.ChartPage();
            this.m_TabPageStatus = new System.Windows.Forms.TabPage();
            this.m_StatusPage = new Extensions.ModelGauge.StatusPage();
            this.m_TabPageConfiguration = new System.Windows.Forms.TabPage();
            this.m_ConfigurationPage = new Extensions.ModelGauge.ConfigurationPage();
            this.m_TabPageSystemCurrent = new System.Windows.Forms.TabPage();
            this.m_SystemCurrentPage = new Extensions.ModelGauge.SystemCurrentPage();
            this.m_TabPageSmartCharging = new System.Windows.Forms.TabPage();
            this.m_SmartChargingPage = new Extensions.ModelGauge.SmartChargingPage();
            this.m_TabPageJEITA = new System.Windows.Forms.TabPage();
            this.m_TabPageTimeTo = new System.Windows.Forms.TabPage();
            this.m_TabPageAlerts = new System.Windows.Forms.TabPage();
            this.m_TabPageAllRegisters = new System.Windows.Forms.TabPage();
            this.m_AllRegistersPage = new Extensions.ModelGauge.AllRegistersPage();
            this.m_TabPageGUISet = new System.Windows.Forms.TabPage();
            this.m_GUISettingsPage = new Extensions.ModelGauge.GUISettingsPage();
            this.m_Dashboard = new Extensions.ModelGauge.Dashboard();
            this.m_BottomControl = new Extensions.ModelGauge.BottomControl();
            this.m_ToolTip = new TelneVo.Library.GUI.SydaTra(this.components);
            this.m_JEITAPage = new Extensions.ModelGauge.JEITAPage();
            this.m_TimeToPage = new Extensions.ModelGauge.TimeToPage();
            this.m_AlertsPage = new Extensions.ModelGauge.AlertsPage();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TabControlRoot.SuspendLayout();
            this.m_TabPageCustomModel.SuspendLayout();
            this.m_TabPageChart.SuspendLayout();
            this.m_TabPageStatus.SuspendLayout();
            this.m_TabPageConfiguration.SuspendLayout();
            this.m_TabPageSystemCurrent.SuspendLayout();
            this.m_TabPageSmartCharging.SuspendLayout();
            this.m_TabPageJEITA.SuspendLayout();
            this.m_TabPageTimeTo.SuspendLayout();
            this.m_TabPageAlerts.SuspendLayout();
            this.m_TabPageAllRegisters.SuspendLayout();
            this.m_TabPageGUISet.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TabControlRoot, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_Dashboard, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_BottomControl, 0, 2);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 3;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(960, 600);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_TabControlRoot
            // 
            this.m_TabControlRoot.Controls.Add(this.m_TabPageCustomModel);
            this.m_TabControlRoot.Controls.Add(this.m_TabPageChart);
            this.m_TabControlRoot.Controls.Add(this.m_TabPageStatus);
            this.m_TabControlRoot.Controls.Add(this.m_TabPageConfiguration);
            this.m_TabControlRoot.Controls.Add(this.m_TabPageSystemCurrent);
            this.m_TabControlRoot.Controls.Add(this.m_TabPageSmartCharging);
            this.m_TabControlRoot.Controls.Add(this.m_TabPageJEITA);
            this.m_TabControlRoot.Controls.Add(this.m_TabPageTimeTo);
            this.m_TabControlRoot.Controls.Add(this.m_TabPageAlerts);
            this.m_TabControlRoot.Controls.Add(this.m_TabPageAllRegisters);
            this.m_TabControlRoot.Controls.Add(this.m_TabPageGUISet);
            this.m_TabControlRoot.Dock = DockStyle.Fill;
            this.m_TabControlRoot.Font = new System.Drawing.Font("Arial", 9F);
            this.m_TabControlRoot.Location = new System.Drawing.Point(0, 120);
            this.m_TabControlRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TabControlRoot.Name = "m_TabControlRoot";
            this.m_TabControlRoot.SelectedIndex = 0;
            this.m_TabControlRoot.Size = new System.Drawing.Size(960, 415);
            this.m_TabControlRoot.SizeMode = TabSizeMode.FillToRight;
            this.m_TabControlRoot.TabIndex = 0;
            this.m_TabControlRoot.TabStop = false;
            // 
            // m_TabPageCustomModel
            // 
            this.m_TabPageCustomModel.BackColor = System.Drawing.Color.White;
            this.m_TabPageCustomModel.Controls.Add(this.m_CustomModelPage);
            this.m_TabPageCustomModel.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageCustomModel.Name = "m_TabPageCustomModel";
            this.m_TabPageCustomModel.Size = new System.Drawing.Size(952, 385);
            this.m_TabPageCustomModel.TabIndex = 0;
            this.m_TabPageCustomModel.Text = "Custom Model";
            // 
            // m_CustomModelPage
            // 
            this.m_CustomModelPage.AutoSize = true;
            this.m_CustomModelPage.Dock = DockStyle.Fill;
            this.m_CustomModelPage.Location = new System.Drawing.Point(0, 0);
            this.m_CustomModelPage.Name = "m_CustomModelPage";
            this.m_CustomModelPage.Size = new System.Drawing.Size(952, 385);
            this.m_CustomModelPage.TabIndex = 0;
            // 
            // m_TabPageChart
            // 
            this.m_TabPageChart.BackColor = System.Drawing.Color.White;
            this.m_TabPageChart.Controls.Add(this.m_ChartPage);
            this.m_TabPageChart.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageChart.Name = "m_TabPageChart";
            this.m_TabPageChart.Size = new System.Drawing.Size(952, 385);
            this.m_TabPageChart.TabIndex = 1;
            this.m_TabPageChart.Text = "Chart";
            // 
            // m_ChartPage
            // 
            this.m_ChartPage.AutoSize = true;
            this.m_ChartPage.Dock = DockStyle.Fill;
            this.m_ChartPage.Location = new System.Drawing.Point(0, 0);
            this.m_ChartPage.Margin = new System.Windows.Forms.Padding(0);
            this.m_ChartPage.Name = "m_ChartPage";
            this.m_ChartPage.Size = new System.Drawing.Size(952, 385);
            this.m_ChartPage.TabIndex = 0;
            // 
            // m_TabPageStatus
            // 
            this.m_TabPageStatus.BackColor = System.Drawing.Color.White;
            this.m_TabPageStatus.Controls.Add(this.m_StatusPage);
            this.m_TabPageStatus.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageStatus.Name = "m_TabPageStatus";
            this.m_TabPageStatus.Size = new System.Drawing.Size(952, 385);
            this.m_TabPageStatus.TabIndex = 2;
            this.m_TabPageStatus.Text = "Status";
            // 
            // m_StatusPage
            // 
            this.m_StatusPage.AutoSize = true;
            this.m_StatusPage.Dock = DockStyle.Fill;
            this.m_StatusPage.Location = new System.Drawing.Point(0, 0);
            this.m_StatusPage.Name = "m_StatusPage";
            this.m_StatusPage.Size = new System.Drawing.Size(952, 385);
            this.m_StatusPage.TabIndex = 0;
            // 
            // m_TabPageConfiguration
            // 
            this.m_TabPageConfiguration.BackColor = System.Drawing.Color.White;
            this.m_TabPageConfiguration.Controls.Add(this.m_ConfigurationPage);
            this.m_TabPageConfiguration.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageConfiguration.Name = "m_TabPageConfiguration";
            this.m_TabPageConfiguration.Size = new System.Drawing.Size(952, 385);
            this.m_TabPageConfiguration.TabIndex = 3;
            this.m_TabPageConfiguration.Text = "Configuration";
            // 
            // m_ConfigurationPage
            // 
            this.m_ConfigurationPage.AutoSize = true;
            this.m_ConfigurationPage.Dock = DockStyle.Fill;
            this.m_ConfigurationPage.Location = new System.Drawing.Point(0, 0);
            this.m_ConfigurationPage.Name = "m_ConfigurationPage";
            this.m_ConfigurationPage.Size = new System.Drawing.Size(952, 385);
            this.m_ConfigurationPage.TabIndex = 0;
            // 
            // m_TabPageSystemCurrent
            // 
            this.m_TabPageSystemCurrent.Controls.Add(this.m_SystemCurrentPage);
            this.m_TabPageSystemCurrent.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageSystemCurrent.Name = "m_TabPageSystemCurrent";
            this.m_TabPageSystemCurrent.Size = new System.Drawing.Size(952, 385);
            this.m_TabPageSystemCurrent.TabIndex = 11;
            this.m_TabPageSystemCurrent.Text = "System Current";
            this.m_TabPageSystemCurrent.UseVisualStyleBackColor = true;
            // 
            // m_SystemCurrentPage
            // 
            this.m_SystemCurrentPage.AutoSize = true;
            this.m_SystemCurrentPage.Dock = DockStyle.Fill;
            this.m_SystemCurrentPage.Location = new System.Drawing.Point(0, 0);
            this.m_SystemCurrentPage.Name = "m_SystemCurrentPage";
            this.m_SystemCurrentPage.Size = new System.Drawing.Size(952, 385);
            this.m_SystemCurrentPage.TabIndex = 0;
            // 
            // m_TabPageSmartCharging
            // 
            this.m_TabPageSmartCharging.BackColor = System.Drawing.Color.White;
            this.m_TabPageSmartCharging.Controls.Add(this.m_SmartChargingPage);
            this.m_TabPageSmartCharging.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageSmartCharging.Name = "m_TabPageSmartCharging";
            this.m_TabPageSmartCharging.Size = new System.Drawing.Size(952, 385);
            this.m_TabPageSmartCharging.TabIndex = 4;
            this.m_TabPageSmartCharging.Text = "Smart Charging";
            // 
            // m_SmartChargingPage
            // 
            this.m_SmartChargingPage.AutoSize = true;
            this.m_SmartChargingPage.Dock = DockStyle.Fill;
            this.m_SmartChargingPage.Location = new System.Drawing.Point(0, 0);
            this.m_SmartChargingPage.Name = "m_SmartChargingPage";
            this.m_SmartChargingPage.Size = new System.Drawing.Size(952, 385);
            this.m_SmartChargingPage.TabIndex = 0;
            // 
            // m_TabPageJEITA
            // 
            this.m_TabPageJEITA.BackColor = System.Drawing.Color.White;
            this.m_TabPageJEITA.Controls.Add(this.m_JEITAPage);
            this.m_TabPageJEITA.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageJEITA.Name = "m_TabPageJEITA";
            this.m_TabPageJEITA.Size = new System.Drawing.Size(952, 385);
            this.m_TabPageJEITA.TabIndex = 5;
            this.m_TabPageJEITA.Text = "JEITA";
            // 
            // m_TabPageTimeTo
            // 
            this.m_TabPageTimeTo.BackColor = System.Drawing.Color.White;
            this.m_TabPageTimeTo.Controls.Add(this.m_TimeToPage);
            this.m_TabPageTimeTo.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageTimeTo.Name = "m_TabPageTimeTo";
            this.m_TabPageTimeTo.Size = new System.Drawing.Size(952, 385);
            this.m_TabPageTimeTo.TabIndex = 6;
            this.m_TabPageTimeTo.Text = "Time To";
            // 
            // m_TabPageAlerts
            // 
            this.m_TabPageAlerts.BackColor = System.Drawing.Color.White;
            this.m_TabPageAlerts.Controls.Add(this.m_AlertsPage);
            this.m_TabPageAlerts.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageAlerts.Name = "m_TabPageAlerts";
            this.m_TabPageAlerts.Size = new System.Drawing.Size(952, 385);
            this.m_TabPageAlerts.TabIndex = 7;
            this.m_TabPageAlerts.Text = "Alerts";
            // 
            // m_TabPageAllRegisters
            // 
            this.m_TabPageAllRegisters.BackColor = System.Drawing.Color.White;
            this.m_TabPageAllRegisters.Controls.Add(this.m_AllRegistersPage);
            this.m_TabPageAllRegisters.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageAllRegisters.Name = "m_TabPageAllRegisters";
            this.m_TabPageAllRegisters.Size = new System.Drawing.Size(952, 385);
            this.m_TabPageAllRegisters.TabIndex = 8;
            this.m_TabPageAllRegisters.Text = "All Registers";
            // 
            // m_AllRegistersPage
            // 
            this.m_AllRegistersPage.AutoSize = true;
            this.m_AllRegistersPage.Dock = DockStyle.Fill;
            this.m_AllRegistersPage.Location = new System.Drawing.Point(0, 0);
            this.m_AllRegistersPage.Name = "m_AllRegistersPage";
            this.m_AllRegistersPage.Size = new System.Drawing.Size(952, 385);
            this.m_AllRegistersPage.TabIndex = 0;
            // 
            // m_TabPageGUISet
            // 
            this.m_TabPageGUISet.AutoScroll = true;
            this.m_TabPageGUISet.Controls.Add(this.m_GUISettingsPage);
            this.m_TabPageGUISet.Location = new System.Drawing.Point(4, 26);
            this.m_TabPageGUISet.Name = "m_TabPageGUISet";
            this.m_TabPageGUISet.Size = new System.Drawing.Size(952, 385);
            this.m_TabPageGUISet.TabIndex = 10;
            this.m_TabPageGUISet.Text = "GUI Settings";
            this.m_TabPageGUISet.UseVisualStyleBackColor = true;
            // 
            // m_GUISettingsPage
            // 
            this.m_GUISettingsPage.AutoSize = true;
            this.m_GUISettingsPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_GUISettingsPage.Location = new System.Drawing.Point(0, 0);
            this.m_GUISettingsPage.Name = "m_GUISettingsPage";
            this.m_GUISettingsPage.Size = new System.Drawing.Size(952, 233);
            this.m_GUISettingsPage.TabIndex = 0;
            this.m_GUISettingsPage.RsenseChanged += new System.EventHandler(this.GUISettingsPage_RsenseChanged);
            this.m_GUISettingsPage.TaskPeriodChanged += new System.EventHandler(this.GUISettingsPage_TaskPeriodChanged);
            // 
            // m_Dashboard
            // 
            this.m_Dashboard.AutoSize = true;
            this.m_Dashboard.Dock = DockStyle.Fill;
            this.m_Dashboard.Location = new System.Drawing.Point(3, 3);
            this.m_Dashboard.Name = "m_Dashboard";
            this.m_Dashboard.Size = new System.Drawing.Size(954, 114);
            this.m_Dashboard.TabIndex = 7;
            // 
            // m_BottomControl
            // 
            this.m_BottomControl.AutoSize = true;
            this.m_BottomControl.Dock = DockStyle.Fill;
            this.m_BottomControl.Location = new System.Drawing.Point(0, 535);
            this.m_BottomControl.Margin = new System.Windows.Forms.Padding(0);
            this.m_BottomControl.Name = "m_BottomControl";
            this.m_BottomControl.Size = new System.Drawing.Size(960, 65);
            this.m_BottomControl.TabIndex = 8;
            this.m_BottomControl.ReadWorkerStarted += new System.EventHandler(this.BottomControl_ReadWorkerStarted);
            this.m_BottomControl.ReadWorkerCompleted += new System.EventHandler(this.BottomControl_ReadWorkerCompleted);
            this.m_BottomControl.ReadWorkerProgressChanged += new System.EventHandler<TelneVo.Library.GUI.Worker.ProgressChangedEventArgs>(this.BottomControl_ReadWorkerProgressChanged);
            // 
            // m_JEITAPage
            // 
            this.m_JEITAPage.AutoSize = true;
            this.m_JEITAPage.Dock = DockStyle.Fill;
            this.m_JEITAPage.Location = new System.Drawing.Point(0, 0);
            this.m_JEITAPage.Name = "m_JEITAPage";
            this.m_JEITAPage.Size = new System.Drawing.Size(952, 385);
            this.m_JEITAPage.TabIndex = 0;
            // 
            // m_TimeToPage
            // 
            this.m_TimeToPage.AutoSize = true;
            this.m_TimeToPage.Dock = DockStyle.Fill;
            this.m_TimeToPage.Location = new System.Drawing.Point(0, 0);
            this.m_TimeToPage.Name = "m_TimeToPage";
            this.m_TimeToPage.Size = new System.Drawing.Size(952, 385);
            this.m_TimeToPage.TabIndex = 0;
            // 
            // m_AlertsPage
            // 
            this.m_AlertsPage.AutoSize = true;
            this.m_AlertsPage.Dock = DockStyle.Fill;
            this.m_AlertsPage.Location = new System.Drawing.Point(0, 0);
            this.m_AlertsPage.Name = "m_AlertsPage";
            this.m_AlertsPage.Size = new System.Drawing.Size(952, 385);
            this.m_AlertsPage.TabIndex = 0;
            // 
            // ModelGauge
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.DesignedMinSize = new System.Drawing.Size(960, 600);
            this.Name = "ModelGauge";
            this.Size = new System.Drawing.Size(960, 600);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TabControlRoot.ResumeLayout(false);
            this.m_TabPageCustomModel.ResumeLayout(false);
            this.m_TabPageCustomModel.PerformLayout();
            this.m_TabPageChart.ResumeLayout(false);
            this.m_TabPageChart.PerformLayout();
            this.m_TabPageStatus.ResumeLayout(false);
            this.m_TabPageStatus.PerformLayout();
            this.m_TabPageConfiguration.ResumeLayout(false);
            this.m_TabPageConfiguration.PerformLayout();
            this.m_TabPageSystemCurrent.ResumeLayout(false);
            this.m_TabPageSystemCurrent.PerformLayout();
            this.m_TabPageSmartCharging.ResumeLayout(false);
            this.m_TabPageSmartCharging.PerformLayout();
            this.m_TabPageJEITA.ResumeLayout(false);
            this.m_TabPageJEITA.PerformLayout();
            this.m_TabPageTimeTo.ResumeLayout(false);
            this.m_TabPageTimeTo.PerformLayout();
            this.m_TabPageAlerts.ResumeLayout(false);
            this.m_TabPageAlerts.PerformLayout();
            this.m_TabPageAllRegisters.ResumeLayout(false);
            this.m_TabPageAllRegisters.PerformLayout();
            this.m_TabPageGUISet.ResumeLayout(false);
            this.m_TabPageGUISet.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Sub-page and frame controls created in InitializeComponent. The register-grid pages
        /// among them are wired to the hex-column handler in Initialize.
        /// </summary>
        private Dashboard m_Dashboard;
        private BottomControl m_BottomControl;
        private GUISettingsPage m_GUISettingsPage;
        private CustomModelPage m_CustomModelPage;
        private AllRegistersPage m_AllRegistersPage;
        private ChartPage m_ChartPage;
        private StatusPage m_StatusPage;
        private ConfigurationPage m_ConfigurationPage;
        private SystemCurrentPage m_SystemCurrentPage;
        private SmartChargingPage m_SmartChargingPage;
        private JEITAPage m_JEITAPage;
        private TimeToPage m_TimeToPage;
        private AlertsPage m_AlertsPage;

        #endregion

        #region Winform Designer Variables

        /// <summary>
        /// m_TabControlRoot is also exposed through TabControlOfSubPages, and the System Current,
        /// Smart Charging and JEITA tab pages may be removed from it in Initialize.
        /// </summary>
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.TabControl m_TabControlRoot;
        private System.Windows.Forms.TabPage m_TabPageCustomModel;
        private System.Windows.Forms.TabPage m_TabPageChart;
        private System.Windows.Forms.TabPage m_TabPageStatus;
        private System.Windows.Forms.TabPage m_TabPageConfiguration;
        private System.Windows.Forms.TabPage m_TabPageSmartCharging;
        private System.Windows.Forms.TabPage m_TabPageJEITA;
        private System.Windows.Forms.TabPage m_TabPageTimeTo;
        private System.Windows.Forms.TabPage m_TabPageAlerts;
        private System.Windows.Forms.TabPage m_TabPageAllRegisters;
        private System.Windows.Forms.TabPage m_TabPageGUISet;
        private System.Windows.Forms.TabPage m_TabPageSystemCurrent;
        /// <summary>
        /// Created with the components container in InitializeComponent.
        /// </summary>
        private TelneVo.Library.GUI.SydaTra m_ToolTip;
        #endregion
    }
}
