/*
 * Shows USB-C PD status bits read from a connected device and sends swap and VDM discover commands
 * to its UIC, then decodes the replies into partner ID, SVID and mode panels. The constructor
 * builds three status bit panels from the ExtUIData entries and gathers their bits into
 * m_ReadingBits. A background worker reads those bits about once a second unless m_ReadWorkerTap
 * is held, and each command button holds that tap while it talks to the device. A command button
 * first records the pending opcode and SOP through saveLastUICCommand, then
 * handleUICCommandButtonClick sends the request. In automatic mode the reply is parsed at once; in
 * manual mode Get Command Response reads and parses it later. parseUICCommandResp checks the reply
 * against the pending opcode and hands it to USBCPDParser, whose callbacks fill the partner panels
 * inside m_UpdateTap, which batches layout on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;

using MaximStyle;

using UICOpCode = TelneVo.Extensions.UIC_MICOM.UICOpCode;
using UICProcessor = TelneVo.Extensions.UIC_MICOM.UICProcessor;

using TableLayoutPanel = TelneVo.Library.GUI.TableLayoutPanel;
using GroupBox = TelneVo.Library.GUI.GroupBox;
using CheckBox = TelneVo.Library.GUI.CheckBox;
using ComboBox = TelneVo.Library.GUI.ComboBox;
using Panel = TelneVo.Library.GUI.Panel;

namespace TelneVo.Extensions.MQ81_UIC
{
    /// <summary>
    /// Keeps the page out of the designer toolbox, since it can only be built with an ExtUIData
    /// instance.
    /// </summary>
    [ToolboxItem(false)]
    public class USBCPDPage : ExtUserControlBase
    {
        /// <summary>
        /// Also used as the caption of every error box the page shows.
        /// </summary>
        public const string PageName = "USB-C PD";

        /// <summary>
        /// Name handed to each Worker that startReadWorker creates.
        /// </summary>
        private const string ReadWorkerName = "MQ81 USB-C PD Page Worker";
        /// <summary>
        /// Pause between status reads in the polling loop, in milliseconds.
        /// </summary>
        private const int ReadWorkerInterval = 1000; // ms

        /// <summary>
        /// Opcode values sent to the controller. parseUICCommandResp also returns NO_OPERATION to
        /// signal a failed parse.
        /// </summary>
        private static class UICFunc
        {
            /// <summary>
            /// ButtonGetUICOpCodeResp_Click treats any result of zero or below as no reply read.
            /// </summary>
            public const int NO_OPERATION = 0x00;
            /// <summary>
            /// The three swap opcodes are sent with no arguments and their replies change nothing
            /// on the page.
            /// </summary>
            public const int DR_SWAP = 0x35;
            public const int PR_SWAP = 0x36;
            public const int VCONN_SWAP = 0x37;
            /// <summary>
            /// The three VDM opcodes send the SOP combo index as their first argument; Discover
            /// Mode adds the SVID's two bytes after it.
            /// </summary>
            public const int VDM_DISCOVER_ID = 0x41;
            public const int VDM_DISCOVER_SVID = 0x43;
            public const int VDM_DISCOVER_MODE = 0x45;
        }

        /// <summary>
        /// Keyed by name; the constructor reads the BC_STATUS, CC_STATUS, DR_STATUS and
        /// DATAROLE_QUERY entries from it.
        /// </summary>
        private Data.ExtUIData m_ExtUIData;
        /// <summary>
        /// Set once in the constructor and translated again on every VDM reply, so it always gives
        /// the current data role name.
        /// </summary>
        private string m_DataRoleQueryExpr;

        /// <summary>
        /// This tap has no owner and no callbacks. It only serves as a flag that the polling loop
        /// checks before each read.
        /// </summary>
        private Tap m_ReadWorkerTap = new Tap(null, null, null);
        /// <summary>
        /// Owned by the page; holding its flag suspends layout of every panel until the flag is
        /// released.
        /// </summary>
        private Tap m_UpdateTap;

        /// <summary>
        /// Filled once in the constructor and read both by the worker thread and by button handlers
        /// on the UI thread.
        /// </summary>
        private ProgramData.Bit[] m_ReadingBits;

        /// <summary>
        /// Null while no worker exists; startReadWorker sets it, and stopReadWorker or
        /// onReadWorkerCompleted clear it.
        /// </summary>
        private Worker m_ReadWorker;

        /// <summary>
        /// Null means no command is pending. m_LastSOP is set only for the VDM commands.
        /// </summary>
        private int? m_LastOpCode = null;
        private int? m_LastSOP = null;

        /// <summary>
        /// Handed to the table panels and the tool tip so that Dispose can release them together.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel m_TableLayoutPanelRoot;
        private TableLayoutPanel m_TableLayoutPanelUSBCPD;
        private TableLayoutPanel m_TableLayoutPanelRegisters;
        private GroupBox m_GroupBoxPartnerInfo;
        private GroupBox m_GroupBoxDeviceRole;
        private GroupBox m_GroupBoxCCPinStatus;
        private GroupBox m_GroupBoxBCStatus;
        private TableLayoutPanel m_TableLayoutPanelPartnerInfo;
        private Label m_LabelProductType;
        private Label m_LabelVendor;
        private Label m_LabelProduct;
        private TextBox m_TextBoxProductType;
        private TextBox m_TextBoxVendor;
        private TextBox m_TextBoxProduct;
        private GroupBox m_GroupBoxRegisterControlOptions;
        /// <summary>
        /// AutoCheck is off, so only CheckBoxAutoRead_Click changes its state, and that handler
        /// starts or stops polling to match.
        /// </summary>
        private CheckBox m_CheckBoxAutoReadStatus;
        private TableLayoutPanel m_TableLayoutPanelUICOpcode;
        private GroupBox m_GroupBoxUICOpCode;
        private GroupBox m_GroupBoxUICOpCodePolling;
        private TableLayoutPanel m_TableLayoutPanelUICOpcodePolling;
        private MaximButton m_ButtonGetUICOpCodeResp;
        private GroupBox m_GroupBoxUICOpCodeInit;
        private MaximButton m_ButtonUICOpCodeInitialize;
        /// <summary>
        /// Its state is read at each command click to pick synchronous send and parse or
        /// asynchronous send only.
        /// </summary>
        private CheckBox m_CheckBoxAutoGetUICOpCodeResp;
        private TableLayoutPanel m_TableLayoutPanelStatusPolling;
        private MaximButton m_ButtonReadStatus;
        private TableLayoutPanel m_TableLayoutPanelUICOpCodeInit;
        private SydaTra m_ToolTip;
        private TableLayoutPanel m_TableLayoutPanelUICOpCodeList;
        private MaximButton m_ButtonVDMDiscoverMode;
        private MaximButton m_ButtonVDMDiscoverSVID;
        private MaximButton m_ButtonVDMDiscoverID;
        private MaximButton m_ButtonVCONNSwap;
        private MaximButton m_ButtonPRSwap;
        private MaximButton m_ButtonDRSwap;
        private TableLayoutPanel m_TableLayoutPanelVDMDiscoverIDArgs;
        private ComboBox m_ComboBoxVDMDiscoverIDSOP;
        private Label label1;
        private TableLayoutPanel m_TableLayoutPanelVDMDiscoverSVIDArgs;
        private ComboBox m_ComboBoxVDMDiscoverSVIDSOP;
        private Label label2;
        private TableLayoutPanel m_TableLayoutPanelVDMDiscoverModeArgs;
        private ComboBox m_ComboBoxVDMDiscoverModeSOP;
        private Label label3;
        /// <summary>
        /// Set to 16 bits in InitializeComponent; ButtonVDMDiscoverMode_Click splits its value into
        /// two bytes.
        /// </summary>
        private ByteTextBox m_ByteTextBoxVDMDiscoverModeSVID;
        private Label label4;
        private GroupBox m_GroupBoxPartnerSVID;
        private Panel m_PanelPartnerSVID;
        /// <summary>
        /// Starts with no cells; addParsedVDMDiscoverRespObjs adds a text box row for each decoded
        /// SVID entry.
        /// </summary>
        private TableLayoutPanel m_TableLayoutPanelPartnerSVID;
        private GroupBox m_GroupBoxPartnerMode;
        private Panel m_PanelPartnerMode;
        private TableLayoutPanel m_TableLayoutPanelPartnerMode;

        /// <summary>
        /// Builds the designer layout and fills the SOP combo boxes. The public constructor chains
        /// here before it wires data.
        /// </summary>
        private USBCPDPage() : base()
        {
            // The combo box fields only exist once this has run, so it has to come before
            // initializeSOPComboBox.
            InitializeComponent();

            // Set SOP* comboboxes
            initializeSOPComboBox(m_ComboBoxVDMDiscoverIDSOP);
            initializeSOPComboBox(m_ComboBoxVDMDiscoverSVIDSOP);
            initializeSOPComboBox(m_ComboBoxVDMDiscoverModeSOP);
        }

        /// <summary>
        /// The ExtUIData must hold the four keys read below, and DATAROLE_QUERY must have at least
        /// one item, whose Value becomes the data role query.
        /// </summary>
        public USBCPDPage(Data.ExtUIData extUIData) : this()
        {
            // Save external objects
            m_ExtUIData = extUIData;

            // Set up Taps
            m_UpdateTap = new Tap(this, onUpdateTapSuspended, onUpdateTapResumed);

            // Get DATA.DATAROLE register query
            m_DataRoleQueryExpr = m_ExtUIData["DATAROLE_QUERY"][0].Value;

            #region Layout
            // Layout stays suspended while the status panels are built and the button texts are
            // changed.
            using (m_UpdateTap.GetOneTimeFlag())
            {
                // Create bit table layout panels
                NakedBitTableLayoutPanel ntlpBCStatus = new NakedBitTableLayoutPanel(m_ExtUIData["BC_STATUS"]);
                // Each status panel follows the same steps: layout suspended, sized and docked to
                // fill its group box, added, then resumed and laid out once.
                ntlpBCStatus.SuspendLayout();

                ntlpBCStatus.AutoSize = true;
                ntlpBCStatus.Dock = DockStyle.Fill;
                m_GroupBoxBCStatus.Controls.Add(ntlpBCStatus);

                ntlpBCStatus.ResumeLayout(false);
                ntlpBCStatus.PerformLayout();

                NakedBitTableLayoutPanel ntlpCCStatus = new NakedBitTableLayoutPanel(m_ExtUIData["CC_STATUS"]);
                ntlpCCStatus.SuspendLayout();

                ntlpCCStatus.AutoSize = true;
                ntlpCCStatus.Dock = DockStyle.Fill;
                m_GroupBoxCCPinStatus.Controls.Add(ntlpCCStatus);

                ntlpCCStatus.ResumeLayout(false);
                ntlpCCStatus.PerformLayout();

                NakedBitTableLayoutPanel ntlpDRStatus = new NakedBitTableLayoutPanel(m_ExtUIData["DR_STATUS"]);
                ntlpDRStatus.SuspendLayout();

                ntlpDRStatus.AutoSize = true;
                ntlpDRStatus.Dock = DockStyle.Fill;
                m_GroupBoxDeviceRole.Controls.Add(ntlpDRStatus);

                ntlpDRStatus.ResumeLayout(false);
                ntlpDRStatus.PerformLayout();

                // Setup status reading bits
                IEnumerable<BitTuple> ituples = new NakedBitTableLayoutPanel[] { ntlpBCStatus, ntlpCCStatus, ntlpDRStatus }.BitUICells().Sources<BitTuple>();
                // readStatus reads exactly these bits, which are every bit shown in the three
                // status panels.
                m_ReadingBits = ituples.CollectBits().ToArray();

                // Add OpCode hex strings to button labels
                m_ButtonVDMDiscoverMode.Text += MyString.Format(" ({0})", opCodeString(UICFunc.VDM_DISCOVER_MODE));
                // Each command button shows its opcode in hex after its label.
                m_ButtonVDMDiscoverSVID.Text += MyString.Format(" ({0})", opCodeString(UICFunc.VDM_DISCOVER_SVID));
                m_ButtonVDMDiscoverID.Text += MyString.Format(" ({0})", opCodeString(UICFunc.VDM_DISCOVER_ID));
                m_ButtonVCONNSwap.Text += MyString.Format(" ({0})", opCodeString(UICFunc.VCONN_SWAP));
                m_ButtonPRSwap.Text += MyString.Format(" ({0})", opCodeString(UICFunc.PR_SWAP));
                m_ButtonDRSwap.Text += MyString.Format(" ({0})", opCodeString(UICFunc.DR_SWAP));
            } // using (m_UpdateTap.GetOneTimeFlag())
            #endregion
        }

        /// <summary>
        /// Aligns the buttons and the worker with the initial check box states, which are both
        /// checked in the designer.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Runs after the handles exist, so the worker and button states follow the check boxes
            // as first shown.
            base.OnLoad(e);

            // Start/stop read worker according to the status polling check box
            handleCheckBoxStatusPollingCheckedChanged();

            // Update the command response button according to the response polling check box
            handleCheckBoxAutoGetUICOpCodeRespCheckedChanged();

            // Set focus on the initialize button
            m_ButtonUICOpCodeInitialize.Focus();
        }

        /// <summary>
        /// After reconnecting, polling restarts only if automatic reading is checked.
        /// </summary>
        protected override void HandleCmodCommConnected()
        {
            // Calls the same handler as a check box click, so a reconnect with the box unchecked
            // starts nothing.
            base.HandleCmodCommConnected();

            // Start the worker again based on checkbox state
            handleCheckBoxStatusPollingCheckedChanged();
        }

        /// <summary>
        /// Polling is stopped before the connection goes away.
        /// </summary>
        protected override void HandleCmodCommDisconnecting()
        {
            // The worker is stopped here so no status read is attempted once the connection starts
            // closing.
            base.HandleCmodCommDisconnecting();

            // Stop the worker
            stopReadWorker();
        }

        /// <summary>
        /// Saving or clearing the pending command also re-evaluates whether the manual response
        /// button is enabled.
        /// </summary>
        private void saveLastUICCommand(int? lastOpCode, int? lastSOP)
        {
            // Both fields are written together, so a swap command, which passes a null SOP, drops
            // any SOP left over from an earlier VDM command.
            m_LastOpCode = lastOpCode;
            m_LastSOP = lastSOP;

            // Update polling check box availability
            handleCheckBoxAutoGetUICOpCodeRespCheckedChanged();
        }

        /// <summary>
        /// Gives the hex text of an opcode, used in the button labels and in status and error
        /// messages.
        /// </summary>
        private string opCodeString(int opCode)
        {
            return UICProcessor.UIC.GetRegisterDataHexString(opCode);
        }

        private void initializeSOPComboBox(ComboBox comboBox)
        {
            // Each combo box index is sent as the SOP argument and cast to USBCPDParser.SOPs. The
            // items must stay at indices 0, 1 and 2 in this order, and the sorted keys guarantee
            // that order.
            SortedDictionary<int, string> dict = new SortedDictionary<int, string>()
            {
                { 0, "SOP" },
                { 1, "SOP'" },
                { 2, "SOP''" }
            };

            // The list repaints once for the three items, and index 0 is selected so each VDM
            // button sends SOP unless the user picks another entry.
            comboBox.BeginUpdate();
            comboBox.Items.AddRange(dict.Values.ToArray());
            comboBox.SelectedIndex = 0;
            comboBox.EndUpdate();
        }

        /// <summary>
        /// Calling this again while a worker exists does nothing, so only one polling worker runs
        /// at a time.
        /// </summary>
        private void startReadWorker()
        {
            // A running worker is kept as is, so repeated check box toggles or reconnects never
            // start a second polling loop.
            if (m_ReadWorker != null)
            {
                return;
            }

            m_ReadWorker = new Worker(ReadWorkerName);
            // Handlers are attached before RunWorkerAsync so the start and completion events of
            // this run are not missed.
            m_ReadWorker.WorkStarted += onReadWorkerStarted;
            m_ReadWorker.WorkCompleted += onReadWorkerCompleted;
            m_ReadWorker.DoWork += onReadWorkerDo;
            m_ReadWorker.RunWorkerAsync();
        }

        private void stopReadWorker()
        {
            // The field is passed by reference so the call can clear it, which lets
            // startReadWorker's null check create a new worker later.
            Worker.SafeDestroy(ref m_ReadWorker);
        }

        /// <summary>
        /// Called by the polling loop off the UI thread and by button handlers on it; the command
        /// handlers hold m_ReadWorkerTap around their calls so the two do not overlap.
        /// </summary>
        private void readStatus()
        {
            // Value-changed events of the status bits are held while all of them are read, and are
            // released when the using block ends.
            using (m_ReadingBits.ValueChangedEventTap().GetOneTimeFlag())
            {
                // Reads every bit gathered from the three status panels in the constructor.
                m_ReadingBits.NonBurstReadDev();
            }
        }

        private void readUICCommandResp()
        {
            // parseUICCommandResp, called right after this in ButtonGetUICOpCodeResp_Click, works
            // on UICProcessor.RespRegisterValues.
            UICProcessor.ReadResp();
        }

        /// <summary>
        /// Returns the opcode of the response that was read, or NO_OPERATION when anything fails.
        /// Failures are thrown only when throwEx is true. If no command is pending (m_LastOpCode is
        /// null), a response with any opcode is accepted and parsed.
        /// </summary>
        private int parseUICCommandResp(bool throwEx = false)
        {
            // Get parsed int value list
            int opCode;
            int[] regValues;
            // Because SplitResp runs before the try, an exception from it reaches the caller even
            // when throwEx is false, and the Get Command Response handler then shows it in its
            // error box.
            UICProcessor.SplitResp(UICProcessor.RespRegisterValues, out opCode, out regValues);

            try
            {
                // A pending command whose opcode differs from the reply is treated as an I/O
                // error, so a late reply to an earlier command is not decoded as the current one.
                if (m_LastOpCode.HasValue && (m_LastOpCode.Value != opCode))
                {
                    throw Exceptions.New<IOException>("Response opcode mismatched requested one.");
                } // if (m_LastOpCode.HasValue && (m_LastOpCode.Value != opCode))

                // The opcode table returns null for an opcode it does not know, which the next
                // check turns into NotSupportedException.
                UICOpCode uicOpCode = UICProcessor.UICOpCodes[opCode];

                if (uicOpCode == null)
                {
                    throw Exceptions.New<NotSupportedException>("OpCode {0} is not supported.", opCodeString(opCode));
                } // if (uicOpCode == null)

                // Opcodes other than the six listed are still returned as read, without being
                // decoded.
                switch (opCode)
                {
                    case UICFunc.DR_SWAP:
                    case UICFunc.PR_SWAP:
                    case UICFunc.VCONN_SWAP:
                        // The swap reply is still parsed, so an exception from the parser is
                        // caught or thrown below like any other failure, though the callback
                        // updates nothing.
                        USBCPDParser.ParseSwapResp(uicOpCode, regValues, onParseSwapRespCallback);
                        break;

                    case UICFunc.VDM_DISCOVER_ID:
                    case UICFunc.VDM_DISCOVER_SVID:
                    case UICFunc.VDM_DISCOVER_MODE:
                        USBCPDParser.DataRole dataRole;
                        // Any failure of the translation or of the enum parse is reported as the
                        // same IOException, so the caller cannot tell which step failed.
                        try
                        {
                            // The data role is queried when the response is parsed, not when the
                            // request was sent, so a role change in between is seen here.
                            dataRole = EnumTool.Parse<USBCPDParser.DataRole>(m_DataRoleQueryExpr.Translate(true));
                        }
                        catch
                        {
                            throw Exceptions.New<IOException>("Failed to get current data role.");
                        }

                        USBCPDParser.SOPs sop;
                        try
                        {
                            // Reading Value on a null SOP throws, and the catch turns that into an
                            // IOException. A VDM response can therefore only be parsed while the
                            // SOP from the VDM button click is still saved.
                            sop = (USBCPDParser.SOPs)m_LastSOP.Value;
                        }
                        catch
                        {
                            throw Exceptions.New<IOException>("Failed to detect requested SOP*.");
                        }

                        // The callback replaces the panel that matches the reply's opcode with the
                        // decoded strings.
                        USBCPDParser.ParseVDMDiscoverResp(uicOpCode, regValues, dataRole, sop, onParseVDMDiscoverRespCallback);
                        break;
                }

                // Reached for the six known opcodes once parsed and for any other listed opcode
                // without decoding.
                return opCode;
            }
            catch (Exception e)
            {
                if (throwEx)
                {
                    throw e;
                }

                // With throwEx false every failure inside the try, including a mismatched or
                // unsupported opcode, is reported only through this return value.
                return UICFunc.NO_OPERATION;
            }
        }

        /// <summary>
        /// Turning automatic reading on disables the manual Read Status button. The worker starts
        /// only when a device is connected, and HandleCmodCommConnected calls this again to start
        /// it later.
        /// </summary>
        private void handleCheckBoxStatusPollingCheckedChanged()
        {
            if (m_CheckBoxAutoReadStatus.Checked)
            {
                // The manual button stays disabled while the box is checked, even if no device is
                // connected and no worker runs.
                m_ButtonReadStatus.Enabled = false;

                if (AppData.IsCmodConnected)
                {
                    // Start the worker
                    startReadWorker();
                }
            } // if (m_CheckBoxAutoReadStatus.Checked)
            else
            {
                // Stop the worker
                stopReadWorker();

                // Unchecking always stops the worker first, so a manual read never runs beside the
                // polling loop.
                m_ButtonReadStatus.Enabled = true;
            } // if (m_CheckBoxAutoReadStatus.Checked) ... else
        }

        /// <summary>
        /// The manual response button is enabled only in manual mode and only while a command is
        /// pending.
        /// </summary>
        private void handleCheckBoxAutoGetUICOpCodeRespCheckedChanged()
        {
            if (m_CheckBoxAutoGetUICOpCodeResp.Checked)
            {
                // Automatic mode reads the reply as part of each command, so the manual button has
                // nothing to do.
                m_ButtonGetUICOpCodeResp.Enabled = false;
            } // if (m_CheckBoxAutoGetUICOpCodeResp.Checked)
            else
            {
                // Example: in manual mode after DR Swap was sent, m_LastOpCode is 0x35 and the
                // button is enabled; after Initialize clears it, the button is disabled.
                if (m_LastOpCode.HasValue)
                {
                    m_ButtonGetUICOpCodeResp.Enabled = true;
                }
                else
                {
                    m_ButtonGetUICOpCodeResp.Enabled = false;
                } // if (m_LastOpCode.HasValue) ... else
            } // if (m_CheckBoxAutoGetUICOpCodeResp.Checked) ... else
        }

        /// <summary>
        /// The whole page is disabled during the exchange so a second command cannot start. The
        /// finally block re-enables it even on error.
        /// </summary>
        private void handleUICCommandButtonClick(MaximButton button, int opCode, params int[] args)
        {
            // Callers must save the pending command before calling here; this method only clears
            // it, on success in automatic mode or on any failure.
            ClearServerStatusMessage();
            Enabled = false;

            try
            {
                // Checked inside the try so that a missing device also clears the pending command
                // and shows an error box.
                if (!AppData.IsCmodConnected)
                {
                    throw Exceptions.CMODNotConnException;
                }

                // While this flag is held, the polling worker skips its status read. Its register
                // traffic then cannot interleave with the command exchange below.
                using (m_ReadWorkerTap.GetOneTimeFlag())
                {
                    // Read status first
                    readStatus();

                    // The check box is read at send time, so toggling it afterwards does not
                    // change how this command's reply is handled.
                    if (m_CheckBoxAutoGetUICOpCodeResp.Checked)
                    {
                        // In automatic mode the reply is read and parsed in the same call. Errors
                        // propagate to the message box, and the pending command is cleared
                        // afterwards.
                        UICProcessor.SendReqSync(null, opCode, args);
                        // No separate response read is issued here; parsing works on what
                        // UICProcessor holds after SendReqSync returns, and the parser callbacks
                        // update the partner panels.
                        parseUICCommandResp(true);
                        // Cleared only after a successful parse; a failed one goes to the catch,
                        // which clears it too, so in automatic mode no command stays pending past
                        // this call.
                        saveLastUICCommand(null, null);

                        SetServerStatusMessage(button.Text + " done");
                    } // if (m_CheckBoxAutoGetUICOpCodeResp.Checked)
                    else
                    {
                        // In manual mode the pending opcode and SOP stay saved, so Get Command
                        // Response can match and decode the reply later.
                        UICProcessor.SendReqAsync(opCode, args);
                        // The pending state saved by the click handler was already applied to the
                        // manual button by saveLastUICCommand, so it is enabled once the page is
                        // re-enabled.
                        SetServerStatusMessage(button.Text + " sent");
                    } // if (m_CheckBoxAutoGetUICOpCodeResp.Checked) ... else
                }
            }
            catch (Exception e)
            {
                // Any failure drops the pending command. This disables the manual response button
                // until another command is sent.
                saveLastUICCommand(null, null);

                // FindForm gives the dialog its owner window, or null if the page is not on a
                // form.
                ErrMsgBox.Show(FindForm(), e, PageName, TelneVoFontType.Error);
            }
            finally
            {
                Enabled = true;
            }
        }

        /// <summary>
        /// Suspends the registers column from the outside in; resumeRegistersLayout resumes the
        /// same controls in the reverse order.
        /// </summary>
        private void suspendRegistersLayout()
        {
            m_TableLayoutPanelRegisters.SuspendLayout();

            m_GroupBoxBCStatus.SuspendLayout();
            m_GroupBoxCCPinStatus.SuspendLayout();
            m_GroupBoxDeviceRole.SuspendLayout();
        }

        /// <summary>
        /// Each control is resumed without an immediate layout and then laid out once, inner group
        /// boxes before the column panel.
        /// </summary>
        private void resumeRegistersLayout()
        {
            m_GroupBoxDeviceRole.ResumeLayout(false);
            m_GroupBoxDeviceRole.PerformLayout();

            m_GroupBoxCCPinStatus.ResumeLayout(false);
            m_GroupBoxCCPinStatus.PerformLayout();

            m_GroupBoxBCStatus.ResumeLayout(false);
            m_GroupBoxBCStatus.PerformLayout();

            m_TableLayoutPanelRegisters.ResumeLayout(false);
            m_TableLayoutPanelRegisters.PerformLayout();
        }

        /// <summary>
        /// Covers the middle column: its table, the partner info box and the scrolling SVID and
        /// mode panels with their tables.
        /// </summary>
        private void suspendUSBCPDLayout()
        {
            m_TableLayoutPanelUSBCPD.SuspendLayout();

            m_GroupBoxPartnerInfo.SuspendLayout();
            m_TableLayoutPanelPartnerInfo.SuspendLayout();

            m_GroupBoxPartnerSVID.SuspendLayout();
            m_PanelPartnerSVID.SuspendLayout();
            m_TableLayoutPanelPartnerSVID.SuspendLayout();

            m_GroupBoxPartnerMode.SuspendLayout();
            m_PanelPartnerMode.SuspendLayout();
            m_TableLayoutPanelPartnerMode.SuspendLayout();
        }

        /// <summary>
        /// Inner tables are resumed first so each parent lays out with its children's sizes already
        /// updated.
        /// </summary>
        private void resumeUSBCPDLayout()
        {
            m_TableLayoutPanelPartnerMode.ResumeLayout(false);
            m_TableLayoutPanelPartnerMode.PerformLayout();
            m_PanelPartnerMode.ResumeLayout(false);
            m_PanelPartnerMode.PerformLayout();
            m_GroupBoxPartnerMode.ResumeLayout(false);
            m_GroupBoxPartnerMode.PerformLayout();

            m_TableLayoutPanelPartnerSVID.ResumeLayout(false);
            m_TableLayoutPanelPartnerSVID.PerformLayout();
            m_PanelPartnerSVID.ResumeLayout(false);
            m_PanelPartnerSVID.PerformLayout();
            m_GroupBoxPartnerSVID.ResumeLayout(false);
            m_GroupBoxPartnerSVID.PerformLayout();

            m_TableLayoutPanelPartnerInfo.ResumeLayout(false);
            m_TableLayoutPanelPartnerInfo.PerformLayout();
            m_GroupBoxPartnerInfo.ResumeLayout(false);
            m_GroupBoxPartnerInfo.PerformLayout();

            m_TableLayoutPanelUSBCPD.ResumeLayout(false);
            m_TableLayoutPanelUSBCPD.PerformLayout();
        }

        /// <summary>
        /// Covers the command list and the three argument tables of the VDM buttons; the initialize
        /// box is not included.
        /// </summary>
        private void suspendUICOpCodeLayout()
        {
            m_GroupBoxUICOpCode.SuspendLayout();

            m_TableLayoutPanelUICOpCodeList.SuspendLayout();

            m_TableLayoutPanelVDMDiscoverIDArgs.SuspendLayout();
            m_TableLayoutPanelVDMDiscoverSVIDArgs.SuspendLayout();
            m_TableLayoutPanelVDMDiscoverModeArgs.SuspendLayout();
        }

        private void resumeUICOpCodeLayout()
        {
            m_TableLayoutPanelVDMDiscoverModeArgs.ResumeLayout(false);
            m_TableLayoutPanelVDMDiscoverModeArgs.PerformLayout();

            m_TableLayoutPanelVDMDiscoverSVIDArgs.ResumeLayout(false);
            m_TableLayoutPanelVDMDiscoverSVIDArgs.PerformLayout();

            m_TableLayoutPanelVDMDiscoverIDArgs.ResumeLayout(false);
            m_TableLayoutPanelVDMDiscoverIDArgs.PerformLayout();

            m_TableLayoutPanelUICOpCodeList.ResumeLayout(false);
            m_TableLayoutPanelUICOpCodeList.PerformLayout();

            m_GroupBoxUICOpCode.ResumeLayout(false);
            m_GroupBoxUICOpCode.PerformLayout();
        }

        /// <summary>
        /// Called before each Discover ID request and again when a reply arrives, so the three
        /// boxes show only the latest result.
        /// </summary>
        private void resetPartnerInfo()
        {
            m_TextBoxProductType.Clear();
            m_TextBoxVendor.Clear();
            m_TextBoxProduct.Clear();
        }

        private void resetPartnerSVID()
        {
            // Called before each SVID request and before a new result is added, so rows never pile
            // up across requests.
            m_TableLayoutPanelPartnerSVID.DeleteAllCells(true);
        }

        private void resetPartnerMode()
        {
            // Same reset for the mode table, used by the Discover Mode button and by its reply
            // callback.
            m_TableLayoutPanelPartnerMode.DeleteAllCells(true);
        }

        /// <summary>
        /// Adds one read-only text box per parsed entry, and each entry must be a string. A final
        /// 100% row takes the spare height so the boxes stay at the top. An empty array adds only
        /// that row.
        /// </summary>
        private void addParsedVDMDiscoverRespObjs(TableLayoutPanel tableLayoutPanel, object[] parsedObjs)
        {
            // The flag suspends layout of the whole page, so adding many rows triggers a single
            // layout pass when it is released.
            using (m_UpdateTap.GetOneTimeFlag())
            {
                // Add a text box to display each parsed Discover data
                tableLayoutPanel.ColumnCount = 1;
                tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                foreach (object s in parsedObjs)
                {
                    TextBox tb = new TextBox();
                    tb.ReadOnly = true;
                    tb.Dock = DockStyle.Fill;
                    // The cast throws for any entry that is not a string, and the exception
                    // travels back through the parser to parseUICCommandResp.
                    tb.Text = (string)s;

                    // The post-increment yields the index of the newly added row.
                    int row = tableLayoutPanel.RowCount++;
                    tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    tableLayoutPanel.Controls.Add(tb, 0, row);
                } // foreach (object s in parsedObjs)

                // Example: with RowCount 0 and two entries, the boxes go to rows 0 and 1, RowCount
                // reaches 2, and this step makes it 3 with the filler row at index 2.
                tableLayoutPanel.RowCount += 1;
                tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }
        }

        /// <summary>
        /// Swap replies update nothing on this page.
        /// </summary>
        private void onParseSwapRespCallback(UICOpCode uicOpCode, params object[] parsedObjs)
        {
            // Do nothing
        }

        private void onParseVDMDiscoverRespCallback(UICOpCode uicOpCode, params object[] parsedObjs)
        {
            // Only the three VDM opcodes are handled; any other opcode passed in leaves the panels
            // unchanged.
            switch (uicOpCode.OpCode)
            {
                case UICFunc.VDM_DISCOVER_ID:
                    // Reset again even though the click handler cleared the boxes, since a manual
                    // read can arrive after other commands.
                    resetPartnerInfo();

                    // A Discover ID result must carry at least three strings: product type, vendor
                    // and product.
                    m_TextBoxProductType.Text = (string)parsedObjs[0];
                    m_TextBoxVendor.Text = (string)parsedObjs[1];
                    m_TextBoxProduct.Text = (string)parsedObjs[2];
                    break;

                case UICFunc.VDM_DISCOVER_SVID:
                    // Replaces the SVID list rather than adding to it.
                    resetPartnerSVID();
                    addParsedVDMDiscoverRespObjs(m_TableLayoutPanelPartnerSVID, parsedObjs);
                    break;

                case UICFunc.VDM_DISCOVER_MODE:
                    resetPartnerMode();
                    addParsedVDMDiscoverRespObjs(m_TableLayoutPanelPartnerMode, parsedObjs);
                    break;
            }
        }

        private void onUpdateTapSuspended(EventArgs e)
        {
            // Suspends from the page down to the inner panels; onUpdateTapResumed undoes it in the
            // reverse order.
            SuspendLayout();

            m_TableLayoutPanelRoot.SuspendLayout();

            suspendRegistersLayout();
            suspendUSBCPDLayout();
            suspendUICOpCodeLayout();
        }

        /// <summary>
        /// Layout resumes in the reverse order of onUpdateTapSuspended: inner panels first, then
        /// the root panel, then the page.
        /// </summary>
        private void onUpdateTapResumed(EventArgs e)
        {
            resumeUICOpCodeLayout();
            resumeUSBCPDLayout();
            // The registers column is resumed last of the three, matching its being suspended
            // first.
            resumeRegistersLayout();

            m_TableLayoutPanelRoot.ResumeLayout(false);
            m_TableLayoutPanelRoot.PerformLayout();

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// QoS stays on for as long as the polling worker runs.
        /// </summary>
        private void onReadWorkerStarted(object sender, EventArgs e)
        {
            // Set on the shared AppData.CmodComm rather than on the page, and held until the
            // worker completes.
            AppData.CmodComm.QoS = true;
        }

        /// <summary>
        /// QoS is reset and the reference is cleared here, so a later startReadWorker creates a
        /// fresh worker.
        /// </summary>
        private void onReadWorkerCompleted(object sender, EventArgs e)
        {
            // Reset when the loop ends, whether by stopReadWorker or by the worker finishing on
            // its own.
            AppData.CmodComm.QoS = false;

            Worker.SafeDestroy(ref m_ReadWorker);
        }

        /// <summary>
        /// Polls the status registers about every ReadWorkerInterval ms until aborted. The read is
        /// skipped while m_ReadWorkerTap is suspended.
        /// </summary>
        private void onReadWorkerDo(object sender, EventArgs e)
        {
            // The sender is the worker running this loop, which may differ from m_ReadWorker once
            // that field has been cleared.
            Worker worker = (Worker)sender;

            while (!worker.Aborting)
            {
                worker.TimeStamp = DateTime.Now;
                // The timer is reset at the top of each pass and Sleep comes at the bottom, so
                // even a skipped read waits out the interval before the next check.
                worker.ResetSleepTimer(ReadWorkerInterval);

                // A command handler holds this tap while it talks to the device, so the pass is
                // skipped and the loop keeps sleeping until the flag is released.
                if (m_ReadWorkerTap.IsSuspended)
                {
                    // Do nothing
                }
                else
                {
                    try
                    {
                        // Errors are swallowed so a failed read, such as during a disconnect, does
                        // not end the loop; the next pass tries again.
                        readStatus();
                    }
                    catch
                    {
                        // Do nothing
                    }
                }

                worker.Sleep();
            } // while (!worker.Aborting)
        }

        /// <summary>
        /// The page is recovered from the tap owner. The layout work then runs synchronously on the
        /// UI thread, since a tap flag may be taken off that thread.
        /// </summary>
        private static void onUpdateTapSuspended(object sender, EventArgs e)
        {
            USBCPDPage _this = (USBCPDPage)((Tap)sender).Owner;
            // The layout work is sent to the UI thread, and the call waits for it before the tap
            // event returns.
            GUIThreading.BestInvokeSync<EventArgs>(_this, _this.onUpdateTapSuspended, e);
        }

        private static void onUpdateTapResumed(object sender, EventArgs e)
        {
            USBCPDPage _this = (USBCPDPage)((Tap)sender).Owner;
            // Same marshaling for resuming layout when the last flag is released.
            GUIThreading.BestInvokeSync<EventArgs>(_this, _this.onUpdateTapResumed, e);
        }

        /// <summary>
        /// AutoCheck is off for this box, so the click handler toggles it itself before acting on
        /// the new state.
        /// </summary>
        private void CheckBoxAutoRead_Click(object sender, EventArgs e)
        {
            // Toggled by hand because AutoCheck is off, so the handler always sees the new state.
            m_CheckBoxAutoReadStatus.ToggleChecked();
            handleCheckBoxStatusPollingCheckedChanged();
        }

        /// <summary>
        /// Takes no tap flag because this button is disabled while automatic reading is on, and
        /// unchecking the box stops the worker first.
        /// </summary>
        private void ButtonReadStatus_Click(object sender, EventArgs e)
        {
            SetServerStatusMessage(string.Empty);
            // The page is disabled so no other button can start device traffic during the read.
            Enabled = false;

            try
            {
                if (!AppData.IsCmodConnected)
                {
                    throw Exceptions.CMODNotConnException;
                }

                readStatus();
                // Shown only when the read completes without an exception.
                SetServerStatusMessage("Status refreshed");
            }
            catch (Exception err)
            {
                ErrMsgBox.Show(FindForm(), err, PageName, TelneVoFontType.Error);
            }
            finally
            {
                Enabled = true;
            }
        }

        private void CheckBoxAutoGetUICOpCodeResp_Click(object sender, EventArgs e)
        {
            // Same manual toggle as the status box, followed by re-evaluating the manual response
            // button.
            m_CheckBoxAutoGetUICOpCodeResp.ToggleChecked();
            handleCheckBoxAutoGetUICOpCodeRespCheckedChanged();
        }

        /// <summary>
        /// The pending command is not cleared after a read, so the button stays enabled and the
        /// same reply can be read again.
        /// </summary>
        private void ButtonGetUICOpCodeResp_Click(object sender, EventArgs e)
        {
            SetServerStatusMessage(string.Empty);
            // Disabling the page keeps command buttons from changing the pending opcode while this
            // read runs.
            Enabled = false;

            try
            {
                if (!AppData.IsCmodConnected)
                {
                    throw Exceptions.CMODNotConnException;
                }

                // Status, response read and parse happen under the flag, so no polling read falls
                // between them.
                using (m_ReadWorkerTap.GetOneTimeFlag())
                {
                    // Read status first
                    readStatus();

                    // Read command response
                    readUICCommandResp();
                    // throwEx is left false, so only failures from the read or from splitting the
                    // reply reach the error box.
                    int opCode = parseUICCommandResp();

                    // Parsing here runs without throwEx, so a mismatch, an unsupported opcode or a
                    // data role failure also lands in this branch instead of showing an error box.
                    if (opCode <= 0) // UICFunc.NO_OPERATION or invalid opcode
                    {
                        SetServerStatusMessage("No OpCode read");
                    }
                    else
                    {
                        // Example: a decoded Discover ID reply gives a status of OpCode followed
                        // by the hex text of 0x41.
                        SetServerStatusMessage("OpCode {0} read", opCodeString(opCode));
                    }
                }
            }
            catch (Exception err)
            {
                ErrMsgBox.Show(FindForm(), err, PageName, TelneVoFontType.Error);
            }
            finally
            {
                Enabled = true;
            }
        }

        private void ButtonUICOpCodeInitialize_Click(object sender, EventArgs e)
        {
            SetServerStatusMessage(string.Empty);
            Enabled = false;

            // Clearing the pending command first also disables the manual response button in
            // manual mode.
            try
            {
                // Reset buffered vars
                saveLastUICCommand(null, null);

                // The partner panels are emptied before the connection check, so they clear even
                // when no device is connected.
                resetPartnerInfo();
                resetPartnerSVID();
                resetPartnerMode();

                m_TextBoxProductType.Clear();
                m_TextBoxVendor.Clear();
                m_TextBoxProduct.Clear();

                m_TableLayoutPanelPartnerSVID.DeleteAllCells(true);
                m_TableLayoutPanelPartnerMode.DeleteAllCells(true);

                // Proceed to initialization steps
                if (!AppData.IsCmodConnected)
                {
                    // Thrown after the reset so a failed initialize still leaves no pending
                    // command and no stale partner data.
                    throw Exceptions.CMODNotConnException;
                }

                // Both requests run under the flag so the polling loop cannot read status between
                // them.
                using (m_ReadWorkerTap.GetOneTimeFlag())
                {
                    // Read status first
                    readStatus();

                    // Initialize UIC
                    // Explicitly write below to (re-)initialize registers
                    UICProcessor.SendReqSync(null, 0x1B, new int[] { 0xC5, 0x00, 0x00, 0x00, 0x38, 0x19, 0x04, 0xE8 });
                    // The two fixed requests are sent with SendReqSync in this order, with their
                    // bytes passed as written; the second is sent only if the first returns
                    // without an exception.
                    UICProcessor.SendReqSync(null, 0x38, new int[] { 0x2A });
                }

                // Set only after both requests succeed; any exception skips it and shows the error
                // box instead.
                SetServerStatusMessage("USB-C PD Initialized");
            }
            catch (Exception err)
            {
                ErrMsgBox.Show(FindForm(), err, PageName, TelneVoFontType.Error);
            }
            finally
            {
                Enabled = true;
            }
        }

        private void ButtonDRSwap_Click(object sender, EventArgs e)
        {
            // The swap opcode is saved before sending so a manual-mode reply can be matched
            // against it; the null SOP clears any VDM SOP.
            saveLastUICCommand(UICFunc.DR_SWAP, null);
            handleUICCommandButtonClick((MaximButton)sender, UICFunc.DR_SWAP);
        }

        private void ButtonPRSwap_Click(object sender, EventArgs e)
        {
            // Same order as DR Swap: save pending state, then send without arguments.
            saveLastUICCommand(UICFunc.PR_SWAP, null);
            handleUICCommandButtonClick((MaximButton)sender, UICFunc.PR_SWAP);
        }

        private void ButtonVCONNSwap_Click(object sender, EventArgs e)
        {
            // Same order as DR Swap: save pending state, then send without arguments.
            saveLastUICCommand(UICFunc.VCONN_SWAP, null);
            handleUICCommandButtonClick((MaximButton)sender, UICFunc.VCONN_SWAP);
        }

        private void ButtonVDMDiscoverID_Click(object sender, EventArgs e)
        {
            // The old result is cleared before sending, so a failed request leaves the panel empty
            // rather than stale.
            resetPartnerInfo();
            // The selected SOP index is both saved for decoding the reply and sent as the only
            // argument.
            saveLastUICCommand(UICFunc.VDM_DISCOVER_ID, m_ComboBoxVDMDiscoverIDSOP.SelectedIndex);
            handleUICCommandButtonClick((MaximButton)sender, UICFunc.VDM_DISCOVER_ID, m_ComboBoxVDMDiscoverIDSOP.SelectedIndex);
        }

        private void ButtonVDMDiscoverSVID_Click(object sender, EventArgs e)
        {
            resetPartnerSVID();
            // Mirrors Discover ID: clear, save opcode and SOP index, then send the index as the
            // only argument.
            saveLastUICCommand(UICFunc.VDM_DISCOVER_SVID, m_ComboBoxVDMDiscoverSVIDSOP.SelectedIndex);
            handleUICCommandButtonClick((MaximButton)sender, UICFunc.VDM_DISCOVER_SVID, m_ComboBoxVDMDiscoverSVIDSOP.SelectedIndex);
        }

        private void ButtonVDMDiscoverMode_Click(object sender, EventArgs e)
        {
            // The SVID is sent low byte first. For example, 0xFF01 gives the args { sop, 0x01,
            // 0xFF }.
            ushort svidInput = (ushort)m_ByteTextBoxVDMDiscoverModeSVID.Number;
            int[] args = new int[] { m_ComboBoxVDMDiscoverModeSOP.SelectedIndex, svidInput.LowerByte(), svidInput.UpperByte() };

            // The args are built before the reset and save, so a text box read error leaves the
            // mode panel and the pending command as they were.
            resetPartnerMode();
            saveLastUICCommand(UICFunc.VDM_DISCOVER_MODE, m_ComboBoxVDMDiscoverModeSOP.SelectedIndex);
            handleUICCommandButtonClick((MaximButton)sender, UICFunc.VDM_DISCOVER_MODE, args);
        }

        protected override void Dispose(bool disposing)
        {
            // The status polling goes with the page.
            if (disposing)
                stopReadWorker();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the control tree: a three-column root with the status registers on the left,
        /// partner info in the middle and the command list on the right. Both Automatically check
        /// boxes start checked with AutoCheck off, and every button and check box gets its Click
        /// handler here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            m_TableLayoutPanelRoot = new TableLayoutPanel(components);
            m_TableLayoutPanelUSBCPD = new TableLayoutPanel(components);
            m_GroupBoxUICOpCodePolling = new GroupBox();
            m_TableLayoutPanelUICOpcodePolling = new TableLayoutPanel(components);
            m_ButtonGetUICOpCodeResp = new MaximButton();
            m_CheckBoxAutoGetUICOpCodeResp = new CheckBox();
            m_GroupBoxPartnerInfo = new GroupBox();
            m_TableLayoutPanelPartnerInfo = new TableLayoutPanel(components);
            m_LabelProductType = new Label();
            m_LabelVendor = new Label();
            m_LabelProduct = new Label();
            m_TextBoxProductType = new TextBox();
            m_TextBoxVendor = new TextBox();
            m_TextBoxProduct = new TextBox();
            m_GroupBoxPartnerSVID = new GroupBox();
            m_PanelPartnerSVID = new Panel();
            m_TableLayoutPanelPartnerSVID = new TableLayoutPanel(components);
            m_GroupBoxPartnerMode = new GroupBox();
            m_PanelPartnerMode = new Panel();
            m_TableLayoutPanelPartnerMode = new TableLayoutPanel(components);
            m_TableLayoutPanelRegisters = new TableLayoutPanel(components);
            m_GroupBoxCCPinStatus = new GroupBox();
            m_GroupBoxBCStatus = new GroupBox();
            m_GroupBoxDeviceRole = new GroupBox();
            m_GroupBoxRegisterControlOptions = new GroupBox();
            m_TableLayoutPanelStatusPolling = new TableLayoutPanel(components);
            m_CheckBoxAutoReadStatus = new CheckBox();
            m_ButtonReadStatus = new MaximButton();
            m_TableLayoutPanelUICOpcode = new TableLayoutPanel(components);
            m_GroupBoxUICOpCodeInit = new GroupBox();
            m_TableLayoutPanelUICOpCodeInit = new TableLayoutPanel(components);
            m_ButtonUICOpCodeInitialize = new MaximButton();
            m_GroupBoxUICOpCode = new GroupBox();
            m_TableLayoutPanelUICOpCodeList = new TableLayoutPanel(components);
            m_ButtonVDMDiscoverMode = new MaximButton();
            m_ButtonVDMDiscoverSVID = new MaximButton();
            m_ButtonVDMDiscoverID = new MaximButton();
            m_ButtonVCONNSwap = new MaximButton();
            m_ButtonPRSwap = new MaximButton();
            m_ButtonDRSwap = new MaximButton();
            m_TableLayoutPanelVDMDiscoverIDArgs = new TableLayoutPanel(components);
            m_ComboBoxVDMDiscoverIDSOP = new ComboBox();
            label1 = new Label();
            m_TableLayoutPanelVDMDiscoverSVIDArgs = new TableLayoutPanel(components);
            m_ComboBoxVDMDiscoverSVIDSOP = new ComboBox();
            label2 = new Label();
            m_TableLayoutPanelVDMDiscoverModeArgs = new TableLayoutPanel(components);
            m_ComboBoxVDMDiscoverModeSOP = new ComboBox();
            label3 = new Label();
            m_ByteTextBoxVDMDiscoverModeSVID = new ByteTextBox();
            label4 = new Label();
            m_ToolTip = new SydaTra(components);
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelUSBCPD.SuspendLayout();
            m_GroupBoxUICOpCodePolling.SuspendLayout();
            m_TableLayoutPanelUICOpcodePolling.SuspendLayout();
            m_GroupBoxPartnerInfo.SuspendLayout();
            m_TableLayoutPanelPartnerInfo.SuspendLayout();
            m_GroupBoxPartnerSVID.SuspendLayout();
            m_PanelPartnerSVID.SuspendLayout();
            m_GroupBoxPartnerMode.SuspendLayout();
            m_PanelPartnerMode.SuspendLayout();
            m_TableLayoutPanelRegisters.SuspendLayout();
            m_GroupBoxRegisterControlOptions.SuspendLayout();
            m_TableLayoutPanelStatusPolling.SuspendLayout();
            m_TableLayoutPanelUICOpcode.SuspendLayout();
            m_GroupBoxUICOpCodeInit.SuspendLayout();
            m_TableLayoutPanelUICOpCodeInit.SuspendLayout();
            m_GroupBoxUICOpCode.SuspendLayout();
            m_TableLayoutPanelUICOpCodeList.SuspendLayout();
            m_TableLayoutPanelVDMDiscoverIDArgs.SuspendLayout();
            m_TableLayoutPanelVDMDiscoverSVIDArgs.SuspendLayout();
            m_TableLayoutPanelVDMDiscoverModeArgs.SuspendLayout();
            SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            m_TableLayoutPanelRoot.AutoSize = true;
            m_TableLayoutPanelRoot.BackColor = Color.White;
            m_TableLayoutPanelRoot.ColumnCount = 3;
            m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            m_TableLayoutPanelRoot.Controls.Add(m_TableLayoutPanelUSBCPD, 1, 0);
            m_TableLayoutPanelRoot.Controls.Add(m_TableLayoutPanelRegisters, 0, 0);
            m_TableLayoutPanelRoot.Controls.Add(m_TableLayoutPanelUICOpcode, 2, 0);
            m_TableLayoutPanelRoot.Dock = DockStyle.Fill;
            m_TableLayoutPanelRoot.Location = new Point(0, 0);
            m_TableLayoutPanelRoot.Margin = new Padding(0);
            m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            m_TableLayoutPanelRoot.RowCount = 1;
            m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelRoot.Size = new Size(800, 600);
            m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_TableLayoutPanelUSBCPD
            // 
            m_TableLayoutPanelUSBCPD.AutoSize = true;
            m_TableLayoutPanelUSBCPD.BackColor = Color.White;
            m_TableLayoutPanelUSBCPD.ColumnCount = 1;
            m_TableLayoutPanelUSBCPD.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelUSBCPD.Controls.Add(m_GroupBoxUICOpCodePolling, 0, 3);
            m_TableLayoutPanelUSBCPD.Controls.Add(m_GroupBoxPartnerInfo, 0, 0);
            m_TableLayoutPanelUSBCPD.Controls.Add(m_GroupBoxPartnerSVID, 0, 1);
            m_TableLayoutPanelUSBCPD.Controls.Add(m_GroupBoxPartnerMode, 0, 2);
            m_TableLayoutPanelUSBCPD.Dock = DockStyle.Fill;
            m_TableLayoutPanelUSBCPD.Location = new Point(266, 0);
            m_TableLayoutPanelUSBCPD.Margin = new Padding(0);
            m_TableLayoutPanelUSBCPD.Name = "m_TableLayoutPanelUSBCPD";
            m_TableLayoutPanelUSBCPD.RowCount = 4;
            m_TableLayoutPanelUSBCPD.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            m_TableLayoutPanelUSBCPD.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            m_TableLayoutPanelUSBCPD.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            m_TableLayoutPanelUSBCPD.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            m_TableLayoutPanelUSBCPD.Size = new Size(266, 600);
            m_TableLayoutPanelUSBCPD.TabIndex = 0;
            // 
            // m_GroupBoxUICOpCodePolling
            // 
            m_GroupBoxUICOpCodePolling.AutoSize = true;
            m_GroupBoxUICOpCodePolling.BackgroundColor = Color.White;
            m_GroupBoxUICOpCodePolling.Controls.Add(m_TableLayoutPanelUICOpcodePolling);
            m_GroupBoxUICOpCodePolling.Dock = DockStyle.Fill;
            m_GroupBoxUICOpCodePolling.Location = new Point(3, 549);
            m_GroupBoxUICOpCodePolling.Name = "m_GroupBoxUICOpCodePolling";
            m_GroupBoxUICOpCodePolling.Padding = new Padding(3, 9, 3, 3);
            m_GroupBoxUICOpCodePolling.Size = new Size(260, 48);
            m_GroupBoxUICOpCodePolling.TabIndex = 0;
            m_GroupBoxUICOpCodePolling.TabStop = false;
            // 
            // m_TableLayoutPanelUICOpcodePolling
            // 
            m_TableLayoutPanelUICOpcodePolling.AutoSize = true;
            m_TableLayoutPanelUICOpcodePolling.BackColor = Color.White;
            m_TableLayoutPanelUICOpcodePolling.ColumnCount = 2;
            m_TableLayoutPanelUICOpcodePolling.ColumnStyles.Add(new ColumnStyle());
            m_TableLayoutPanelUICOpcodePolling.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelUICOpcodePolling.Controls.Add(m_ButtonGetUICOpCodeResp, 1, 0);
            m_TableLayoutPanelUICOpcodePolling.Controls.Add(m_CheckBoxAutoGetUICOpCodeResp, 0, 0);
            m_TableLayoutPanelUICOpcodePolling.Dock = DockStyle.Fill;
            m_TableLayoutPanelUICOpcodePolling.Location = new Point(3, 23);
            m_TableLayoutPanelUICOpcodePolling.Margin = new Padding(0);
            m_TableLayoutPanelUICOpcodePolling.Name = "m_TableLayoutPanelUICOpcodePolling";
            m_TableLayoutPanelUICOpcodePolling.RowCount = 1;
            m_TableLayoutPanelUICOpcodePolling.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelUICOpcodePolling.Size = new Size(254, 22);
            m_TableLayoutPanelUICOpcodePolling.TabIndex = 0;
            // 
            // m_ButtonGetUICOpCodeResp
            // 
            m_ButtonGetUICOpCodeResp.Dock = DockStyle.Fill;
            m_ButtonGetUICOpCodeResp.Location = new Point(98, 0);
            m_ButtonGetUICOpCodeResp.Margin = new Padding(0);
            m_ButtonGetUICOpCodeResp.Name = "m_ButtonGetUICOpCodeResp";
            m_ButtonGetUICOpCodeResp.Size = new Size(156, 22);
            m_ButtonGetUICOpCodeResp.TabIndex = 0;
            m_ButtonGetUICOpCodeResp.Text = "Get Command Response";
            m_ToolTip.SetToolTip(m_ButtonGetUICOpCodeResp, "Click to read command response immediately");
            m_ButtonGetUICOpCodeResp.UseVisualStyleBackColor = true;
            m_ButtonGetUICOpCodeResp.Click += new EventHandler(ButtonGetUICOpCodeResp_Click);
            // 
            // m_CheckBoxAutoGetUICOpCodeResp
            // 
            m_CheckBoxAutoGetUICOpCodeResp.AutoCheck = false;
            m_CheckBoxAutoGetUICOpCodeResp.AutoSize = true;
            m_CheckBoxAutoGetUICOpCodeResp.Checked = true;
            m_CheckBoxAutoGetUICOpCodeResp.CheckState = CheckState.Checked;
            m_CheckBoxAutoGetUICOpCodeResp.Dock = DockStyle.Fill;
            m_CheckBoxAutoGetUICOpCodeResp.Location = new Point(0, 3);
            m_CheckBoxAutoGetUICOpCodeResp.Margin = new Padding(0);
            m_CheckBoxAutoGetUICOpCodeResp.Name = "m_CheckBoxAutoGetUICOpCodeResp";
            m_CheckBoxAutoGetUICOpCodeResp.Size = new Size(98, 19);
            m_CheckBoxAutoGetUICOpCodeResp.TabIndex = 0;
            m_CheckBoxAutoGetUICOpCodeResp.Text = "Automatically";
            m_ToolTip.SetToolTip(m_CheckBoxAutoGetUICOpCodeResp, "If checked, get command response automatically");
            m_CheckBoxAutoGetUICOpCodeResp.UseVisualStyleBackColor = true;
            m_CheckBoxAutoGetUICOpCodeResp.Click += new EventHandler(CheckBoxAutoGetUICOpCodeResp_Click);
            // 
            // m_GroupBoxPartnerInfo
            // 
            m_GroupBoxPartnerInfo.AutoSize = true;
            m_GroupBoxPartnerInfo.BackgroundColor = Color.White;
            m_GroupBoxPartnerInfo.Controls.Add(m_TableLayoutPanelPartnerInfo);
            m_GroupBoxPartnerInfo.Dock = DockStyle.Fill;
            m_GroupBoxPartnerInfo.Location = new Point(3, 3);
            m_GroupBoxPartnerInfo.Name = "m_GroupBoxPartnerInfo";
            m_GroupBoxPartnerInfo.Padding = new Padding(3, 9, 3, 3);
            m_GroupBoxPartnerInfo.Size = new Size(260, 176);
            m_GroupBoxPartnerInfo.TabIndex = 0;
            m_GroupBoxPartnerInfo.TabStop = false;
            m_GroupBoxPartnerInfo.Text = "Partner Info";
            // 
            // m_TableLayoutPanelPartnerInfo
            // 
            m_TableLayoutPanelPartnerInfo.AutoSize = true;
            m_TableLayoutPanelPartnerInfo.BackColor = Color.White;
            m_TableLayoutPanelPartnerInfo.ColumnCount = 2;
            m_TableLayoutPanelPartnerInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
            m_TableLayoutPanelPartnerInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelPartnerInfo.Controls.Add(m_LabelProductType, 0, 0);
            m_TableLayoutPanelPartnerInfo.Controls.Add(m_LabelVendor, 0, 1);
            m_TableLayoutPanelPartnerInfo.Controls.Add(m_LabelProduct, 0, 2);
            m_TableLayoutPanelPartnerInfo.Controls.Add(m_TextBoxProductType, 1, 0);
            m_TableLayoutPanelPartnerInfo.Controls.Add(m_TextBoxVendor, 1, 1);
            m_TableLayoutPanelPartnerInfo.Controls.Add(m_TextBoxProduct, 1, 2);
            m_TableLayoutPanelPartnerInfo.Dock = DockStyle.Fill;
            m_TableLayoutPanelPartnerInfo.Location = new Point(3, 23);
            m_TableLayoutPanelPartnerInfo.Margin = new Padding(0);
            m_TableLayoutPanelPartnerInfo.Name = "m_TableLayoutPanelPartnerInfo";
            m_TableLayoutPanelPartnerInfo.RowCount = 4;
            m_TableLayoutPanelPartnerInfo.RowStyles.Add(new RowStyle());
            m_TableLayoutPanelPartnerInfo.RowStyles.Add(new RowStyle());
            m_TableLayoutPanelPartnerInfo.RowStyles.Add(new RowStyle());
            m_TableLayoutPanelPartnerInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelPartnerInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelPartnerInfo.Size = new Size(254, 150);
            m_TableLayoutPanelPartnerInfo.TabIndex = 0;
            // 
            // m_LabelProductType
            // 
            m_LabelProductType.AutoSize = true;
            m_LabelProductType.Dock = DockStyle.Fill;
            m_LabelProductType.Location = new Point(3, 0);
            m_LabelProductType.Name = "m_LabelProductType";
            m_LabelProductType.Size = new Size(77, 27);
            m_LabelProductType.TabIndex = 0;
            m_LabelProductType.Text = "Product Type";
            m_LabelProductType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_LabelVendor
            // 
            m_LabelVendor.AutoSize = true;
            m_LabelVendor.Dock = DockStyle.Fill;
            m_LabelVendor.Location = new Point(3, 27);
            m_LabelVendor.Name = "m_LabelVendor";
            m_LabelVendor.Size = new Size(77, 27);
            m_LabelVendor.TabIndex = 0;
            m_LabelVendor.Text = "Vendor";
            m_LabelVendor.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_LabelProduct
            // 
            m_LabelProduct.AutoSize = true;
            m_LabelProduct.Dock = DockStyle.Fill;
            m_LabelProduct.Location = new Point(3, 54);
            m_LabelProduct.Name = "m_LabelProduct";
            m_LabelProduct.Size = new Size(77, 27);
            m_LabelProduct.TabIndex = 0;
            m_LabelProduct.Text = "Product";
            m_LabelProduct.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_TextBoxProductType
            // 
            m_TextBoxProductType.Dock = DockStyle.Fill;
            m_TextBoxProductType.Location = new Point(86, 3);
            m_TextBoxProductType.Name = "m_TextBoxProductType";
            m_TextBoxProductType.ReadOnly = true;
            m_TextBoxProductType.Size = new Size(165, 21);
            m_TextBoxProductType.TabIndex = 0;
            m_TextBoxProductType.TabStop = false;
            // 
            // m_TextBoxVendor
            // 
            m_TextBoxVendor.Dock = DockStyle.Fill;
            m_TextBoxVendor.Location = new Point(86, 30);
            m_TextBoxVendor.Name = "m_TextBoxVendor";
            m_TextBoxVendor.ReadOnly = true;
            m_TextBoxVendor.Size = new Size(165, 21);
            m_TextBoxVendor.TabIndex = 0;
            m_TextBoxVendor.TabStop = false;
            // 
            // m_TextBoxProduct
            // 
            m_TextBoxProduct.Dock = DockStyle.Fill;
            m_TextBoxProduct.Location = new Point(86, 57);
            m_TextBoxProduct.Name = "m_TextBoxProduct";
            m_TextBoxProduct.ReadOnly = true;
            m_TextBoxProduct.Size = new Size(165, 21);
            m_TextBoxProduct.TabIndex = 0;
            m_TextBoxProduct.TabStop = false;
            // 
            // m_GroupBoxPartnerSVID
            // 
            m_GroupBoxPartnerSVID.AutoSize = true;
            m_GroupBoxPartnerSVID.BackgroundColor = Color.White;
            m_GroupBoxPartnerSVID.Controls.Add(m_PanelPartnerSVID);
            m_GroupBoxPartnerSVID.Dock = DockStyle.Fill;
            m_GroupBoxPartnerSVID.Location = new Point(3, 185);
            m_GroupBoxPartnerSVID.Name = "m_GroupBoxPartnerSVID";
            m_GroupBoxPartnerSVID.Padding = new Padding(3, 9, 3, 3);
            m_GroupBoxPartnerSVID.Size = new Size(260, 176);
            m_GroupBoxPartnerSVID.TabIndex = 0;
            m_GroupBoxPartnerSVID.TabStop = false;
            m_GroupBoxPartnerSVID.Text = "Partner SVID";
            // 
            // m_PanelPartnerSVID
            // 
            m_PanelPartnerSVID.AutoScroll = true;
            m_PanelPartnerSVID.AutoSize = true;
            m_PanelPartnerSVID.Controls.Add(m_TableLayoutPanelPartnerSVID);
            m_PanelPartnerSVID.Dock = DockStyle.Fill;
            m_PanelPartnerSVID.Location = new Point(3, 23);
            m_PanelPartnerSVID.Margin = new Padding(0);
            m_PanelPartnerSVID.Name = "m_PanelPartnerSVID";
            m_PanelPartnerSVID.Size = new Size(254, 150);
            m_PanelPartnerSVID.TabIndex = 0;
            // 
            // m_TableLayoutPanelPartnerSVID
            // 
            m_TableLayoutPanelPartnerSVID.AutoSize = true;
            m_TableLayoutPanelPartnerSVID.BackColor = Color.White;
            m_TableLayoutPanelPartnerSVID.ColumnCount = 1;
            m_TableLayoutPanelPartnerSVID.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelPartnerSVID.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelPartnerSVID.Dock = DockStyle.Top;
            m_TableLayoutPanelPartnerSVID.Location = new Point(0, 0);
            m_TableLayoutPanelPartnerSVID.Margin = new Padding(0);
            m_TableLayoutPanelPartnerSVID.Name = "m_TableLayoutPanelPartnerSVID";
            m_TableLayoutPanelPartnerSVID.RowCount = 1;
            m_TableLayoutPanelPartnerSVID.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelPartnerSVID.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelPartnerSVID.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelPartnerSVID.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelPartnerSVID.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelPartnerSVID.Size = new Size(254, 0);
            m_TableLayoutPanelPartnerSVID.TabIndex = 0;
            // 
            // m_GroupBoxPartnerMode
            // 
            m_GroupBoxPartnerMode.AutoSize = true;
            m_GroupBoxPartnerMode.BackgroundColor = Color.White;
            m_GroupBoxPartnerMode.Controls.Add(m_PanelPartnerMode);
            m_GroupBoxPartnerMode.Dock = DockStyle.Fill;
            m_GroupBoxPartnerMode.Location = new Point(3, 367);
            m_GroupBoxPartnerMode.Name = "m_GroupBoxPartnerMode";
            m_GroupBoxPartnerMode.Padding = new Padding(3, 9, 3, 3);
            m_GroupBoxPartnerMode.Size = new Size(260, 176);
            m_GroupBoxPartnerMode.TabIndex = 0;
            m_GroupBoxPartnerMode.TabStop = false;
            m_GroupBoxPartnerMode.Text = "Partner Mode";
            // 
            // m_PanelPartnerMode
            // 
            m_PanelPartnerMode.AutoScroll = true;
            m_PanelPartnerMode.AutoSize = true;
            m_PanelPartnerMode.Controls.Add(m_TableLayoutPanelPartnerMode);
            m_PanelPartnerMode.Dock = DockStyle.Fill;
            m_PanelPartnerMode.Location = new Point(3, 23);
            m_PanelPartnerMode.Margin = new Padding(0);
            m_PanelPartnerMode.Name = "m_PanelPartnerMode";
            m_PanelPartnerMode.Size = new Size(254, 150);
            m_PanelPartnerMode.TabIndex = 0;
            // 
            // m_TableLayoutPanelPartnerMode
            // 
            m_TableLayoutPanelPartnerMode.AutoSize = true;
            m_TableLayoutPanelPartnerMode.BackColor = Color.White;
            m_TableLayoutPanelPartnerMode.ColumnCount = 1;
            m_TableLayoutPanelPartnerMode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelPartnerMode.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelPartnerMode.Dock = DockStyle.Top;
            m_TableLayoutPanelPartnerMode.Location = new Point(0, 0);
            m_TableLayoutPanelPartnerMode.Margin = new Padding(0);
            m_TableLayoutPanelPartnerMode.Name = "m_TableLayoutPanelPartnerMode";
            m_TableLayoutPanelPartnerMode.RowCount = 1;
            m_TableLayoutPanelPartnerMode.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelPartnerMode.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelPartnerMode.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelPartnerMode.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelPartnerMode.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelPartnerMode.Size = new Size(254, 0);
            m_TableLayoutPanelPartnerMode.TabIndex = 2;
            // 
            // m_TableLayoutPanelRegisters
            // 
            m_TableLayoutPanelRegisters.AutoSize = true;
            m_TableLayoutPanelRegisters.BackColor = Color.White;
            m_TableLayoutPanelRegisters.ColumnCount = 1;
            m_TableLayoutPanelRegisters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelRegisters.Controls.Add(m_GroupBoxCCPinStatus, 0, 1);
            m_TableLayoutPanelRegisters.Controls.Add(m_GroupBoxBCStatus, 0, 0);
            m_TableLayoutPanelRegisters.Controls.Add(m_GroupBoxDeviceRole, 0, 2);
            m_TableLayoutPanelRegisters.Controls.Add(m_GroupBoxRegisterControlOptions, 0, 3);
            m_TableLayoutPanelRegisters.Dock = DockStyle.Fill;
            m_TableLayoutPanelRegisters.Location = new Point(0, 0);
            m_TableLayoutPanelRegisters.Margin = new Padding(0);
            m_TableLayoutPanelRegisters.Name = "m_TableLayoutPanelRegisters";
            m_TableLayoutPanelRegisters.RowCount = 4;
            m_TableLayoutPanelRegisters.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            m_TableLayoutPanelRegisters.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            m_TableLayoutPanelRegisters.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            m_TableLayoutPanelRegisters.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            m_TableLayoutPanelRegisters.Size = new Size(266, 600);
            m_TableLayoutPanelRegisters.TabIndex = 0;
            // 
            // m_GroupBoxCCPinStatus
            // 
            m_GroupBoxCCPinStatus.AutoSize = true;
            m_GroupBoxCCPinStatus.BackgroundColor = Color.White;
            m_GroupBoxCCPinStatus.Dock = DockStyle.Fill;
            m_GroupBoxCCPinStatus.Location = new Point(3, 185);
            m_GroupBoxCCPinStatus.Name = "m_GroupBoxCCPinStatus";
            m_GroupBoxCCPinStatus.Padding = new Padding(3, 9, 3, 3);
            m_GroupBoxCCPinStatus.Size = new Size(260, 176);
            m_GroupBoxCCPinStatus.TabIndex = 0;
            m_GroupBoxCCPinStatus.TabStop = false;
            m_GroupBoxCCPinStatus.Text = "CC Pin Status";
            // 
            // m_GroupBoxBCStatus
            // 
            m_GroupBoxBCStatus.AutoSize = true;
            m_GroupBoxBCStatus.BackgroundColor = Color.White;
            m_GroupBoxBCStatus.Dock = DockStyle.Fill;
            m_GroupBoxBCStatus.Location = new Point(3, 3);
            m_GroupBoxBCStatus.Name = "m_GroupBoxBCStatus";
            m_GroupBoxBCStatus.Padding = new Padding(3, 9, 3, 3);
            m_GroupBoxBCStatus.Size = new Size(260, 176);
            m_GroupBoxBCStatus.TabIndex = 0;
            m_GroupBoxBCStatus.TabStop = false;
            m_GroupBoxBCStatus.Text = "BC Status";
            // 
            // m_GroupBoxDeviceRole
            // 
            m_GroupBoxDeviceRole.AutoSize = true;
            m_GroupBoxDeviceRole.BackgroundColor = Color.White;
            m_GroupBoxDeviceRole.Dock = DockStyle.Fill;
            m_GroupBoxDeviceRole.Location = new Point(3, 367);
            m_GroupBoxDeviceRole.Name = "m_GroupBoxDeviceRole";
            m_GroupBoxDeviceRole.Padding = new Padding(3, 9, 3, 3);
            m_GroupBoxDeviceRole.Size = new Size(260, 176);
            m_GroupBoxDeviceRole.TabIndex = 0;
            m_GroupBoxDeviceRole.TabStop = false;
            m_GroupBoxDeviceRole.Text = "Device Role";
            // 
            // m_GroupBoxRegisterControlOptions
            // 
            m_GroupBoxRegisterControlOptions.AutoSize = true;
            m_GroupBoxRegisterControlOptions.BackgroundColor = Color.White;
            m_GroupBoxRegisterControlOptions.Controls.Add(m_TableLayoutPanelStatusPolling);
            m_GroupBoxRegisterControlOptions.Dock = DockStyle.Fill;
            m_GroupBoxRegisterControlOptions.Location = new Point(3, 549);
            m_GroupBoxRegisterControlOptions.Name = "m_GroupBoxRegisterControlOptions";
            m_GroupBoxRegisterControlOptions.Padding = new Padding(3, 9, 3, 3);
            m_GroupBoxRegisterControlOptions.Size = new Size(260, 48);
            m_GroupBoxRegisterControlOptions.TabIndex = 0;
            m_GroupBoxRegisterControlOptions.TabStop = false;
            // 
            // m_TableLayoutPanelStatusPolling
            // 
            m_TableLayoutPanelStatusPolling.AutoSize = true;
            m_TableLayoutPanelStatusPolling.BackColor = Color.White;
            m_TableLayoutPanelStatusPolling.ColumnCount = 2;
            m_TableLayoutPanelStatusPolling.ColumnStyles.Add(new ColumnStyle());
            m_TableLayoutPanelStatusPolling.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelStatusPolling.Controls.Add(m_CheckBoxAutoReadStatus, 0, 0);
            m_TableLayoutPanelStatusPolling.Controls.Add(m_ButtonReadStatus, 1, 0);
            m_TableLayoutPanelStatusPolling.Dock = DockStyle.Fill;
            m_TableLayoutPanelStatusPolling.Location = new Point(3, 23);
            m_TableLayoutPanelStatusPolling.Margin = new Padding(0);
            m_TableLayoutPanelStatusPolling.Name = "m_TableLayoutPanelStatusPolling";
            m_TableLayoutPanelStatusPolling.RowCount = 1;
            m_TableLayoutPanelStatusPolling.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelStatusPolling.Size = new Size(254, 22);
            m_TableLayoutPanelStatusPolling.TabIndex = 0;
            // 
            // m_CheckBoxAutoReadStatus
            // 
            m_CheckBoxAutoReadStatus.AutoCheck = false;
            m_CheckBoxAutoReadStatus.AutoSize = true;
            m_CheckBoxAutoReadStatus.Checked = true;
            m_CheckBoxAutoReadStatus.CheckState = CheckState.Checked;
            m_CheckBoxAutoReadStatus.Dock = DockStyle.Fill;
            m_CheckBoxAutoReadStatus.Location = new Point(0, 2);
            m_CheckBoxAutoReadStatus.Margin = new Padding(0);
            m_CheckBoxAutoReadStatus.Name = "m_CheckBoxAutoReadStatus";
            m_CheckBoxAutoReadStatus.Size = new Size(98, 20);
            m_CheckBoxAutoReadStatus.TabIndex = 0;
            m_CheckBoxAutoReadStatus.Text = "Automatically";
            m_ToolTip.SetToolTip(m_CheckBoxAutoReadStatus, "If checked, read status automatically");
            m_CheckBoxAutoReadStatus.UseVisualStyleBackColor = true;
            m_CheckBoxAutoReadStatus.Click += new EventHandler(CheckBoxAutoRead_Click);
            // 
            // m_ButtonReadStatus
            // 
            m_ButtonReadStatus.AutoSize = true;
            m_ButtonReadStatus.Dock = DockStyle.Fill;
            m_ButtonReadStatus.Location = new Point(98, 0);
            m_ButtonReadStatus.Margin = new Padding(0);
            m_ButtonReadStatus.Name = "m_ButtonReadStatus";
            m_ButtonReadStatus.Size = new Size(156, 22);
            m_ButtonReadStatus.TabIndex = 0;
            m_ButtonReadStatus.Text = "Read Status";
            m_ToolTip.SetToolTip(m_ButtonReadStatus, "Click to read status immediately");
            m_ButtonReadStatus.UseVisualStyleBackColor = true;
            m_ButtonReadStatus.Click += new EventHandler(ButtonReadStatus_Click);
            // 
            // m_TableLayoutPanelUICOpcode
            // 
            m_TableLayoutPanelUICOpcode.AutoSize = true;
            m_TableLayoutPanelUICOpcode.BackColor = Color.White;
            m_TableLayoutPanelUICOpcode.ColumnCount = 1;
            m_TableLayoutPanelUICOpcode.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelUICOpcode.Controls.Add(m_GroupBoxUICOpCodeInit, 0, 1);
            m_TableLayoutPanelUICOpcode.Controls.Add(m_GroupBoxUICOpCode, 0, 0);
            m_TableLayoutPanelUICOpcode.Dock = DockStyle.Fill;
            m_TableLayoutPanelUICOpcode.Location = new Point(532, 0);
            m_TableLayoutPanelUICOpcode.Margin = new Padding(0);
            m_TableLayoutPanelUICOpcode.Name = "m_TableLayoutPanelUICOpcode";
            m_TableLayoutPanelUICOpcode.RowCount = 2;
            m_TableLayoutPanelUICOpcode.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelUICOpcode.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            m_TableLayoutPanelUICOpcode.Size = new Size(268, 600);
            m_TableLayoutPanelUICOpcode.TabIndex = 0;
            // 
            // m_GroupBoxUICOpCodeInit
            // 
            m_GroupBoxUICOpCodeInit.AutoSize = true;
            m_GroupBoxUICOpCodeInit.BackgroundColor = Color.White;
            m_GroupBoxUICOpCodeInit.Controls.Add(m_TableLayoutPanelUICOpCodeInit);
            m_GroupBoxUICOpCodeInit.Dock = DockStyle.Fill;
            m_GroupBoxUICOpCodeInit.Location = new Point(3, 549);
            m_GroupBoxUICOpCodeInit.Name = "m_GroupBoxUICOpCodeInit";
            m_GroupBoxUICOpCodeInit.Padding = new Padding(3, 9, 3, 3);
            m_GroupBoxUICOpCodeInit.Size = new Size(262, 48);
            m_GroupBoxUICOpCodeInit.TabIndex = 0;
            m_GroupBoxUICOpCodeInit.TabStop = false;
            // 
            // m_TableLayoutPanelUICOpCodeInit
            // 
            m_TableLayoutPanelUICOpCodeInit.AutoSize = true;
            m_TableLayoutPanelUICOpCodeInit.BackColor = Color.White;
            m_TableLayoutPanelUICOpCodeInit.ColumnCount = 1;
            m_TableLayoutPanelUICOpCodeInit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelUICOpCodeInit.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelUICOpCodeInit.Controls.Add(m_ButtonUICOpCodeInitialize, 0, 0);
            m_TableLayoutPanelUICOpCodeInit.Dock = DockStyle.Fill;
            m_TableLayoutPanelUICOpCodeInit.Location = new Point(3, 23);
            m_TableLayoutPanelUICOpCodeInit.Margin = new Padding(0);
            m_TableLayoutPanelUICOpCodeInit.Name = "m_TableLayoutPanelUICOpCodeInit";
            m_TableLayoutPanelUICOpCodeInit.RowCount = 1;
            m_TableLayoutPanelUICOpCodeInit.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelUICOpCodeInit.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelUICOpCodeInit.Size = new Size(256, 22);
            m_TableLayoutPanelUICOpCodeInit.TabIndex = 0;
            // 
            // m_ButtonUICOpCodeInitialize
            // 
            m_ButtonUICOpCodeInitialize.AutoSize = true;
            m_ButtonUICOpCodeInitialize.Dock = DockStyle.Fill;
            m_ButtonUICOpCodeInitialize.Location = new Point(0, 0);
            m_ButtonUICOpCodeInitialize.Margin = new Padding(0);
            m_ButtonUICOpCodeInitialize.Name = "m_ButtonUICOpCodeInitialize";
            m_ButtonUICOpCodeInitialize.Size = new Size(256, 22);
            m_ButtonUICOpCodeInitialize.TabIndex = 0;
            m_ButtonUICOpCodeInitialize.Text = "Initialize";
            m_ButtonUICOpCodeInitialize.UseVisualStyleBackColor = true;
            m_ButtonUICOpCodeInitialize.Click += new EventHandler(ButtonUICOpCodeInitialize_Click);
            // 
            // m_GroupBoxUICOpCode
            // 
            m_GroupBoxUICOpCode.AutoSize = true;
            m_GroupBoxUICOpCode.BackgroundColor = Color.White;
            m_GroupBoxUICOpCode.Controls.Add(m_TableLayoutPanelUICOpCodeList);
            m_GroupBoxUICOpCode.Dock = DockStyle.Fill;
            m_GroupBoxUICOpCode.Location = new Point(3, 3);
            m_GroupBoxUICOpCode.Name = "m_GroupBoxUICOpCode";
            m_GroupBoxUICOpCode.Padding = new Padding(3, 9, 3, 3);
            m_GroupBoxUICOpCode.Size = new Size(262, 540);
            m_GroupBoxUICOpCode.TabIndex = 0;
            m_GroupBoxUICOpCode.TabStop = false;
            m_GroupBoxUICOpCode.Text = "UIC Command";
            // 
            // m_TableLayoutPanelUICOpCodeList
            // 
            m_TableLayoutPanelUICOpCodeList.AutoSize = true;
            m_TableLayoutPanelUICOpCodeList.BackColor = Color.White;
            m_TableLayoutPanelUICOpCodeList.ColumnCount = 1;
            m_TableLayoutPanelUICOpCodeList.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelUICOpCodeList.Controls.Add(m_ButtonVDMDiscoverMode, 0, 12);
            m_TableLayoutPanelUICOpCodeList.Controls.Add(m_ButtonVDMDiscoverSVID, 0, 9);
            m_TableLayoutPanelUICOpCodeList.Controls.Add(m_ButtonVDMDiscoverID, 0, 6);
            m_TableLayoutPanelUICOpCodeList.Controls.Add(m_ButtonVCONNSwap, 0, 4);
            m_TableLayoutPanelUICOpCodeList.Controls.Add(m_ButtonPRSwap, 0, 2);
            m_TableLayoutPanelUICOpCodeList.Controls.Add(m_ButtonDRSwap, 0, 0);
            m_TableLayoutPanelUICOpCodeList.Controls.Add(m_TableLayoutPanelVDMDiscoverIDArgs, 0, 7);
            m_TableLayoutPanelUICOpCodeList.Controls.Add(m_TableLayoutPanelVDMDiscoverSVIDArgs, 0, 10);
            m_TableLayoutPanelUICOpCodeList.Controls.Add(m_TableLayoutPanelVDMDiscoverModeArgs, 0, 13);
            m_TableLayoutPanelUICOpCodeList.Dock = DockStyle.Fill;
            m_TableLayoutPanelUICOpCodeList.Location = new Point(3, 23);
            m_TableLayoutPanelUICOpCodeList.Margin = new Padding(0);
            m_TableLayoutPanelUICOpCodeList.Name = "m_TableLayoutPanelUICOpCodeList";
            m_TableLayoutPanelUICOpCodeList.RowCount = 15;
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            m_TableLayoutPanelUICOpCodeList.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelUICOpCodeList.Size = new Size(256, 514);
            m_TableLayoutPanelUICOpCodeList.TabIndex = 0;
            // 
            // m_ButtonVDMDiscoverMode
            // 
            m_ButtonVDMDiscoverMode.Dock = DockStyle.Fill;
            m_ButtonVDMDiscoverMode.Location = new Point(3, 299);
            m_ButtonVDMDiscoverMode.Name = "m_ButtonVDMDiscoverMode";
            m_ButtonVDMDiscoverMode.Size = new Size(250, 22);
            m_ButtonVDMDiscoverMode.TabIndex = 0;
            m_ButtonVDMDiscoverMode.Text = "VDM Discover Modes";
            m_ButtonVDMDiscoverMode.UseVisualStyleBackColor = true;
            m_ButtonVDMDiscoverMode.Click += new EventHandler(ButtonVDMDiscoverMode_Click);
            // 
            // m_ButtonVDMDiscoverSVID
            // 
            m_ButtonVDMDiscoverSVID.Dock = DockStyle.Fill;
            m_ButtonVDMDiscoverSVID.Location = new Point(3, 223);
            m_ButtonVDMDiscoverSVID.Name = "m_ButtonVDMDiscoverSVID";
            m_ButtonVDMDiscoverSVID.Size = new Size(250, 22);
            m_ButtonVDMDiscoverSVID.TabIndex = 0;
            m_ButtonVDMDiscoverSVID.Text = "VDM Discover SVIDs";
            m_ButtonVDMDiscoverSVID.UseVisualStyleBackColor = true;
            m_ButtonVDMDiscoverSVID.Click += new EventHandler(ButtonVDMDiscoverSVID_Click);
            // 
            // m_ButtonVDMDiscoverID
            // 
            m_ButtonVDMDiscoverID.Dock = DockStyle.Fill;
            m_ButtonVDMDiscoverID.Location = new Point(3, 147);
            m_ButtonVDMDiscoverID.Name = "m_ButtonVDMDiscoverID";
            m_ButtonVDMDiscoverID.Size = new Size(250, 22);
            m_ButtonVDMDiscoverID.TabIndex = 0;
            m_ButtonVDMDiscoverID.Text = "VDM Discover ID";
            m_ButtonVDMDiscoverID.UseVisualStyleBackColor = true;
            m_ButtonVDMDiscoverID.Click += new EventHandler(ButtonVDMDiscoverID_Click);
            // 
            // m_ButtonVCONNSwap
            // 
            m_ButtonVCONNSwap.Dock = DockStyle.Fill;
            m_ButtonVCONNSwap.Location = new Point(3, 99);
            m_ButtonVCONNSwap.Name = "m_ButtonVCONNSwap";
            m_ButtonVCONNSwap.Size = new Size(250, 22);
            m_ButtonVCONNSwap.TabIndex = 0;
            m_ButtonVCONNSwap.Text = "VCONN Swap";
            m_ButtonVCONNSwap.UseVisualStyleBackColor = true;
            m_ButtonVCONNSwap.Click += new EventHandler(ButtonVCONNSwap_Click);
            // 
            // m_ButtonPRSwap
            // 
            m_ButtonPRSwap.Dock = DockStyle.Fill;
            m_ButtonPRSwap.Location = new Point(3, 51);
            m_ButtonPRSwap.Name = "m_ButtonPRSwap";
            m_ButtonPRSwap.Size = new Size(250, 22);
            m_ButtonPRSwap.TabIndex = 0;
            m_ButtonPRSwap.Text = "PR Swap";
            m_ButtonPRSwap.UseVisualStyleBackColor = true;
            m_ButtonPRSwap.Click += new EventHandler(ButtonPRSwap_Click);
            // 
            // m_ButtonDRSwap
            // 
            m_ButtonDRSwap.Dock = DockStyle.Fill;
            m_ButtonDRSwap.Location = new Point(3, 3);
            m_ButtonDRSwap.Name = "m_ButtonDRSwap";
            m_ButtonDRSwap.Size = new Size(250, 22);
            m_ButtonDRSwap.TabIndex = 0;
            m_ButtonDRSwap.Text = "DR Swap";
            m_ButtonDRSwap.UseVisualStyleBackColor = true;
            m_ButtonDRSwap.Click += new EventHandler(ButtonDRSwap_Click);
            // 
            // m_TableLayoutPanelVDMDiscoverIDArgs
            // 
            m_TableLayoutPanelVDMDiscoverIDArgs.AutoSize = true;
            m_TableLayoutPanelVDMDiscoverIDArgs.BackColor = Color.White;
            m_TableLayoutPanelVDMDiscoverIDArgs.ColumnCount = 2;
            m_TableLayoutPanelVDMDiscoverIDArgs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_TableLayoutPanelVDMDiscoverIDArgs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_TableLayoutPanelVDMDiscoverIDArgs.Controls.Add(m_ComboBoxVDMDiscoverIDSOP, 1, 0);
            m_TableLayoutPanelVDMDiscoverIDArgs.Controls.Add(label1, 0, 0);
            m_TableLayoutPanelVDMDiscoverIDArgs.Dock = DockStyle.Fill;
            m_TableLayoutPanelVDMDiscoverIDArgs.Location = new Point(0, 172);
            m_TableLayoutPanelVDMDiscoverIDArgs.Margin = new Padding(0);
            m_TableLayoutPanelVDMDiscoverIDArgs.Name = "m_TableLayoutPanelVDMDiscoverIDArgs";
            m_TableLayoutPanelVDMDiscoverIDArgs.RowCount = 1;
            m_TableLayoutPanelVDMDiscoverIDArgs.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelVDMDiscoverIDArgs.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelVDMDiscoverIDArgs.Size = new Size(256, 28);
            m_TableLayoutPanelVDMDiscoverIDArgs.TabIndex = 0;
            // 
            // m_ComboBoxVDMDiscoverIDSOP
            // 
            m_ComboBoxVDMDiscoverIDSOP.Dock = DockStyle.Fill;
            m_ComboBoxVDMDiscoverIDSOP.DropDownStyle = ComboBoxStyle.DropDownList;
            m_ComboBoxVDMDiscoverIDSOP.FormattingEnabled = true;
            m_ComboBoxVDMDiscoverIDSOP.Location = new Point(131, 3);
            m_ComboBoxVDMDiscoverIDSOP.Name = "m_ComboBoxVDMDiscoverIDSOP";
            m_ComboBoxVDMDiscoverIDSOP.Size = new Size(122, 23);
            m_ComboBoxVDMDiscoverIDSOP.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Fill;
            label1.Location = new Point(3, 0);
            label1.Name = "label1";
            label1.Size = new Size(122, 28);
            label1.TabIndex = 0;
            label1.Text = "SOP*";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_TableLayoutPanelVDMDiscoverSVIDArgs
            // 
            m_TableLayoutPanelVDMDiscoverSVIDArgs.AutoSize = true;
            m_TableLayoutPanelVDMDiscoverSVIDArgs.BackColor = Color.White;
            m_TableLayoutPanelVDMDiscoverSVIDArgs.ColumnCount = 2;
            m_TableLayoutPanelVDMDiscoverSVIDArgs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_TableLayoutPanelVDMDiscoverSVIDArgs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_TableLayoutPanelVDMDiscoverSVIDArgs.Controls.Add(m_ComboBoxVDMDiscoverSVIDSOP, 1, 0);
            m_TableLayoutPanelVDMDiscoverSVIDArgs.Controls.Add(label2, 0, 0);
            m_TableLayoutPanelVDMDiscoverSVIDArgs.Dock = DockStyle.Fill;
            m_TableLayoutPanelVDMDiscoverSVIDArgs.Location = new Point(0, 248);
            m_TableLayoutPanelVDMDiscoverSVIDArgs.Margin = new Padding(0);
            m_TableLayoutPanelVDMDiscoverSVIDArgs.Name = "m_TableLayoutPanelVDMDiscoverSVIDArgs";
            m_TableLayoutPanelVDMDiscoverSVIDArgs.RowCount = 1;
            m_TableLayoutPanelVDMDiscoverSVIDArgs.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            m_TableLayoutPanelVDMDiscoverSVIDArgs.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelVDMDiscoverSVIDArgs.Size = new Size(256, 28);
            m_TableLayoutPanelVDMDiscoverSVIDArgs.TabIndex = 0;
            // 
            // m_ComboBoxVDMDiscoverSVIDSOP
            // 
            m_ComboBoxVDMDiscoverSVIDSOP.Dock = DockStyle.Fill;
            m_ComboBoxVDMDiscoverSVIDSOP.DropDownStyle = ComboBoxStyle.DropDownList;
            m_ComboBoxVDMDiscoverSVIDSOP.FormattingEnabled = true;
            m_ComboBoxVDMDiscoverSVIDSOP.Location = new Point(131, 3);
            m_ComboBoxVDMDiscoverSVIDSOP.Name = "m_ComboBoxVDMDiscoverSVIDSOP";
            m_ComboBoxVDMDiscoverSVIDSOP.Size = new Size(122, 23);
            m_ComboBoxVDMDiscoverSVIDSOP.TabIndex = 0;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = DockStyle.Fill;
            label2.Location = new Point(3, 0);
            label2.Name = "label2";
            label2.Size = new Size(122, 28);
            label2.TabIndex = 0;
            label2.Text = "SOP*";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_TableLayoutPanelVDMDiscoverModeArgs
            // 
            m_TableLayoutPanelVDMDiscoverModeArgs.AutoSize = true;
            m_TableLayoutPanelVDMDiscoverModeArgs.BackColor = Color.White;
            m_TableLayoutPanelVDMDiscoverModeArgs.ColumnCount = 2;
            m_TableLayoutPanelVDMDiscoverModeArgs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_TableLayoutPanelVDMDiscoverModeArgs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            m_TableLayoutPanelVDMDiscoverModeArgs.Controls.Add(m_ComboBoxVDMDiscoverModeSOP, 1, 0);
            m_TableLayoutPanelVDMDiscoverModeArgs.Controls.Add(label3, 0, 0);
            m_TableLayoutPanelVDMDiscoverModeArgs.Controls.Add(m_ByteTextBoxVDMDiscoverModeSVID, 1, 1);
            m_TableLayoutPanelVDMDiscoverModeArgs.Controls.Add(label4, 0, 1);
            m_TableLayoutPanelVDMDiscoverModeArgs.Dock = DockStyle.Fill;
            m_TableLayoutPanelVDMDiscoverModeArgs.Location = new Point(0, 324);
            m_TableLayoutPanelVDMDiscoverModeArgs.Margin = new Padding(0);
            m_TableLayoutPanelVDMDiscoverModeArgs.Name = "m_TableLayoutPanelVDMDiscoverModeArgs";
            m_TableLayoutPanelVDMDiscoverModeArgs.RowCount = 2;
            m_TableLayoutPanelVDMDiscoverModeArgs.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            m_TableLayoutPanelVDMDiscoverModeArgs.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            m_TableLayoutPanelVDMDiscoverModeArgs.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            m_TableLayoutPanelVDMDiscoverModeArgs.Size = new Size(256, 56);
            m_TableLayoutPanelVDMDiscoverModeArgs.TabIndex = 0;
            // 
            // m_ComboBoxVDMDiscoverModeSOP
            // 
            m_ComboBoxVDMDiscoverModeSOP.Dock = DockStyle.Fill;
            m_ComboBoxVDMDiscoverModeSOP.DropDownStyle = ComboBoxStyle.DropDownList;
            m_ComboBoxVDMDiscoverModeSOP.FormattingEnabled = true;
            m_ComboBoxVDMDiscoverModeSOP.Location = new Point(131, 3);
            m_ComboBoxVDMDiscoverModeSOP.Name = "m_ComboBoxVDMDiscoverModeSOP";
            m_ComboBoxVDMDiscoverModeSOP.Size = new Size(122, 23);
            m_ComboBoxVDMDiscoverModeSOP.TabIndex = 0;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Dock = DockStyle.Fill;
            label3.Location = new Point(3, 0);
            label3.Name = "label3";
            label3.Size = new Size(122, 28);
            label3.TabIndex = 0;
            label3.Text = "SOP*";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_ByteTextBoxVDMDiscoverModeSVID
            // 
            m_ByteTextBoxVDMDiscoverModeSVID.BackColor = SystemColors.Window;
            m_ByteTextBoxVDMDiscoverModeSVID.BitLength = 16;
            m_ByteTextBoxVDMDiscoverModeSVID.Dock = DockStyle.Fill;
            m_ByteTextBoxVDMDiscoverModeSVID.Location = new Point(131, 31);
            m_ByteTextBoxVDMDiscoverModeSVID.Name = "m_ByteTextBoxVDMDiscoverModeSVID";
            m_ByteTextBoxVDMDiscoverModeSVID.Size = new Size(122, 21);
            m_ByteTextBoxVDMDiscoverModeSVID.TabIndex = 0;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Dock = DockStyle.Fill;
            label4.Location = new Point(3, 28);
            label4.Name = "label4";
            label4.Size = new Size(122, 28);
            label4.TabIndex = 0;
            label4.Text = "SVID";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // USBCPDPage
            // 
            Controls.Add(m_TableLayoutPanelRoot);
            Name = "USBCPDPage";
            Size = new Size(800, 600);
            m_TableLayoutPanelRoot.ResumeLayout(false);
            m_TableLayoutPanelRoot.PerformLayout();
            m_TableLayoutPanelUSBCPD.ResumeLayout(false);
            m_TableLayoutPanelUSBCPD.PerformLayout();
            m_GroupBoxUICOpCodePolling.ResumeLayout(false);
            m_GroupBoxUICOpCodePolling.PerformLayout();
            m_TableLayoutPanelUICOpcodePolling.ResumeLayout(false);
            m_TableLayoutPanelUICOpcodePolling.PerformLayout();
            m_GroupBoxPartnerInfo.ResumeLayout(false);
            m_GroupBoxPartnerInfo.PerformLayout();
            m_TableLayoutPanelPartnerInfo.ResumeLayout(false);
            m_TableLayoutPanelPartnerInfo.PerformLayout();
            m_GroupBoxPartnerSVID.ResumeLayout(false);
            m_GroupBoxPartnerSVID.PerformLayout();
            m_PanelPartnerSVID.ResumeLayout(false);
            m_PanelPartnerSVID.PerformLayout();
            m_GroupBoxPartnerMode.ResumeLayout(false);
            m_GroupBoxPartnerMode.PerformLayout();
            m_PanelPartnerMode.ResumeLayout(false);
            m_PanelPartnerMode.PerformLayout();
            m_TableLayoutPanelRegisters.ResumeLayout(false);
            m_TableLayoutPanelRegisters.PerformLayout();
            m_GroupBoxRegisterControlOptions.ResumeLayout(false);
            m_GroupBoxRegisterControlOptions.PerformLayout();
            m_TableLayoutPanelStatusPolling.ResumeLayout(false);
            m_TableLayoutPanelStatusPolling.PerformLayout();
            m_TableLayoutPanelUICOpcode.ResumeLayout(false);
            m_TableLayoutPanelUICOpcode.PerformLayout();
            m_GroupBoxUICOpCodeInit.ResumeLayout(false);
            m_GroupBoxUICOpCodeInit.PerformLayout();
            m_TableLayoutPanelUICOpCodeInit.ResumeLayout(false);
            m_TableLayoutPanelUICOpCodeInit.PerformLayout();
            m_GroupBoxUICOpCode.ResumeLayout(false);
            m_GroupBoxUICOpCode.PerformLayout();
            m_TableLayoutPanelUICOpCodeList.ResumeLayout(false);
            m_TableLayoutPanelUICOpCodeList.PerformLayout();
            m_TableLayoutPanelVDMDiscoverIDArgs.ResumeLayout(false);
            m_TableLayoutPanelVDMDiscoverIDArgs.PerformLayout();
            m_TableLayoutPanelVDMDiscoverSVIDArgs.ResumeLayout(false);
            m_TableLayoutPanelVDMDiscoverSVIDArgs.PerformLayout();
            m_TableLayoutPanelVDMDiscoverModeArgs.ResumeLayout(false);
            m_TableLayoutPanelVDMDiscoverModeArgs.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
