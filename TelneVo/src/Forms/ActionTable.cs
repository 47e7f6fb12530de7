/*
 * Turns the line-based event script in the editor into a table of 16-bit words, shows that table,
 * steps through it and writes it out. Convert tokenizes each line with line_to_token and groups
 * each .event to .end block into an ACTION. It encodes each instruction through the delegate
 * registered in pseudoCodes, then lays the actions out after a start-address table and patches
 * label references into absolute addresses. Every later step treats dgv_Data as the image, so grid
 * row n holds word n. Simulate walks those rows on a timer, and the save buttons write them as a C
 * byte array or raw bytes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using MaximStyle;

namespace TelneVo.Forms
{
    public partial class ActionTable : Form
    {
        /// <summary>
        /// Shape of every instruction encoder stored in pseudoCodes. It receives the lower-cased
        /// tokens of one line (mnemonic first), the owning action's label table and the zero-based
        /// editor line for error messages. It fills _strHex with one "0xHHHH" string per 16-bit
        /// word, or a "%label" placeholder, and returns 0, or a negative value after reporting the
        /// error.
        /// </summary>
        public delegate int inst_encode_delegate(string[] _args, Dictionary<string, int> _labelInfo, int _line, out List<string> _strHex);
        /// <summary>
        /// Script editor, created in the constructor rather than in InitializeComponent. Every
        /// parsing method reads its Lines collection directly, so line indexes in error messages
        /// and in PSEUDO_CODE entries are indexes into it.
        /// </summary>
        private FastColoredTextBox fTextBox;

        /// <summary>
        /// Device aliases from .dev_map lines, rebuilt on each Convert before any instruction is
        /// encoded. Names are stored lower-cased because tokens are. An alias is consulted only
        /// when the first argument fails to parse as hex, so an alias spelled only with hex digits,
        /// such as "ab", is read as the number 0xAB instead.
        /// </summary>
        private Dictionary<String, int> DEV_MAP;
        /// <summary>
        /// Event names and their slot numbers 0 to 95. The slot is both the index of the event's
        /// ACTION in Convert's list and the grid row of its start address, so the first
        /// ActionItems.Count words of the output are reserved and code begins at word 96 (0x0060).
        /// A numbered ".event N" takes the name at position N of Keys. dismantle_action_segment
        /// rejects a slot whose ACTION name differs from the key, so every value must equal its
        /// position in this list.
        /// </summary>
        private Dictionary<String, int> ActionItems = new Dictionary<String, int> {   { "REQ_TURN_ON_VBUS",0 },
                                                                          {"REQ_TURN_OFF_VBUS",1 },
                                                                          {"TURN_ON_VCONN",2 },
                                                                          {"TURN_OFF_VCONN",3 },
                                                                          {"DET_ATTACHED_SNK",4 },
                                                                          {"DET_ATTACHED_SRC",5 },
                                                                          {"UNATTACHED_DRP_MODE",6 },
                                                                          {"DET_AUDIO_ACCESSORY",7 },
                                                                          {"DET_DEBUG_SRC",8 },
                                                                          {"DET_DEBUG_SNK",9 },
                                                                          {"CC_DISABLE_MODE",10 },
                                                                          {"DET_CC1_ACTIVE",11 },
                                                                          {"DET_CC2_ACTIVE",12 },
                                                                          {"CC_SRCCUR_0P5",13 },
                                                                          {"CC_SRCCUR_1P5",14 },
                                                                          {"CC_SRCCUR_3P0",15 },
                                                                          {"DET_SINKCCI_0P5",16 },
                                                                          {"DET_SINKCCI_1P5",17 },
                                                                          {"DET_SINKCCI_3P0",18 },
                                                                          {"DET_SDP",19 },
                                                                          {"DET_CDP",20 },
                                                                          {"DET_DCP",21 },
                                                                          {"SET_FAKEVBUS_ON",22 },
                                                                          {"SET_FAKEVBUS_OFF",23 },
                                                                          {"DET_VSAFE5V",24 },
                                                                          {"DET_VSAFE0V",25 },
                                                                          {"VIO_HIGH",26 },
                                                                          {"VIO_LOW",27 },
                                                                          {"SWITCH_MODULE_INIT",28 },
                                                                          {"SWITCH_MODULE_OPEN",29 },
                                                                          {"SWITCH_RID_DISCON",30 },
                                                                          {"SWITCH_RID_GND",31 },
                                                                          {"SWITCH_RID_255K",32 },
                                                                          {"SWITCH_RID_301K",33 },
                                                                          {"SWITCH_RID_523K",34 },
                                                                          {"SWITCH_RID_619K",35 },
                                                                          {"SWITCH_RID_OPEN",36 },
                                                                          {"DET_MOISTURE",37 },
                                                                          {"DET_DRY",38 },
                                                                          {"SET_SOURCE_OTG_LIM",39 },
                                                                          {"REC_PD_HARDRESET_SINK",40 },
                                                                          {"DONE_PD_HARDRESET_SINK",41 },
                                                                          {"IRQ_EXT0_INITIALIZE",42 },
                                                                          {"IRQ_EXT1_INITIALIZE",43 },
                                                                          {"IRQ_EXT2_INITIALIZE",44 },
                                                                          {"IRQ_EXT3_INITIALIZE",45 },
                                                                          {"IRQ_EXT4_INITIALIZE",46 },
                                                                          {"IRQ_EXT5_INITIALIZE",47 },
                                                                          {"IRQ_EXT6_INITIALIZE",48 },
                                                                          {"IRQ_EXT7_INITIALIZE",49 },
                                                                          {"DONE_POR",50 },
                                                                          {"DET_GPIO0_LOW",51 },
                                                                          {"DET_GPIO1_LOW",52 },
                                                                          {"DET_GPIO2_LOW",53 },
                                                                          {"DET_GPIO3_LOW",54 },
                                                                          {"DET_GPIO4_LOW",55 },
                                                                          {"DET_GPIO5_LOW",56 },
                                                                          {"DET_GPIO6_LOW",57 },
                                                                          {"DET_GPIO7_LOW",58 },
                                                                          {"DET_GPIO8_LOW",59 },
                                                                          {"USBPD_IDLE",60 },
                                                                          {"USBPD_FRS_ON",61 },
                                                                          {"USBPD_FRS_OFF",62 },
                                                                          {"NONPD_CHG",63 },
                                                                          {"SNK_RDY",64 },
                                                                          {"SRC_RDY",65 },
                                                                          {"SNK_REQ_POS0",66 },
                                                                          {"SNK_REQ_POS1",67 },
                                                                          {"SNK_REQ_POS2",68 },
                                                                          {"SNK_REQ_POS3",69 },
                                                                          {"SNK_REQ_POS4",70 },
                                                                          {"SNK_REQ_POS5",71 },
                                                                          {"USBPD_INIT",72 },
                                                                          {"REQ_SWITCH_CONTROL_SDP_CDP",73 },
                                                                          {"REQ_SWITCH_CONTROL_DCP",74 },
                                                                          {"REQ_SWITCH_CONTROL_DCDTO",75 },
                                                                          {"DET_DCD",76 },
                                                                          {"REQ_CHGIN_NCILIM",77 },
                                                                          {"DET_CHGIN_NCILIM_TIME",78 },
                                                                          {"ACTION6_RVSD",79 },
                                                                          {"ACTION7_RVSD",80 },
                                                                          {"ACTION8_RVSD",81 },
                                                                          {"ACTION9_RVSD",82 },
                                                                          {"DET_SINKPDI_0P0_TO_0P5",83 },
                                                                          {"DET_SINKPDI_0P5_TO_1P0",84 },
                                                                          {"DET_SINKPDI_1P0_TO_1P5",85 },
                                                                          {"DET_SINKPDI_1P5_TO_2P0",86 },
                                                                          {"DET_SINKPDI_2P0_TO_2P5",87 },
                                                                          {"DET_SINKPDI_2P5_TO_3P0",88 },
                                                                          {"DET_SINKPDI_3P0_TO_3P5",89 },
                                                                          {"DET_SINKPDI_3P5_TO_4P0",90 },
                                                                          {"DET_SINKPDI_UPPER_4P0",91 },
                                                                          {"ACTION19_RVSD",92 },
                                                                          {"ACTION20_RVSD",93 },
                                                                          {"ACTION21_RVSD",94 },
                                                                          {"ACTION22_RVSD",95 }
                                                                       };

        /// <summary>
        /// Register names accepted as the first argument of any instruction handled by
        /// pseudo_encode_to_hex. They are looked up upper-cased after the hex and .dev_map attempts
        /// fail, and the value is the number that gets encoded: BC_CTRL1_CTRL2 becomes 16 (0x10).
        /// The numbers skip ranges such as 96 to 127 and are only ever used through key lookup.
        /// </summary>
        private Dictionary<String, int> REG_NAME = new Dictionary<string, int> { {"MAIN_INT1_MAIN_INT2",0 },
                                                                     {"VBUS_BC_INT",1 },
                                                                     {"CC_PD_INT",2 },
                                                                     {"UC_GP_INT",3 },
                                                                     {"FC_SPR_INT",4 },
                                                                     {"MAIN_INT12_MASK",5 },
                                                                     {"VBUS_BC_INTMASK",6 },
                                                                     {"CC_PD_INTMASK",7 },
                                                                     {"UC_GP_INTMASK",8 },
                                                                     {"FC_SPR_INTMASK",9 },
                                                                     {"BC_STATUS1_STATUS2",10 },
                                                                     {"CC_STATUS1_STATUS2",11 },
                                                                     {"CC_STATUS3_STATUS4",12 },
                                                                     {"VBUS_ADC_STATUS",13 },
                                                                     {"UC_GP_STATUS",14 },
                                                                     {"PD_ID_STATUS",15 },
                                                                     {"BC_CTRL1_CTRL2",16 },
                                                                     {"VBUS_SW_CTRL1",17 },
                                                                     {"CC_CTRL1_CTRL2",18 },
                                                                     {"CC_CTRL3_CTRL4",19 },
                                                                     {"CC_CTRL5_CTRL6",20 },
                                                                     {"CC_CTRL7_CTRL8",21 },
                                                                     {"PD_CTRL1_PD_MSG_HEADERINFO_0",22 },
                                                                     {"PD_MSG_HEADERINFO_1_PRIM",23 },
                                                                     {"PD_RSV_DETECT_RX_BUF_FRAME_TYPE",24 },      
                                                                     {"PD_RX_BUF_HEADER_BYTE0_1",25 },
                                                                     {"RX_BUF_OBJ1_BYTE0_1",26 },
                                                                     {"RX_BUF_OBJ1_BYTE2_3",27 },
                                                                     {"RX_BUF_OBJ2_BYTE0_1",28 },
                                                                     {"RX_BUF_OBJ2_BYTE2_3",29 },
                                                                     {"RX_BUF_OBJ3_BYTE0_1",30 },
                                                                     {"RX_BUF_OBJ3_BYTE2_3",31 },
                                                                     {"RX_BUF_OBJ4_BYTE0_1",32 },
                                                                     {"RX_BUF_OBJ4_BYTE2_3",33 },
                                                                     {"RX_BUF_OBJ5_BYTE0_1",34 },
                                                                     {"RX_BUF_OBJ5_BYTE2_3",35 },
                                                                     {"RX_BUF_OBJ6_BYTE0_1",36 },
                                                                     {"RX_BUF_OBJ6_BYTE2_3",37 },
                                                                     {"RX_BUF_OBJ7_BYTE0_1",38 },
                                                                     {"RX_BUF_OBJ7_BYTE2_3",39 },
                                                                     {"PD_TRANSMIT_BYTE_CNT",40 },
                                                                     {"PD_TX_BUF_HEADER_BYTE0_1",41 },
                                                                     {"TX_BUF_OBJ1_BYTE0_1",42 },
                                                                     {"TX_BUF_OBJ1_BYTE2_3",43 },
                                                                     {"TX_BUF_OBJ2_BYTE0_1",44 },
                                                                     {"TX_BUF_OBJ2_BYTE2_3",45 },
                                                                     {"TX_BUF_OBJ3_BYTE0_1",46 },
                                                                     {"TX_BUF_OBJ3_BYTE2_3",47 },
                                                                     {"TX_BUF_OBJ4_BYTE0_1",48 },
                                                                     {"TX_BUF_OBJ4_BYTE2_3",49 },
                                                                     {"TX_BUF_OBJ5_BYTE0_1",50 },
                                                                     {"TX_BUF_OBJ5_BYTE2_3",51 },
                                                                     {"TX_BUF_OBJ6_BYTE0_1",52 },
                                                                     {"TX_BUF_OBJ6_BYTE2_3",53 },
                                                                     {"TX_BUF_OBJ7_BYTE0_1",54 },
                                                                     {"TX_BUF_OBJ7_BYTE2_3",55 },
                                                                     {"ADC_CTRL1_CTRL2",56 },
                                                                     {"UC_CTRL1_CTRL2",57 },
                                                                     {"GP_CTRL1_CTRL2",58 },
                                                                     {"SPARE_REG1_REG2",59 },
                                                                     {"ID_FC_CTRL1",60 },
                                                                     {"CHG_CTRL1_CTRL2",61 },
                                                                     {"CHG_CTRL3_EMTY",62 },
                                                                     {"SW_RESET",63 },
                                                                     {"UIC_DEVICE",64 },
                                                                     {"UIC_FW_VERSION",65 },
                                                                     {"UIC_CC_INT",66 },
                                                                     {"PD_VDM_INT",67 },
                                                                     {"USBC_STATUS1_2",68 },
                                                                     {"BC_RSVD_STATUS",69 },
                                                                     {"CC_STATUS0_1",70 },
                                                                     {"PD_STATUS0_1",71 },
                                                                     {"UIC_CC_INT_M",72 },
                                                                     {"PD_VDM_INT_M", 73 },
                                                                     {"AP_DATAOUT0_X", 74 },
                                                                     {"AP_DATAOUT2_1", 75 },
                                                                     {"AP_DATAOUT4_3", 76 },
                                                                     {"AP_DATAOUT6_5", 77 },
                                                                     {"AP_DATAOUT8_7", 78 },
                                                                     {"AP_DATAOUT10_9", 79 },
                                                                     {"AP_DATAOUT12_11", 80 },
                                                                     {"AP_DATAOUT14_13", 81 },
                                                                     {"AP_DATAOUT16_15", 82 },
                                                                     {"AP_DATAOUT18_17", 83 },
                                                                     {"AP_DATAOUT20_19", 84 },
                                                                     {"AP_DATAOUT22_21", 85 },
                                                                     {"AP_DATAOUT24_23", 86 },
                                                                     {"AP_DATAOUT26_25", 87 },
                                                                     {"AP_DATAOUT28_27", 88 },
                                                                     {"AP_DATAOUT30_29", 89 },
                                                                     {"AP_DATAOUT32_31", 90 },
                                                                     {"AP_IRQ", 95 },
                                                                     {"PO0", 128 },
                                                                     {"PO1", 129 },
                                                                     {"EIE0", 130 },
                                                                     {"EIE1", 131 },
                                                                     {"EIF0", 132 },
                                                                     {"EIF1", 133 },
                                                                     {"WUTC", 134 },
                                                                     {"WUT", 135 },
                                                                     {"PI0", 136 },
                                                                     {"PI1", 137 },
                                                                     {"EIES0", 138 },
                                                                     {"EIES1", 139 },
                                                                     {"PD0", 144 },
                                                                     {"PD1", 145 },
                                                                     {"VOLTAGE_SET", 146 },
                                                                     {"CURRENT_SET", 147 } };

        /// <summary>
        /// Instruction set keyed by lower-case mnemonic. Item1 is the token count a line must have
        /// including the mnemonic (i2c_write8(chg, 0x2f, 0x0f) has 4). Item2 is the opcode placed
        /// in the low six bits of the first word's high byte. Item3 is the encoder, or null for
        /// directives that emit nothing. Item4 is 0 in every entry added by
        /// init_inst_encode_delegate.
        /// </summary>
        public Dictionary<string, Tuple<int, int,  inst_encode_delegate, int>> pseudoCodes = new Dictionary<string, Tuple<int, int, inst_encode_delegate, int>>();

        /// <summary>
        /// Value the user typed for the most recent simulated read; the goto_if_*_r instructions
        /// compare it against their operand. It starts at 0 and keeps its value from one simulation
        /// run to the next.
        /// </summary>
        private int var_read;
        /// <summary>
        /// Drives simulation at one instruction per 500 ms tick. Each time Simulate starts it is
        /// set to a new Timer; Stop only halts it, and the next start discards the old instance.
        /// </summary>
        private System.Windows.Forms.Timer sTimer;

        /// <summary>
        /// Grid row, and so word address, of the next word to read during simulation; -1 until a
        /// simulation starts.
        /// </summary>
        int sim_addr = -1;



        /// <summary>
        /// Builds the form and embeds the editor. The editor is filled from the file named by
        /// MainForm.m_cus_fileName when that file exists, and otherwise with a sample script. The
        /// instruction set is registered last.
        /// </summary>
        public ActionTable()
        {
            // Must run first: groupBox_editor, which receives the editor below, is created here.
            InitializeComponent();

            fTextBox = new FastColoredTextBoxNS.FastColoredTextBox();
            fTextBox.Dock = DockStyle.Fill;
            fTextBox.KeyPress += new KeyPressEventHandler(_scriptEditor_KeyPress);
            fTextBox.KeyUp += new KeyEventHandler(_scriptEditor_KeyUp);
            // Each edit re-marks the folding regions in the changed range; see
            // scriptEditor_TextChanged.
            fTextBox.TextChanged += new EventHandler<TextChangedEventArgs>(scriptEditor_TextChanged);

            this.groupBox_editor.Controls.Add(fTextBox);

            // The file name is a static field shared with MainForm and set by this form's save
            // paths, so a form created after a save loads that saved script.
            if (MainForm.m_cus_fileName != null)
            {
                // When the remembered name points at a file that no longer exists, the name is
                // dropped to null and the sample script is loaded instead.
                if (new FileInfo(MainForm.m_cus_fileName).Exists)
                {
                    this.Text = "MAX77958 Customization Script(" + MainForm.m_cus_fileName + ")";

                    using (StreamReader sr = new StreamReader(MainForm.m_cus_fileName))
                    {
                        fTextBox.Text = sr.ReadToEnd();
                        sr.Close();
                    }
                }
                else
                {
                    this.Text = "MAX77958 Customization Script(Default)";
                    MainForm.m_cus_fileName = null;

                    // Sample script. It maps the alias chg to device 0 and names events both ways,
                    // by name and by slot number: ".event 5" is slot 5 and ".event 16" is slot 16.
                    // The trailing U+00A0 after some event tokens is removed because line_to_token
                    // trims each line, and String.Trim treats a non-break space as white space.
                    fTextBox.Text =
                        ".dev_map chg 0\n" +
                        "\n" +
                        ".event REQ_TURN_ON_VBUS\n" +
                        "\ti2c_write8(chg, 0x2f, 0x0f) \n" +
                        "\tdelay_ms(3) \n" +
                        "\tgpio_write(3, 1) \n" +
                        "\treg_write(BC_CTRL1_CTRL2, 0x3C, 0xC3C) \n" +
                        ".end\n" +
                        "\n" +
                        ".event DET_ATTACHED_SNK\n" +
                        "\ti2c_write8(0, 0x16, 0x85) \n" +
                        ".end\n" +
                        "\n" +
                        ".event 5\u00A0\n" +
                        "\ti2c_write8(0, 0x16, 0x81) \n" +
                        ".end\n" +
                        "\n" +
                        ".event UNATTACHED_DRP_MODE\u00A0\n" +
                        "\tgpio_write(4, 1) \n" +
                        ".end\n" +
                        "\n" +
                        ".event 16\u00A0\n" +
                        "\tgpio_write(7, 1) \n" +
                        "\ti2c_write8(0, 0x1E, 0x0B) \n" +
                        ".end\n";

                }

                
            }
            else
            {
                // Same sample script as the missing-file branch, used when no file name has been
                // remembered at all.
                this.Text = "MAX77958 Customization Script(Default)";

                fTextBox.Text =
                    ".dev_map chg 0\n" +
                    "\n" +
                    ".event REQ_TURN_ON_VBUS\n" +
                    "\ti2c_write8(chg, 0x2f, 0x0f) \n" +
                    "\tdelay_ms(3) \n" +
                    "\tgpio_write(3, 1) \n" +
                    "\treg_write(BC_CTRL1_CTRL2, 0x3C, 0xC3C) \n" +
                    ".end\n" +
                    "\n" +
                    ".event DET_ATTACHED_SNK\n" +
                    "\ti2c_write8(0, 0x16, 0x85) \n" +
                    ".end\n" +
                    "\n" +
                    ".event 5\u00A0\n" +
                    "\ti2c_write8(0, 0x16, 0x81) \n" +
                    ".end\n" +
                    "\n" +
                    ".event UNATTACHED_DRP_MODE\u00A0\n" +
                    "\tgpio_write(4, 1) \n" +
                    ".end\n" +
                    "\n" +
                    ".event 16\u00A0\n" +
                    "\tgpio_write(7, 1) \n" +
                    "\ti2c_write8(0, 0x1E, 0x0B) \n" +
                    ".end\n";
            }

            // richTextBox_Out gathers, during Convert, the source text of lines that encode to no
            // words, such as .label lines.
            this.richTextBox_Out.BorderStyle = BorderStyle.None;
            // Fills pseudoCodes using Dictionary.Add, so it must run exactly once per form; a
            // second call throws on the first duplicate mnemonic.
            init_inst_encode_delegate();
        }



        /// <summary>
        /// A line containing "#&lt;" and a matching line containing "#&gt;" bound a foldable
        /// region. Markers in the changed range are cleared first, so an edited or deleted marker
        /// does not leave a stale region.
        /// </summary>
        void scriptEditor_TextChanged(object sender, TextChangedEventArgs e)
        {
            e.ChangedRange.ClearFoldingMarkers();
            e.ChangedRange.SetFoldingMarkers("#<", "#>");
        }

        private void _scriptEditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            

        }

        private void _scriptEditor_KeyUp(object sender, KeyEventArgs e)
        {
            Keys text = e.KeyCode;
        }


        /// <summary>
        /// Appends one error line and colours the whole box red, since ForeColor applies to all of
        /// its text. _line is the zero-based editor index and is shown one-based: index 4 prints
        /// "Error: Line[5] ...". Convert resets the colour to black at the start of each run.
        /// </summary>
        private void richTextBox_Message_Error(String _err, int _line)
        {
            String errinfo;

            errinfo = "Error: Line[" + (_line + 1) + "] " + _err + " \n";

            this.richTextBox_Message.Text = this.richTextBox_Message.Text + errinfo;
            this.richTextBox_Message.ForeColor = Color.Red;
            this.richTextBox_Message.SelectionLength = this.richTextBox_Message.Text.Length;
        }

        /// <summary>
        /// Splits one script line into lower-case tokens and returns how many there are: 0 for a
        /// blank or comment-only line, and -1 if an exception is thrown, such as for a null line.
        /// Text after the first ';' is a comment. For "\ti2c_write8(chg, 0x2f, 0x0f) ; x" the kept
        /// text is "i2c_write8(chg, 0x2f, 0x0f)". Splitting gives i2c_write8, chg, "", 0x2f, "",
        /// 0x0f, "", and once the empty strings are removed the 4 tokens match the count
        /// pseudoCodes expects.
        /// </summary>
        private int line_to_token(string _strline, out string[] _tok)
        {
            _tok = null;
            try
            {
                // Lower-casing here is why every key in pseudoCodes is lower case and why REG_NAME
                // lookups upper-case the token again.
                string _liner = _strline.Split(';')[0].ToLower().Trim();
                _liner = _liner.Trim();
                if (_liner == "")
                    return 0;
                // Space, parentheses and comma are all separators, so "gpio_write(3, 1)" and
                // "gpio_write 3 1" give the same tokens; a tab between two tokens is not a
                // separator.
                _tok = _liner.Split(' ', '(', ')', ',');
                // Adjacent separators such as ", " produce empty strings that would shift argument
                // positions, so they are filtered out; the array is left as it is when it contains
                // none.
                if (_tok.Contains(""))
                {
                    List<string> tmp = new List<string>();
                    for (var iStr = 0; iStr < _tok.Length; iStr++)
                    {
                        if (_tok[iStr] != "")
                            tmp.Add(_tok[iStr]);
                    }
                    _tok = tmp.ToArray();
                }
            }

            catch
            {
                return -1;
            }

            // Strips white space left at token edges, such as the tab in "0x2f,\t0x0f".
            for (int i = 0; i < _tok.Length; i++)
                _tok[i] = _tok[i].Trim();

            return _tok.Length;
        }

        /// <summary>
        /// Returns the index of the .end line that closes the .event at _line_start, skipping blank
        /// and comment lines. It fails with -1 on a tokenizing error and with -2 when another
        /// .event starts first, so events cannot nest or be left open. It fails with -3 when the
        /// text ends first, reporting that at the .event line.
        /// </summary>
        int find_end_cmd(int _line_start)
        {
            int nVal;
            String[] tok;
            int i;

            for (i = _line_start + 1; i < fTextBox.Lines.Count; i++)
            {
                if ((nVal = line_to_token(fTextBox.Lines[i], out tok)) < 0)
                {
                    richTextBox_Message_Error(" Parsing Error", i);
                    return -1;
                }
                else if (nVal == 0)
                {
                    continue;
                }
                else
                {
                    if (tok[0] == ".event")
                    {
                        richTextBox_Message_Error(" Parsing Error", i);
                        return -2;
                    }

                    if (i > fTextBox.Lines.Count - 1)
                    {
                        richTextBox_Message_Error(" Parsing Error", i);
                        return -3;
                    }

                    if (tok[0] == ".end")
                    {
                        return i;
                    }
                }
            }
            richTextBox_Message_Error(" Parsing Error", _line_start);
            return -3;
        }


        /// <summary>
        /// Encoder for every non-jump instruction and for .end. After checking the token count, it
        /// resolves the first argument, checks ranges per mnemonic and emits one to three words;
        /// the first word carries the opcode in its high byte. Arguments are always read as hex,
        /// with or without 0x, so "10" means 16. The nested switches peel off the mnemonics by how
        /// many numeric arguments they take: one, then two, three and four.
        /// </summary>
        private int pseudo_encode_to_hex(string[] _args, Dictionary<string, int> _labelInfo, int _iLine, out List<string> _strHex)
        {
            string key = _args[0];
            int nArg;
            uint _tmp16;

            _strHex = new List<string>();
            // A line with the wrong number of tokens stops here, which keeps the later _args
            // indexes in each branch in range; i2c_write8, for instance, needs exactly 4.
            if (pseudoCodes[_args[0]].Item1 != _args.Length)
            {
                richTextBox_Message_Error(" Mismatch between cmd and encode cmd : ERR_ID ENCODE_1", _iLine);

                return -1;
            }

            // .end emits a single zero word, which the simulator reads as opcode 0 and stops on.
            if (key == ".end")
            {
                _strHex.Add("0x0000");
                return 0;
            }

            nArg = -1;

            try
            {
                // Convert.ToUInt16 with base 16 accepts an optional 0x prefix. It throws on
                // non-hex text or on values above 0xFFFF, which sends the token on to the alias
                // lookups below.
                nArg = Convert.ToUInt16(_args[1], 16);
            }
            catch
            {
                // Hex wins over names. A token is tried as a .dev_map alias only if it is not hex,
                // and then as a register name: with ".dev_map chg 0", "chg" gives 0, and
                // "bc_ctrl1_ctrl2" gives 16.
                if (DEV_MAP.ContainsKey(_args[1]))
                    nArg = DEV_MAP[_args[1]];
                else if (REG_NAME.ContainsKey(_args[1].ToUpper()))
                    nArg = REG_NAME[_args[1].ToUpper()];
                else
                {
                    richTextBox_Message_Error(" Error @ 1st Argument   : ERR_ID ENCODE_2", _iLine);
                    return -1;
                }
            }

            switch (key)
            {
                case "gpio_read":
                    // gpio_read takes pins 0 to 8 and encodes as one word, with opcode 0x11 in the
                    // high byte and the pin in the upper nibble of the low byte: gpio_read(5)
                    // gives "0x1150".
                    if (nArg > 8)
                    {
                        richTextBox_Message_Error(" Error @ 1st  Argument Range of gpio_read(0-8)", _iLine);
                        return -1;
                    }
                    _strHex.Add("0x" + (pseudoCodes[key].Item2).ToString("X2") + (((nArg & 0x0f) << 4)).ToString("X2"));
                    break;
                case "delay_ms":
                    if (nArg > 10000 || nArg < 1)
                    {
                        richTextBox_Message_Error(" Error @ 1st  Argument Range of delay_ms(1-10000)", _iLine);
                        return -1;
                    }

                    _strHex.Add("0x" + (pseudoCodes[key].Item2).ToString("X2") + "00");
                    // The hex digits of the argument are read back as decimal, so the digits typed
                    // become the millisecond count. delay_ms(10) parses to 0x10, "0010" reads back
                    // as 10, and the second word is "0x000A". The sample's delay_ms(3) gives
                    // "0x1F00", "0x0003".
                    _tmp16 = Convert.ToUInt16(nArg.ToString("X4"), 10);
                    _strHex.Add("0x" + _tmp16.ToString("X4"));
                    break;
                case "set_interrupt":
                    if (nArg > 10000 || nArg < 1)
                    {
                        richTextBox_Message_Error(" Error @ 1st  Argument Range  : ERR_ID ENCODE_3", _iLine);
                        return -1;
                    }

                    // Only bits 0 to 3 of the argument survive in the low byte: set_interrupt(5)
                    // gives "0x1405".
                    _strHex.Add("0x" + (pseudoCodes[key].Item2).ToString("X2") + ((nArg & 0x0f)).ToString("X2"));
                    break;

                default:
                    if (nArg > 65535 || nArg < 0)
                    {
                        richTextBox_Message_Error(" Error @ 1st  Argument Range  : ERR_ID ENCODE_3", _iLine);
                        return -1;
                    }

                    // From here on every mnemonic needs a second hex argument. Unlike the first
                    // argument, it is never looked up as an alias or a register name.
                    int nArg2 = -1;
                    try
                    {
                        nArg2 = Convert.ToUInt16(_args[2], 16);
                    }
                    catch
                    {
                        richTextBox_Message_Error(" Error @ 2nd Argument   : ERR_ID ENCODE_4", _iLine);
                        return -1;
                    }

                    if (nArg2 > 65535 || nArg2 < 0)
                    {
                        richTextBox_Message_Error(" Error @ 2nd Argument Range  : ERR_ID ENCODE_5", _iLine);
                        return -1;
                    }




                    switch (key)
                    {
                        case "reg_read":
                            // reg_read(bc_ctrl1_ctrl2, 3c) gives "0x1310" (opcode 0x13, register
                            // 16) followed by "0x003C".
                            _strHex.Add("0x" + (pseudoCodes[key].Item2).ToString("X2") + (nArg).ToString("X2"));
                            _strHex.Add("0x" + (nArg2).ToString("X4"));
                            break;
                        case "gpio_write":
                            // Pin and value share the low byte, the pin in the upper nibble and
                            // the value in the lower. The sample's gpio_write(3, 1) gives
                            // "0x1031", and a value above 0xF keeps only its low nibble.
                            if (nArg > 8)
                            {
                                richTextBox_Message_Error(" Error @ 1st  Argument Range  : ERR_ID ENCODE_5_1", _iLine);
                                return -1;
                            }
                            _strHex.Add("0x" + (pseudoCodes[key].Item2).ToString("X2") + (((nArg & 0x0f) << 4) | (nArg2 & 0x0f)).ToString("X2"));
                            break;
                        case "set_status":
                            // set_status puts both arguments in a second word, the first argument
                            // in its high byte: set_status(12, 34) gives "0x1500", "0x1234".
                            _strHex.Add("0x" + (pseudoCodes[key].Item2).ToString("X2") + "00");
                            _strHex.Add("0x" + (nArg).ToString("X2") + (nArg2).ToString("X2"));
                            break;
                        default:
                            // A third hex argument, needed by the i2c instructions and by
                            // reg_write.
                            int nArg3 = -1;
                            try
                            {
                                nArg3 = Convert.ToUInt16(_args[3], 16);
                            }
                            catch
                            {
                                richTextBox_Message_Error(" Error @ 3rd Argument   : ERR_ID ENCODE_6", _iLine);

                                return -1;
                            }


                            switch (key)
                            {
                                case "i2c_write8":
                                    // The low two bits of the device id go above the 6-bit opcode
                                    // at the top of the high byte, and the register address fills
                                    // the low byte; the value sits in the second word's high byte.
                                    // With chg mapped to 0, i2c_write8(chg, 0x2f, 0x0f) gives
                                    // "0x012F", "0x0F00", while device 1 would make the first word
                                    // "0x412F".
                                    _strHex.Add("0x" + (((nArg & 0x03) << 6) | (pseudoCodes[key].Item2)).ToString("X2") + (nArg2).ToString("X2"));
                                    _strHex.Add("0x" + (nArg3).ToString("X2") + "00");
                                    break;
                                case "i2c_write16":
                                    _strHex.Add("0x" + (((nArg & 0x03) << 6) | (pseudoCodes[key].Item2)).ToString("X2") + (nArg2).ToString("X2"));
                                    _strHex.Add("0x" + (nArg3).ToString("X4"));
                                    break;
                                case "i2c_read8":
                                    _strHex.Add("0x" + (((nArg & 0x03) << 6) | pseudoCodes[key].Item2).ToString("X2") + nArg2.ToString("X2"));
                                    // For an 8-bit read, the third argument goes into the low byte
                                    // of the second word, written as "0x00" followed by two
                                    // digits.
                                    _strHex.Add("0x00" + nArg3.ToString("X2"));
                                    break;
                                case "i2c_read16":
                                    _strHex.Add("0x" + (((nArg & 0x03) << 6) | pseudoCodes[key].Item2).ToString("X2") + nArg2.ToString("X2"));
                                    _strHex.Add("0x" + nArg3.ToString("X4"));
                                    break;
                                case "reg_write":
                                    // reg_write takes three words: opcode 0x12 with the register,
                                    // then the second and third arguments as full words. The
                                    // sample's reg_write(BC_CTRL1_CTRL2, 0x3C, 0xC3C) gives
                                    // "0x1210", "0x003C", "0x0C3C".
                                    _strHex.Add("0x" + (pseudoCodes[key].Item2).ToString("X2") + (nArg).ToString("X2"));
                                    _strHex.Add("0x" + (nArg2).ToString("X4"));
                                    _strHex.Add("0x" + (nArg3).ToString("X4"));
                                    break;

                                default:
                                    // Only the masked writes take a fourth argument.
                                    int nArg4 = -1;
                                    try
                                    {
                                        nArg4 = Convert.ToUInt16(_args[4], 16);
                                    }
                                    catch
                                    {
                                        richTextBox_Message_Error(" Error @ 3rd Argument   : ERR_ID ENCODE_7", _iLine);
                                        return -1;
                                    }

                                    switch (key)
                                    {
                                        case "i2c_write8_masked":
                                            // Value and mask share the second word, the value high
                                            // and the mask low: i2c_write8_masked(0, 16, 85, f0)
                                            // gives "0x0216", "0x85F0".
                                            _strHex.Add("0x" + (((nArg & 0x03) << 6) | (pseudoCodes[key].Item2)).ToString("X2") + nArg2.ToString("X2"));
                                            _strHex.Add("0x" + nArg3.ToString("X2") + (nArg4).ToString("X2"));
                                            break;
                                        case "i2c_write16_masked":
                                            _strHex.Add("0x" + (((nArg & 0x03) << 6) | (pseudoCodes[key].Item2)).ToString("X2") + nArg2.ToString("X2"));
                                            // The 16-bit masked form uses a full word for the
                                            // value and another for the mask, three words in all.
                                            _strHex.Add("0x" + (nArg3).ToString("X4"));
                                            _strHex.Add("0x" + (nArg4).ToString("X4"));
                                            break;

                                        default:
                                            richTextBox_Message_Error(" Error @ Uknown Pseudo Command : ERR_ID ENCODE_10", _iLine);
                                            return (-1);
                                    }
                                    break;
                            }
                            break;
                    }
                    break;
            }

            return 0;
        }


        /// <summary>
        /// Encoder for goto and the conditional jumps. It emits the opcode word, then for
        /// conditionals the compare value, and last a "%name" placeholder for the target, because
        /// label offsets are not known until Convert's later pass. The label only has to exist in
        /// the action's table, which dismantle_action_segment filled before any encoding, so
        /// forward targets pass this check.
        /// </summary>
        private int pseudo_logic_encode_to_hex(string[] _args, Dictionary<string, int> _labelInfo, int _iLine, out List<string> _strHex)
        {
            string key = _args[0];
            int nArg1, nArg2;
            _strHex = new List<string>();

            nArg1 = -1;
            nArg2 = -1;

            if (pseudoCodes[_args[0]].Item1 != _args.Length)
            {
                richTextBox_Message_Error(" Mismatch between cmd and encode cmd : ERR_ID LOGIC_ENCODE_0", _iLine);

                return -1;
            }

            // goto(done) gives "0x3000" followed by "%done".
            if (key == "goto")
            {
                if (!_labelInfo.ContainsKey(_args[1]))
                {
                    richTextBox_Message_Error(" Can't Find the Label: " + _args[1] + "   ERR_ID LOGIC_ENCODE_1", _iLine);
                    return -1;
                }

                _strHex.Add("0x" + (pseudoCodes[key].Item2).ToString("X2") + "00");
                _strHex.Add("%" + _args[1]);

                return 0;
            }
            else
            {

                try
                {
                    // The compare value is parsed as hex, so goto_if_equal_r(var_read, 30, done)
                    // compares against 0x30, which is 48.
                    nArg2 = Convert.ToUInt16(_args[2], 16);
                }
                catch
                {
                    richTextBox_Message_Error(" Error @ 2nd Argument   : ERR_ID LOGIC_ENCODE_2", _iLine);
                    return -1;
                }

                if (nArg2 > 65535 || nArg2 < 0)
                {
                    richTextBox_Message_Error(" Error @ 2nd Argument Range  : ERR_ID LOGIC_ENCODE_3", _iLine);
                    return -1;
                }

                switch (key)
                {
                    case "goto_if_equal_r":
                    case "goto_if_greater_r":
                    case "goto_if_less_r":
                        // The first operand must be the literal token var_read, the value the
                        // simulator compares; it encodes as the 00 low byte of the first word.
                        if (_args[1] != "var_read")
                        {
                            richTextBox_Message_Error(" Error @ Unknown 1st Argument : ERR_ID LOGIC_ENCODE_7", _iLine);
                            return -1;
                        }

                        if (!_labelInfo.ContainsKey(_args[3]))
                        {
                            richTextBox_Message_Error(" Can't Find the Label: " + _args[3] + "   ERR_ID LOGIC_ENCODE_8", _iLine);
                            return -1;
                        }

                        nArg1 = 0;
                        // goto_if_equal_r(var_read, 30, done) gives "0x3100", "0x0030", "%done".
                        _strHex.Add("0x" + (pseudoCodes[key].Item2).ToString("X2") + (nArg1).ToString("X2"));
                        _strHex.Add("0x" + (nArg2).ToString("X4"));
                        _strHex.Add("%" + _args[3]);

                        break;

                    default:
                        richTextBox_Message_Error(" Error @ Uknown Pseudo Command : ERR_ID LOGIC_ENCODE_10", _iLine);
                        return (-1);
                }

                return 0;
            }
        }

        /// <summary>
        /// Registers the instruction set. Opcodes 1 to 6 are the i2c transfers, 16 to 21 (0x10 to
        /// 0x15) the GPIO, register and status commands, 31 (0x1F) the delay, and 48 to 51 (0x30 to
        /// 0x33) the jumps. timer_Tick switches on these same numbers, so the two must change
        /// together. Directives with a null encoder emit no words.
        /// </summary>
        void init_inst_encode_delegate()
        {
            pseudoCodes.Add("var_read", new Tuple<int, int, inst_encode_delegate,int>(1, 0, null, 0));

            pseudoCodes.Add(".event", new Tuple<int, int, inst_encode_delegate, int>(2, 0, null, 0));
            // .end has an encoder so that the terminating zero word is counted in each action's
            // size.
            pseudoCodes.Add(".end", new Tuple<int, int, inst_encode_delegate, int>(1, 0, pseudo_encode_to_hex, 0));
            // .label takes a name and emits nothing; Convert resolves its position.
            pseudoCodes.Add(".label", new Tuple<int, int, inst_encode_delegate, int>(2, 0, null, 0));


            // The token counts include the mnemonic: i2c writes and reads take device, register
            // and value (4), and the masked writes add a mask (5).
            pseudoCodes.Add("i2c_write8", new Tuple<int, int, inst_encode_delegate, int>(4, 1, pseudo_encode_to_hex, 0));
            pseudoCodes.Add("i2c_write8_masked", new Tuple<int, int, inst_encode_delegate, int>(5, 2, pseudo_encode_to_hex, 0));
            pseudoCodes.Add("i2c_read8", new Tuple<int, int, inst_encode_delegate, int>(4, 3, pseudo_encode_to_hex, 0));

            pseudoCodes.Add("i2c_write16", new Tuple<int, int, inst_encode_delegate, int>(4, 4, pseudo_encode_to_hex, 0));
            pseudoCodes.Add("i2c_write16_masked", new Tuple<int, int, inst_encode_delegate, int>(5, 5, pseudo_encode_to_hex, 0));
            pseudoCodes.Add("i2c_read16", new Tuple<int, int, inst_encode_delegate, int>(4, 6, pseudo_encode_to_hex, 0));

            pseudoCodes.Add("gpio_write", new Tuple<int, int, inst_encode_delegate, int>(3, 16, pseudo_encode_to_hex, 0));
            pseudoCodes.Add("gpio_read", new Tuple<int, int, inst_encode_delegate, int>(2, 17, pseudo_encode_to_hex, 0));
            pseudoCodes.Add("reg_write", new Tuple<int, int, inst_encode_delegate, int>(4, 18, pseudo_encode_to_hex, 0));
            pseudoCodes.Add("reg_read", new Tuple<int, int, inst_encode_delegate, int>(3, 19, pseudo_encode_to_hex, 0));
            pseudoCodes.Add("set_interrupt", new Tuple<int, int, inst_encode_delegate, int>(2, 20, pseudo_encode_to_hex, 0));
            pseudoCodes.Add("set_status", new Tuple<int, int, inst_encode_delegate,int>(3, 21, pseudo_encode_to_hex, 0));

            pseudoCodes.Add("goto", new Tuple<int, int, inst_encode_delegate, int>(2, 48, pseudo_logic_encode_to_hex, 0));
            pseudoCodes.Add("goto_if_equal_r", new Tuple<int, int, inst_encode_delegate, int>(4, 49, pseudo_logic_encode_to_hex, 0));
            pseudoCodes.Add("goto_if_greater_r", new Tuple<int, int, inst_encode_delegate, int>(4, 50, pseudo_logic_encode_to_hex, 0));
            pseudoCodes.Add("goto_if_less_r", new Tuple<int, int, inst_encode_delegate, int>(4, 51, pseudo_logic_encode_to_hex, 0));
            pseudoCodes.Add("delay_ms", new Tuple<int, int, inst_encode_delegate, int>(2, 31, pseudo_encode_to_hex, 0));

        }

        /// <summary>
        /// Records the lines of one event body in its ACTION and registers its labels. _strID is an
        /// event name in any case, and its ACTION is found through the name's slot in ActionItems.
        /// Lines from _sLine up to but not including _eLine are taken; Convert passes the line
        /// after .event through the .end line. Returns 0, or -1 to -6 after reporting an unknown
        /// name, a slot mismatch, a second definition, a tokenizing error, an unknown mnemonic, or
        /// a missing or repeated label name.
        /// </summary>
        private int dismantle_action_segment(ref List<ACTION> _ActionList, string _strID, int _sLine, int _eLine)
        {
            int nVal;
            string[] tok;
            string key;
            ACTION current;

           
            key = _strID.ToUpper();
            if (!ActionItems.ContainsKey(key))
            {
                richTextBox_Message_Error(" Unknown Action ID.", _sLine);
                return -1;
            }

            current = _ActionList[ActionItems[key]];

            // Guards the slot layout: if a key's value did not match its position in ActionItems,
            // the ACTION at that index would carry a different name.
            if (current.name != key)
            {
                richTextBox_Message_Error(" Action ID Mismatch", _sLine);
                return -2;
            }
            
            // Each event may be defined once per script; a second block for it, whether given by
            // name or by number, is rejected here.
            if (current.isDone == true)
            {
                richTextBox_Message_Error(" Already Defined Action ID : " + current.name, _sLine);
                return -3;
            }


            for (int i = _sLine; i < _eLine; i++)
            {
                nVal = line_to_token(fTextBox.Lines[i], out tok);
                if (nVal < 0)
                {
                    richTextBox_Message_Error(" Parsing Error", i);
                    return -4;
                }

                if (nVal == 0)
                    continue;

                // Only the mnemonic is checked here; token counts and argument values are checked
                // later by the encoders.
                if (!pseudoCodes.ContainsKey(tok[0]))
                {
                    richTextBox_Message_Error(" Unknown Pseudo Code", i);
                    return -5;
                }

                // Each kept line stores its editor index, the comment-stripped lower-case text
                // shown in the output, its mnemonic and the full token list that the encoders
                // receive.
                current.pseudoCode.Add(new PSEUDO_CODE(i, fTextBox.Lines[i].Split(';')[0].ToLower().Trim(), tok[0], tok));

                if (string.Equals(tok[0], ".label"))
                {
                    if (tok.Length < 2)
                    {
                        richTextBox_Message_Error(" Label Name is Required.", i);
                        return -6;
                    }
                    // Labels are per action, so the same name may be used again in another event.
                    if (current.labelTable.Keys.Contains(tok[1]))
                    {
                        richTextBox_Message_Error(" Duplicated Label", i);
                        return -6;
                    }
                    // -1 marks a label that is known but not yet placed; Convert moves it to -2
                    // and then to a word offset.
                    current.labelTable.Add(tok[1], -1);
                }

            }
            current.isDone = true;

            return 0;
        }

        /// <summary>
        /// Compiles the editor text in passes. Pass one walks the lines, collecting .dev_map
        /// aliases and handing each .event block to dismantle_action_segment. Pass two encodes each
        /// defined action and fixes label offsets within it. Pass three lays the actions out after
        /// the start-address table and replaces "%label" placeholders with absolute addresses, and
        /// then the table is printed. Rows are added only at the end, so an error leaves the grid
        /// empty.
        /// </summary>
        private void button_convert_Click(object sender, EventArgs e)
        {
            int nVal;

            // A fresh ACTION per event slot, created in ActionItems order so that lAction[i] is
            // slot i; dismantle_action_segment relies on that.
            List<ACTION>  lAction = new List<ACTION>();

            string[] strActions = ActionItems.Keys.ToArray<String>();
            String[] tok;

            for (int i = 0; i < strActions.Length; i++)
            {
                string item = strActions[i];
                lAction.Add(new ACTION(item));
            }

            // Aliases are rebuilt from scratch and completed in pass one before anything is
            // encoded, so a .dev_map line may come after the events that use it.
            DEV_MAP = new Dictionary<string, int>();

            // Each run restarts the message box with a timestamp and sets it back to black, since
            // errors turn it red.
            richTextBox_Message.Text = (DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss")) + "\n";
            richTextBox_Message.ForeColor = Color.Black;
            richTextBox_Out.Text = string.Empty;
            this.dgv_Data.Rows.Clear();

            // Simulation and hex saving depend on the grid, which is cleared above, so they stay
            // disabled unless this run completes.
            this.button_Sim.Enabled = false;
            this.comboBox_actions.Enabled = false;
            this.button_goto_inst.Enabled = false;
            this.button_save_act_hex.Enabled = false;


            for (int iPC = 0; iPC < fTextBox.Lines.Count; iPC++)
            {
                nVal = line_to_token(fTextBox.Lines[iPC], out tok);

                if (nVal < 0)
                {
                    richTextBox_Message_Error(" Parsing Error", iPC);
                    return;
                }
                if (nVal == 0)
                {
                    continue;
                }

                // .dev_map takes a name and a decimal id, as in ".dev_map chg 0". A missing token,
                // a non-decimal id or a repeated name throws and is reported with the usage text.
                // The id is not range-checked here; the i2c encoders keep only its low two bits.
                if (tok[0] == ".dev_map")
                {
                    try
                    {
                        DEV_MAP.Add(tok[1], Convert.ToInt32(tok[2], 10));
                    }
                    catch
                    {
                        richTextBox_Message_Error(String.Format("Error @Device Mapping \n    Usage: .dev_map [name] [id 0-3]"), iPC);
                        return;
                    }
                }
                else if (tok[0] == ".event")
                {
                    // The whole block is checked for its closing .end before the event name is
                    // looked at.
                    nVal = find_end_cmd(iPC);
                    if (nVal < 0)
                        return;

                    int iEndLine = nVal;

                    int iStartLine = iPC;

                    int number = -1;
                    String sAction="";

                    // A directive with no name or number names no event.
                    if (tok.Length < 2)
                    {
                        richTextBox_Message_Error(" Unknown Custmoization Event.", iPC);
                        return;
                    }
                    // A decimal number selects the event by position in Keys: ".event 5" picks the
                    // sixth key, DET_ATTACHED_SRC in the listed order. Numbers above the last
                    // slot, 95, are rejected. Anything else must be an event name, in any case.
                    if (Int32.TryParse(tok[1], out number))
                    {
                        if (number > (ActionItems.Keys.Count - 1))
                        {
                            richTextBox_Message_Error(" Event ID Number Exceeds the Defined Custmoization Event.", iPC);
                            return;
                        }
                        sAction = ActionItems.Keys.ToArray<String>()[number];
                    }
                    else
                    {
                        sAction = tok[1];
                        if (!ActionItems.ContainsKey(sAction.ToUpper()))
                        {
                            richTextBox_Message_Error(" Unknown Custmoization Event.", iPC);
                            return;
                        }
                    }
                    // The range passed runs from the line after .event through the .end line, so
                    // .end becomes the block's last recorded instruction.
                    if ((nVal = dismantle_action_segment(ref lAction, sAction, iStartLine+1, iEndLine+1)) < 0)
                        return;
                    // Moves the loop to the .end line; the for statement then steps past it.
                    iPC = iEndLine;
                }
                else
                {
                    // Outside a block, only .dev_map and .event lines are allowed, besides blank
                    // and comment lines.
                    richTextBox_Message_Error(" Required Customization Event Definition\n\tFormat: .event [Event ID] or .event [Event #ID]\n", iPC);
                    return;
                }
            }


            // Pass two: offset counts words from the start of the current action. Directive lines
            // add nothing. Each instruction first gives any waiting labels the current offset,
            // then encodes and adds its word count. For an action made of i2c_write8 (2 words),
            // ".label done", gpio_write (1) and .end (1), done becomes 2 and the action is 4 words
            // long.
            foreach (ACTION act_item in lAction)
            {
                // Event slots with no block in the script are skipped and later get start address
                // 0.
                if (act_item.isDone == false)
                    continue;

                int offset = 0;
                for (int i = 0; i < act_item.pseudoCode.Count; ++i)
                {
                    string key = (act_item.pseudoCode[i].operands[0]);

                    switch (key)
                    {
                        case "var_read":
                        case ".event":
                        case ".label":
                            string labelName = act_item.pseudoCode[i].operands[1];
                            if (act_item.labelTable[labelName] < 0)
                            {
                                // A .label moves its entry from -1 (registered) to -2 (waiting).
                                // The loop in the next case gives every waiting label the offset
                                // of the next instruction that emits words, 0 on an event's first
                                // line.
                                act_item.labelTable[labelName] = -2;
                            }
                            if (act_item.labelTable[labelName] > 0)
                            {
                                richTextBox_Message_Error(" Duplicated Label \n", act_item.pseudoCode[i].line);
                                return;
                            }
                            continue;
                        case ".end":
                        case "i2c_write8":
                        case "i2c_write8_masked":
                        case "i2c_read8":
                        case "i2c_write16":
                        case "i2c_write16_masked":
                        case "i2c_read16":
                        case "gpio_write":
                        case "gpio_read":
                        case "reg_write":
                        case "reg_read":
                        case "set_interrupt":
                        case "set_status":
                        case "goto":
                        case "goto_if_equal_r":
                        case "goto_if_greater_r":
                        case "goto_if_less_r":
                        case "delay_ms":

                            // Labels are placed at the next instruction that emits words, so a
                            // label points at the word that follows it, and several labels in a
                            // row all get the same offset.
                            string[] labels = act_item.labelTable.Keys.ToArray<string>();
                            for (int iLabel = 0; iLabel < labels.Length; ++iLabel)
                            {
                                String label = labels[iLabel];
                                if (act_item.labelTable[label] == -2)
                                {   //not yet initialized
                                    act_item.labelTable[label] = offset;
                                }
                            }

                            // The encoder's output list is stored directly in the PSEUDO_CODE,
                            // where the later passes read it.
                            if (pseudoCodes[key].Item3 != null)
                            {
                                if ((nVal = pseudoCodes[key].Item3(act_item.pseudoCode[i].operands.ToArray(), act_item.labelTable, act_item.pseudoCode[i].line, out act_item.pseudoCode[i].strHexCode)) < 0)
                                {
                                    return;
                                }
                            }
                            break;
                        default:
                            richTextBox_Message_Error(" Unkown Pseudo Code.", act_item.pseudoCode[i].line);
                            return;
                    }

                    // Reached only after an encoder has run, so strHexCode is set here; directive
                    // lines leave through continue above.
                    offset += act_item.pseudoCode[i].strHexCode.Count;
                }
            }

            
            // Pass three: word addresses become absolute. The first ActionItems.Count words (96)
            // are the start-address table, so the first defined action starts at 96 (0x0060) and
            // each further defined action follows the previous one in slot order. For the sample
            // script, REQ_TURN_ON_VBUS takes 9 words at 96 to 104, DET_ATTACHED_SNK 3 words at
            // 105, slot 5 3 words at 108, UNATTACHED_DRP_MODE 2 words at 111, and slot 16 4 words
            // at 113.
            int nTotalOffset;

            nTotalOffset = ActionItems.Count;
            foreach (ACTION act_item in lAction)
            {

                if (act_item.isDone == false)
                {
                    // The table entry of an undefined event is 0.
                    act_item.offset_to_start = 0;
                    continue;
                }

                act_item.offset_to_start = nTotalOffset;

                foreach (PSEUDO_CODE pc_item in act_item.pseudoCode)
                {
                    if (pc_item.strHexCode == null)
                    {
                        continue;
                    }

                    for (int ihex = 0; ihex < pc_item.strHexCode.Count; ++ihex)
                    {
                        // A "%name" placeholder from a jump encoder becomes the label's
                        // action-relative offset plus the action's start: a label at offset 2 in
                        // an action starting at 0x0060 gives "0x0062".
                        if (pc_item.strHexCode[ihex].Contains("%"))
                        {
                            string[] tok2;
                            tok2 = pc_item.strHexCode[ihex].Split('%');

                            // nTotalOffset is still the goto's own address: a label at or
                            // before it is a backward jump.
                            if (!act_item.labelTable.ContainsKey(tok2[1]))
                            {
                                richTextBox_Message_Error(" Jump Table Error. ", pc_item.line);
                                return;
                            }
                            else if (nTotalOffset - act_item.offset_to_start >= act_item.labelTable[tok2[1]])
                            {
                                richTextBox_Message_Error(" BackWard Goto is No Allowed. in Action " + act_item.name, pc_item.line);
                                return;
                            }

                            int offsetTmp = act_item.labelTable[tok2[1]];
                            pc_item.strHexCode[ihex] = "0x" + (act_item.offset_to_start + offsetTmp).ToString("X4");
                        }

                    }

                    // After this step, nTotalOffset is the address of the next instruction's first
                    // word.
                    nTotalOffset += pc_item.strHexCode.Count;
                }
            }

            //Begin Printing

            foreach (ACTION act_item in lAction)
            {
                // This loop writes the table rows: grid row i holds slot i's start address, so row
                // indexes and word addresses coincide from the start, and the code rows that
                // follow continue the same numbering.
                this.richTextBox_Message.Text = this.richTextBox_Message.Text + "0x" + act_item.offset_to_start.ToString("X4") + "          Base -" + ActionItems[act_item.name].ToString("D4") + "  [0x" + ActionItems[act_item.name].ToString("X4") + "]          Event[" + act_item.name + "]" + "\n";
                this.dgv_Data.Rows.Add(new string[] { ("0x" + act_item.offset_to_start.ToString("X4")), "Base -" + ActionItems[act_item.name].ToString("D4") + "  [0x" + ActionItems[act_item.name].ToString("X4") + "]", "Event[" + act_item.name + "]" });
            }

            foreach (ACTION act_item in lAction)
            {
                // nPCCnt counts words within the action, so offset_to_start + nPCCnt is the
                // address shown for each row, and it equals that row's index in the grid.
                int nPCCnt = 0;

                if (act_item.isDone)
                {
                    this.richTextBox_Message.Text = this.richTextBox_Message.Text + "\nEvent [" + act_item.name + "] Start Address : " + act_item.offset_to_start.ToString("D4") + "  [0x" + act_item.offset_to_start.ToString("X4") + "]\n\n";
                }

                foreach (PSEUDO_CODE pc_item in act_item.pseudoCode)
                {
                    // Lines that emitted no words, such as .label lines, go to richTextBox_Out as
                    // text and take no grid row.
                    if (pc_item.strHexCode == null)
                    {
                        this.richTextBox_Out.Text = richTextBox_Out.Text + pc_item.lineStr + "\n";
                        continue;
                    }

                    // An instruction's first word carries its source text in the Information
                    // column; any further words get an empty one.
                    this.richTextBox_Message.Text = this.richTextBox_Message.Text + pc_item.strHexCode[0] + "          Base -" + (act_item.offset_to_start+nPCCnt).ToString("D4") + "  [0x" + (act_item.offset_to_start + nPCCnt).ToString("X4") + "]          " + pc_item.lineStr.Trim() + "\n";
                    this.dgv_Data.Rows.Add(new string[] { (pc_item.strHexCode[0]), "Base -" + (act_item.offset_to_start + nPCCnt).ToString("D4") + "  [0x" + (act_item.offset_to_start + nPCCnt).ToString("X4") + "]", pc_item.lineStr.Trim() });

                    nPCCnt++;
                    for (int i = 1; i < pc_item.strHexCode.Count; i++)
                    {
                        this.richTextBox_Message.Text = this.richTextBox_Message.Text + pc_item.strHexCode[i] + "          Base -" + (act_item.offset_to_start + nPCCnt).ToString("D4") + "  [0x" + (act_item.offset_to_start + nPCCnt).ToString("X4") + "]          \n";
                        this.dgv_Data.Rows.Add(new string[] { (pc_item.strHexCode[i]), "Base -" + (act_item.offset_to_start + nPCCnt).ToString("D4") + "  [0x" + (act_item.offset_to_start + nPCCnt).ToString("X4") + "]", "" });

                        nPCCnt++;
                    }
                }

                // The jump table lists each label's offset relative to the start of its action,
                // not its absolute address.
                if (act_item.labelTable.Count > 0)
                {
                    this.richTextBox_Message.Text = this.richTextBox_Message.Text + "\n\n" + act_item.name + "  Jump Table\n";

                    string[] labels = act_item.labelTable.Keys.ToArray<string>();
                    for (int label_idx = 0; label_idx < labels.Length; ++label_idx)
                    {
                        String label = labels[label_idx];
                        this.richTextBox_Message.Text += label + " : " + act_item.labelTable[label] + "\n";
                    }

                    this.richTextBox_Message.Text = this.richTextBox_Message.Text + "\n\n";
                }
            }



            this.button_Sim.Enabled = true;
            this.button_save_act_hex.Enabled = true;
            this.button_goto_inst.Enabled = true;
            // The combo box lists events in slot order, so its SelectedIndex is also the grid row
            // that holds that event's start address.
            this.comboBox_actions.DataSource = ActionItems.Keys.ToArray<String>();
            this.comboBox_actions.Enabled = true;

            this.richTextBox_Message.Text = this.richTextBox_Message.Text + "\n\n" + (DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss")) + " Successfully Done. \n";
            this.richTextBox_Message.SelectionStart = this.richTextBox_Message.Text.Length;
            this.richTextBox_Message.ScrollToCaret();


            this.button_save_act_bin.Enabled = true;
            this.button_save_act_hex.Enabled = true;
            this.button_saveAll.Enabled = true;
            this.button_Sim.Enabled = true;

            this.button_goto_inst.Enabled = true;
        }

        /// <summary>
        /// Selects and scrolls to the chosen event's table row, which shows its start address.
        /// </summary>
        private void comboBox_actions_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selIdx = comboBox_actions.SelectedIndex;
            this.dgv_Data.Rows[selIdx].Selected = true;

            dgv_Data.FirstDisplayedScrollingRowIndex = selIdx;
            this.dgv_Data.CurrentCell = this.dgv_Data.Rows[selIdx].Cells[0];
        }

        /// <summary>
        /// Jumps to an event's code. It reads the start address from the event's table row and,
        /// since row index equals word address, selects that row. An event with no block has start
        /// address 0 and lands on the first table row.
        /// </summary>
        private void button_goto_inst_Click(object sender, EventArgs e)
        {
            int selIdx = comboBox_actions.SelectedIndex;
            int nStartAddr = Convert.ToInt32(dgv_Data.Rows[selIdx].Cells[0].Value.ToString(), 16);
            this.dgv_Data.Rows[nStartAddr].Selected = true;

            dgv_Data.FirstDisplayedScrollingRowIndex = nStartAddr;
            this.dgv_Data.CurrentCell = this.dgv_Data.Rows[nStartAddr].Cells[0];
        }

        /// <summary>
        /// Starts or stops simulation depending on the button caption. While the caption reads
        /// Simulate, any earlier timer is discarded, so a fresh one is created and the selected
        /// event runs from its start address. While it reads Stop, the timer is halted and the
        /// controls are re-enabled. timer_Tick and get_input_read_value_from_user also call this
        /// method to end a run.
        /// </summary>
        private void button_Sim_Click(object sender, EventArgs e)
        {

            if (this.button_Sim.Text == "Simulate")
            {
                if (sTimer != null)
                {
                    sTimer.Stop();
                    sTimer = null;
                }
            }

            if (sTimer == null)
            {
                // A new timer for each run gets exactly one Tick handler; subscribing the same
                // timer again would add a second handler.
                sTimer = new System.Windows.Forms.Timer();
                this.button_convert.Enabled = false;
                this.button_Sim.Enabled = false;
                this.button_goto_inst.Enabled = false;
                this.comboBox_actions.Enabled = false;
                this.button_save_act_hex.Enabled = false;

                this.button_Sim.Text = "Stop";

                sTimer.Interval = 500;
                sTimer.Tick += new EventHandler(timer_Tick);

                int selIdx = comboBox_actions.SelectedIndex;
                // sim_addr is the start address read from the event's table row, and from here on
                // it serves as a grid row index.
                sim_addr = Convert.ToInt32(dgv_Data.Rows[selIdx].Cells[0].Value.ToString(), 16);


                this.dgv_Data.Rows[sim_addr].Selected = true;

                dgv_Data.FirstDisplayedScrollingRowIndex = sim_addr;
                this.dgv_Data.CurrentCell = this.dgv_Data.Rows[sim_addr].Cells[0];

                // print_message_box_out replaces the compile listing in the message box with the
                // simulation log.
                print_message_box_out("\n\n" + DateTime.Now.ToString("yyyy/MM/dd hh:mm:ss") + " Start Simulation: Event "
                                         + ActionItems.Keys.ToArray<String>()[selIdx] + "\n \n");

                print_add_message_box_out("\nEvent Offset: " + dgv_Data.Rows[selIdx].Cells[0].Value.ToString() + "\n");
                sTimer.Start();
            }
            else
            {
                this.button_Sim.Enabled = true;
                this.button_convert.Enabled = true;
                this.button_goto_inst.Enabled = true;
                this.comboBox_actions.Enabled = true;
                this.button_save_act_hex.Enabled = true;

                this.button_Sim.Text = "Simulate";

                if (sTimer != null)
                    sTimer.Stop();
            }
        }

        /// <summary>
        /// Replaces the message box text and scrolls to its end.
        /// </summary>
        void print_message_box_out(String _str)
        {
            this.richTextBox_Message.Text = _str;

            this.richTextBox_Message.SelectionStart = this.richTextBox_Message.Text.Length;
            this.richTextBox_Message.ScrollToCaret();
        }
        /// <summary>
        /// Appends to the message box text and scrolls to its end.
        /// </summary>
        void print_add_message_box_out(String _str)
        {
            this.richTextBox_Message.Text = this.richTextBox_Message.Text + _str;

            this.richTextBox_Message.SelectionStart = this.richTextBox_Message.Text.Length;
            this.richTextBox_Message.ScrollToCaret();
        }

        /// <summary>
        /// Reads one word for the simulator. With size 2, which every caller passes, it parses grid
        /// row address, puts the low byte in instruction[0] and the high byte in instruction[1],
        /// and returns address + 1, the next word's row. Row "0x012F" gives 0x2F and 0x01.
        /// </summary>
        int ROM_flashRead(out byte[] instruction, int address, int size)
        {
            instruction = new byte[size];

            for (int iTmp = 0; iTmp < size; iTmp++)
            {
                int val = Convert.ToInt32(dgv_Data.Rows[address + iTmp].Cells[0].Value.ToString(), 16);
                instruction[iTmp++] = (byte)(val & 0xff);
                instruction[iTmp++] = (byte)((val >> 8) & 0xff);
            }

            return (address + size / 2);
        }

        /// <summary>
        /// Executes one instruction per tick. It reads the word at sim_addr and takes the device id
        /// from the top two bits of the high byte, the opcode from its low six bits, and keyID from
        /// the low byte. It then reads any further words the opcode needs, so sim_addr ends on the
        /// next instruction. "0x412F" decodes as device 1, opcode 1 (i2c_write8), register 0x2F. No
        /// device is touched: reads ask the user for a value, and delays only print their length.
        /// </summary>
        private void timer_Tick(Object sender, EventArgs e)
        {
            byte[] instruction;
            int nTmp, dev_map;

            this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);

            dev_map = (instruction[1] & 0x0C0) >> 6;

            nTmp = instruction[1] & 0x3f;


            int keyID = instruction[0];

            // The highlighted row is sim_addr, which has already moved past the opcode word.
            this.dgv_Data.Rows[this.sim_addr].Selected = true;

            dgv_Data.FirstDisplayedScrollingRowIndex = sim_addr;
            this.dgv_Data.CurrentCell = this.dgv_Data.Rows[sim_addr].Cells[0];

            switch (nTmp)
            {
                // .end stops the run through button_Sim_Click, whose caption is Stop at this
                // point.
                case 0:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: .end " + "\n");
                    button_Sim_Click(new Object(), new EventArgs());
                    return;
                case 1:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: i2c_write8 ");

                    // The value is the high byte of the second word, matching the encoder's
                    // "0x0F00" layout.
                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    nTmp = instruction[1];

                    this.print_add_message_box_out(" id: " + dev_map.ToString() + " 0x" + keyID.ToString("X2") + " 0x" + nTmp.ToString("X2") + "\n");
                    return;
                case 2:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: i2c_write8_masked ");

                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    // The value is in the high byte and the mask in the low byte of the second
                    // word.
                    nTmp = instruction[1];
                    int nTmp2 = instruction[0];

                    this.print_add_message_box_out(" id: " + dev_map.ToString() + " 0x" + keyID.ToString("X2") + " 0x" + nTmp.ToString("X2") + " 0x" + nTmp2.ToString("X2") + "\n");
                    return;
                case 3: //i2c_read8 (dev_map chg) 
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: i2c_read8 ");

                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    // The third argument, which the encoder stored in the low byte of the second
                    // word.
                    int read_addr = instruction[0];

                    print_add_message_box_out(" id: " + dev_map.ToString() + " 0x" + keyID.ToString("X2") + " 0x 0x" + read_addr.ToString("X2") + "\n");

                    // Value Insertion
                    sTimer.Enabled = false;
                    // The timer is paused around the modal prompt, because WinForms timer ticks
                    // can still run on the UI thread while a dialog is open. A negative result
                    // means the input failed and the run has already been stopped, so the timer
                    // stays off.
                    var_read = get_input_read_value_from_user();
                    if (var_read < 0)
                        return;
                    else
                        sTimer.Enabled = true;


                    return;
                case 4:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: i2c_write16 ");

                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    // The 16-bit value is rebuilt from the next word, high byte first.
                    nTmp = instruction[1] << 8 | instruction[0];

                    print_add_message_box_out(" id: " + dev_map.ToString() + " 0x" + keyID.ToString("X2") + " 0x" + nTmp.ToString("X4") + "\n");

                    return;
                case 5:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: fg_i2c_write_masked ");

                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    nTmp = instruction[1] << 8 | instruction[0];

                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    nTmp2 = instruction[1] << 8 | instruction[0];

                    print_add_message_box_out(" id: " + dev_map.ToString() + " 0x" + keyID.ToString("X2") + " 0x" + nTmp.ToString("X4") + " 0x" + nTmp2.ToString("X4") + "\n");
                    return;
                case 6:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: i2c_read16 ");

                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    nTmp = instruction[1] << 8 | instruction[0];

                    print_add_message_box_out(" id: " + dev_map.ToString() + " 0x" + keyID.ToString("X2") + " 0x" + nTmp.ToString("X4") + " 0x" + "\n");

                    // Value Insertion
                    sTimer.Enabled = false;
                    var_read = get_input_read_value_from_user();
                    if (var_read < 0)
                        return;
                    else
                        sTimer.Enabled = true;
                    return;
                case 16:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: gpio_write ");

                    // The pin comes from the upper nibble and the value from bit 0 of the low
                    // byte: "0x1031" prints pin 3, value 1.
                    nTmp = (keyID & 0x01);
                    keyID = (keyID & 0xf0) >> 4;
                    print_add_message_box_out(" no: - 0x" + keyID.ToString("X2") + " : Value: " + nTmp.ToString("X1") + "\n");
                    return;
                case 17:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: gpio_read ");
                    keyID = (keyID & 0xf0) >> 4;
                    print_add_message_box_out(" 0x" + keyID.ToString("X2") + "\n");
                    // Value Insertion
                    sTimer.Enabled = false;
                    var_read = get_input_read_value_from_user();
                    if (var_read < 0)
                        return;
                    else
                        sTimer.Enabled = true;
                    return;
                case 18:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: reg_write ");

                    // reg_write's two argument words follow, in order.
                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    nTmp = instruction[1] << 8 | instruction[0];
                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    nTmp2 = instruction[1] << 8 | instruction[0];

                    print_add_message_box_out(" 0x" + keyID.ToString("X2") + " 0x" + nTmp.ToString("X2") + " 0x" + nTmp2.ToString("X4") + "\n");
                    return;
                case 19:
                    // Value Insertion
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: reg_read ");

                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    nTmp = instruction[1] << 8 | instruction[0];

                    print_add_message_box_out(" 0x" + keyID.ToString("X2") + " 0x" + nTmp.ToString("X4") + "\n");

                    // Paused for the prompt, as in the other read cases.
                    sTimer.Enabled = false;
                    var_read = get_input_read_value_from_user();
                    if (var_read < 0)
                        return;
                    else
                        sTimer.Enabled = true;
                    return;
                case 20:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: set_interrupt ");

                    print_add_message_box_out(" 0x" + keyID.ToString("X2") + "\n");
                    return;
                case 21:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: set_status ");

                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    // set_status's two arguments, the first in the high byte.
                    nTmp = instruction[1];
                    nTmp2 = instruction[0];

                    print_add_message_box_out(" 0x" + nTmp.ToString("X2") + "   0x" + nTmp2.ToString("X2") + "\n");

                    return;
                case 31:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: delay ");

                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    // The word holds the typed digits as a decimal count (see the delay_ms
                    // encoder), so "0x000A" prints 10ms; the tick interval does not change.
                    keyID = instruction[1] << 8 | instruction[0];

                    print_add_message_box_out(keyID.ToString("D") + "ms\n");
                    return;
                case 48:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X4") + ": Pseudo Code: goto ");

                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    keyID = instruction[1] << 8 | instruction[0];
                    print_add_message_box_out(" 0x" + keyID.ToString("X2") + "\n");
                    // The target word is an absolute address resolved in Convert's pass three, so
                    // it is used directly as the next row.
                    this.sim_addr = keyID;
                    return;
                case 49:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X3") + ": Pseudo Code: goto_if_equal_r ");

                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    nTmp = instruction[1] << 8 | instruction[0];
                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    nTmp2 = instruction[1] << 8 | instruction[0];

                    // Jumps when the last read value equals the compare word; otherwise execution
                    // carries on after the two operand words.
                    if (var_read == nTmp)
                    {
                        this.sim_addr = nTmp2;
                    }
                    print_add_message_box_out(" next address is " + this.sim_addr.ToString("X4") + "\n");
                    return;
                case 50:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X3") + ": Pseudo Code: goto_if_greater_r ");

                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    nTmp = instruction[1] << 8 | instruction[0];
                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    nTmp2 = instruction[1] << 8 | instruction[0];

                    // Jumps when var_read is greater than or equal to the compare word.
                    if (var_read >= nTmp)
                    {
                        this.sim_addr = nTmp2;
                    }
                    print_add_message_box_out(" next address is " + this.sim_addr.ToString("X4") + "\n");
                    return;
                case 51:
                    this.print_add_message_box_out("Addr: - 0x" + this.sim_addr.ToString("X3") + ": Pseudo Code: goto_if_less_r ");

                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    nTmp = instruction[1] << 8 | instruction[0];
                    this.sim_addr = ROM_flashRead(out instruction, sim_addr, 2);
                    nTmp2 = instruction[1] << 8 | instruction[0];

                    // Jumps when var_read is less than or equal to the compare word.
                    if (var_read <= nTmp)
                    {
                        this.sim_addr = nTmp2;
                    }
                    print_add_message_box_out(" next address is " + this.sim_addr.ToString("X4") + "\n");
                    return;
                // These opcodes do nothing. sim_addr has already advanced one word, so the next
                // tick decodes the following word.
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Asks the user for the value a simulated read returns, parsed as hex with an optional 0x
        /// prefix: "30" gives 48. Non-hex input stops the run and returns -1.
        /// </summary>
        private int get_input_read_value_from_user()
        {
            int retval = -1;
            string _value = "0x00";

            InputBox("Read Value(8-bits) is Required to Simulate Read Function", "Input Read Value in Hex Format( e.g. 0x30)", ref _value);
            try
            {
                retval = Convert.ToInt32(_value, 16);
            }
            catch
            {
                print_add_message_box_out("\n Simulation is Termiated due to Abnormal Input....\n ");
                button_Sim_Click(new Object(), new EventArgs());
                return -1;
            }

            return retval;
        }


        /// <summary>
        /// Shows a small modal dialog whose single text box is prefilled from value, and after it
        /// closes writes the text back into value, however the dialog was closed. The DialogResult
        /// is returned.
        /// </summary>
        public static DialogResult InputBox(string title, string content, ref string value)
        {
            Form form = new Form();
            PictureBox picBox = new PictureBox();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.ClientSize = new Size(300, 100);
            form.Controls.AddRange(new Control[] { label, picBox, textBox, buttonOk });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;
            form.BackColor = Color.LightGray;
            form.Text = title;


            picBox.SizeMode = PictureBoxSizeMode.StretchImage;

            label.Text = content;
            textBox.Text = value;
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            picBox.SetBounds(10, 10, 50, 50);
            label.SetBounds(65, 17, 100, 20);
            textBox.SetBounds(65, 40, 220, 20);
            buttonOk.SetBounds(135, 70, 70, 20);
            buttonCancel.SetBounds(215, 70, 70, 20);

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            buttonCancel.Visible = false;
            return dialogResult;
        }

        /// <summary>
        /// Writes the editor text to the chosen file and records its name in
        /// MainForm.m_cus_fileName, which the constructor uses to reload it, then shows the name in
        /// the title.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            Stream myStream;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Customization Script Files (*.cus)|*.cus|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            StringBuilder strCus = new StringBuilder();

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                strCus.Append(this.fTextBox.Text);
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    MainForm.m_cus_fileName = saveFileDialog1.FileName;
                    using (StreamWriter outputFile = new StreamWriter(myStream))
                    {
                        outputFile.Write(strCus);
                    }

                    myStream.Close();
                    this.Text = "MAX77958 Customization Script(" + MainForm.m_cus_fileName + ")";
                }
            }
        }

        /// <summary>
        /// Loads a chosen file into the editor. The remembered file name and the window title are
        /// left as they were.
        /// </summary>
        private void button_open_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();

            openFileDialog1.Filter = "Customization Script Files (*.cus)|*.cus|All files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.FileName.Length > 0)
                {
                    using (StreamReader sr = new StreamReader(openFileDialog1.FileName))
                    {
                        fTextBox.Text = sr.ReadToEnd();
                    }
                }
            }
        }
        /// <summary>
        /// Saves the grid as a C byte array. Each row's "0xHHLL" becomes "0xHH, 0xLL, ", high byte
        /// first, with four words per output line. Word n therefore sits at bytes 2n and 2n+1, and
        /// the array begins with the start-address table.
        /// </summary>
        private void button_save_act_hex_Click(object sender, EventArgs e)
        {
            Stream myStream;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Customization Script(*.h)|*.h|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            StringBuilder strCus = new StringBuilder();

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                int colIdx = 1;
                strCus.Append("const uint8_t CUSTOMIZATION_DATA[] = {\n");
                for (int cusIdx = 0; cusIdx < (this.dgv_Data.Rows.Count - 1); cusIdx++)
                {
                    string hexData = this.dgv_Data.Rows[cusIdx].Cells[0].Value.ToString();
                    // The substring positions assume every cell holds exactly "0x" plus four hex
                    // digits: "0x1F00" gives "0x1F, 0x00, ".
                    strCus.Append(hexData.Substring(0, 4) + ", 0x" + hexData.Substring(4, 2) + ", ");
                    // colIdx starts at 1, so a line break follows the 4th, 8th and every further
                    // fourth word.
                    if (colIdx % 4 == 0)
                        strCus.Append("\n");
                    colIdx = colIdx + 1;
                }

                strCus.Append("\n};\n");

                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    using (StreamWriter outputFile = new StreamWriter(myStream))
                        outputFile.Write(strCus);

                    myStream.Close();
                }
            }
        }

        /// <summary>
        /// Saves the grid as raw bytes, two per word in high-then-low order, the same order as the
        /// C array. FileMode.Create replaces any existing file.
        /// </summary>
        private void button_save_act_bin_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Customization Script Files (*.bin)|*.bin|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.FileName = "CUS Block";
            saveFileDialog1.RestoreDirectory = true;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileStream fileStream = new FileStream(saveFileDialog1.FileName, FileMode.Create);
                BinaryWriter binaryWriter = new BinaryWriter(fileStream);
                byte valueHex;
                int msb, lsb;

                for (int cusIdx = 0; cusIdx < (this.dgv_Data.Rows.Count - 1); cusIdx++)
                {
                    string hexData = this.dgv_Data.Rows[cusIdx].Cells[0].Value.ToString();
                    // Two steps per cell: the digits at positions 2 and 3 form the high byte, and
                    // those at 4 and 5 the low byte, so "0x012F" writes 0x01 and then 0x2F.
                    for (int iTmp = 0; iTmp < 4; iTmp += 2)
                    {
                        msb = (Convert.ToInt16(hexData.Substring(2 + iTmp, 1), 16)) << 4;
                        lsb = (Convert.ToInt16(hexData.Substring(2 + iTmp + 1, 1), 16));

                        valueHex = (byte)(msb | lsb);
                        binaryWriter.Write(valueHex);
                    }
                }

                fileStream.Close();
                binaryWriter.Close();
            }
        }

        /// <summary>
        /// Writes the script, the binary image and the C array in one go, appending .cus, .bin and
        /// .h to the chosen name: "block" gives block.cus, block.bin and block.h. Cancelling the
        /// dialog writes nothing.
        /// </summary>
        private void button_saveAll_Click(object sender, EventArgs e)
        {
            Stream myStream;

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.Filter = "Customization Script Files All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;

            StringBuilder strCus = new StringBuilder();
            StringBuilder strHex = new StringBuilder();

            string fileName = "";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileName = saveFileDialog1.FileName.ToString();

                strCus.Append(this.fTextBox.Text);

                // SaveFileDialog.OpenFile opens whatever FileName holds, so setting it here
                // directs the write to the .cus name.
                saveFileDialog1.FileName = fileName + ".cus";
                if ((myStream = saveFileDialog1.OpenFile()) != null)
                {
                    // The .cus path becomes the remembered script file, as in button_save_Click.
                    MainForm.m_cus_fileName = saveFileDialog1.FileName;
                    using (StreamWriter outputFile = new StreamWriter(myStream))
                    {
                        outputFile.Write(strCus);
                    }

                    myStream.Close();
                    this.Text = "MAX77958 Customization Script(" + MainForm.m_cus_fileName + ")";
                }
            }
            else
            {
                return;
            }

            // The binary and header parts use the same layout as button_save_act_bin_Click and
            // button_save_act_hex_Click.
            saveFileDialog1.FileName = fileName + ".bin";
            FileStream fileStream = new FileStream(saveFileDialog1.FileName, FileMode.Create);
            BinaryWriter binaryWriter = new BinaryWriter(fileStream);
            byte valueHex;
            int msb, lsb;

            for (int cusIdx = 0; cusIdx < (this.dgv_Data.Rows.Count - 1); cusIdx++)
            {
                string hexData = this.dgv_Data.Rows[cusIdx].Cells[0].Value.ToString();
                for (int iTmp = 0; iTmp < 4; iTmp += 2)
                {
                    msb = (Convert.ToInt16(hexData.Substring(2 + iTmp, 1), 16)) << 4;
                    lsb = (Convert.ToInt16(hexData.Substring(2 + iTmp + 1, 1), 16));

                    valueHex = (byte)(msb | lsb);
                    binaryWriter.Write(valueHex);
                }
            }
            fileStream.Close();
            binaryWriter.Close();


            // OpenFile below creates the .h file under this name.
            saveFileDialog1.FileName = fileName + ".h";

            int colIdx = 1;
            strHex.Append("const uint8_t CUSTOMIZATION_DATA[] = {\n");
            for (int cusIdx = 0; cusIdx < (this.dgv_Data.Rows.Count - 1); cusIdx++)
            {
                string hexData = this.dgv_Data.Rows[cusIdx].Cells[0].Value.ToString();
                strHex.Append(hexData.Substring(0, 4) + ", 0x" + hexData.Substring(4, 2) + ", ");
                if (colIdx % 4 == 0)
                    strHex.Append("\n");
                colIdx = colIdx + 1;
            }

            strHex.Append("\n};\n");

            if ((myStream = saveFileDialog1.OpenFile()) != null)
            {
                using (StreamWriter outputFile = new StreamWriter(myStream))
                    outputFile.Write(strHex);

                myStream.Close();
            }
        }
    }
}
