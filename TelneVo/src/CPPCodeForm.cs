/*
 * Generates C preprocessor #define lines for the registers and bit fields of every slave in the
 * loaded program data, and shows them in a read-only text box. When the form loads, it fills the
 * case-conversion combo box, sets the defaults, attaches change handlers and then produces the
 * first text. Each change of the case option or the "Include protected" box rebuilds the whole
 * text through GenerateCode, which calls GenerateCodeText. The combo box handler sets
 * CharCaseConversionFunc, and ConvertCharCase applies it to every name that GenerateCodeText
 * emits.
 */
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;
using MaximStyle;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComboBox = TelneVo.Library.GUI.ComboBox;

namespace TelneVo
{
    public class CPPCodeForm : TelneVoFormBase
    {
        /// <summary>
        /// Null means names are written unchanged.
        /// </summary>
        private Func<string, string> CharCaseConversionFunc;

        private System.ComponentModel.IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel;
        private TextBox textBoxCode;
        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanelCtrl;
        private MaximButton buttonClose;
        private MaximCheckBox checkBoxIncProtected;
        private ComboBox comboBoxCaseCtrl;

        public CPPCodeForm()
        {
            this.InitializeComponent();
            // Padding only aligns the columns in a monospace font.
            this.textBoxCode.SetPrivateMonospaceFont(1f);
        }

        /// <summary>
        /// Register defines and bit defines both pass through here, so they always follow the same
        /// case setting.
        /// </summary>
        private string ConvertCharCase(string str)
        {
            if (this.CharCaseConversionFunc != null)
                return this.CharCaseConversionFunc(str);
            else
                return str;
        }

        /// <summary>
        /// When the box is checked, all registers pass through unchanged; otherwise only those
        /// returned by Public() are kept.
        /// </summary>
        private IEnumerable<ProgramData.Register> FilterOutInvisibleRegisters(IEnumerable<ProgramData.Register> regs)
        {
            return this.checkBoxIncProtected.Checked ? regs : regs.Public();
        }

        /// <summary>
        /// Builds the text as slave and block headers, then a define per register and per bit
        /// field. The name column width comes from all registers, unfiltered, so it stays the same
        /// when protected registers are toggled. Example: register "CTRL" (4) with longest bit "EN"
        /// (2) gives 4 + 2 + 2 = 8. The bit define "CTRL_EN" is 7 characters, so it still gets one
        /// space before its value. A device with no registers gives a width of 2.
        /// </summary>
        private string GenerateCodeText()
        {
            // Computing scrap wrt register names to justify column in text box
            int valueScrap = AppData.ProgramData.Device.Slaves.Registers()
                                .Select(_reg => _reg.Name.Length + (_reg.Bits.NullOrEmpty() ? 0 : _reg.Bits.Max(_bit => _bit.Name.Length))).DefaultIfEmpty(0).Max() + 2;

            StringBuilder builder = new StringBuilder();

            // Looping through slaves
            foreach (ProgramData.Slave _slave in AppData.ProgramData.Device.Slaves)
                if (this.FilterOutInvisibleRegisters(_slave.Registers).Count() >= 1)
                    foreach (string _blockName in _slave.Registers.Blocks())
                    {
                        // The slave-level check above only says the slave has some visible
                        // register, so each block is filtered again here.
                        IEnumerable<ProgramData.Register> registers = this.FilterOutInvisibleRegisters(_slave.Registers.BlockMember(_blockName));
                        // Blocks with no visible registers get no header.
                        if (registers.Count() >= 1)
                        {
                            // Slave and block names go into the header as they are, without case
                            // conversion.
                            builder.AppendLine("/* " + _slave.Name + "/" + _blockName + " registers */");

                            // Looping through registers
                            foreach (ProgramData.Register _register in registers)
                            {
                                string name = this.ConvertCharCase(_register.Name);

                                // Padding to the shared width makes every address start in the
                                // same column.
                                builder.Append("#define " + name.PadRight(valueScrap));
                                builder.Append(_register.GetAddressHexString());
                                builder.AppendLine();

                                // Looping through bits
                                if (!(_register.Bits.NullOrEmpty()))
                                {
                                    // The NullOrEmpty guard above ensures there is at least one
                                    // bit here, so a count other than one means several fields.
                                    bool hasMultipleBits = _register.Bits.Count() != 1;
                                    // A register with a single field spanning its full width gets
                                    // no bit defines, since that define would only repeat the
                                    // register.
                                    if (hasMultipleBits || _register.Bits.First().BitLength != _register.BitLength)
                                    {
                                        // Index padding width comes from the register's bit count,
                                        // e.g. 16 bits gives 2, so index 3 prints as " 3" and the
                                        // columns line up.
                                        int widthLeft = _register.BitLength.ToString().Length;

                                        foreach (ProgramData.Bit _bit in _register.Bits)
                                        {
                                            // The register and bit names are joined first and then
                                            // converted as a whole.
                                            name = this.ConvertCharCase(_register.Name + "_" + _bit.Name);

                                            builder.Append("#define " + name.PadRight(valueScrap));

                                            if (_bit.BitLength > 1) // Multiple bits
                                            {
                                                // The end (high) index comes first, then the start
                                                // (low) index.
                                                builder.Append("BITS(");
                                                // Example for bits 4 to 7 of a 16-bit register:
                                                // widthLeft is 2, so this emits "BITS( 7, 4)".
                                                builder.Append(_bit.EndBitIndex().ToString().PadLeft(widthLeft));
                                                builder.Append(",");
                                                builder.Append(_bit.StartBitIndex().ToString().PadLeft(widthLeft));
                                                builder.Append(")");
                                            }
                                            else // Single bit
                                            {
                                                // The space after BIT keeps the opening parenthesis
                                                // in line with "BITS(".
                                                builder.Append("BIT (");
                                                // A one-bit field prints only its start index, e.g.
                                                // "BIT ( 3)".
                                                builder.Append(_bit.StartBitIndex().ToString().PadLeft(widthLeft));
                                                builder.Append(")");
                                            }

                                            builder.AppendLine();
                                        }
                                    }
                                }
                            }
                            // Blank line after each block.
                            builder.AppendLine();
                        }
                    }
            return builder.ToString();
        }

        /// <summary>
        /// Every regeneration replaces the whole text rather than editing it.
        /// </summary>
        private void GenerateCode()
        {
            this.textBoxCode.Clear();
            this.textBoxCode.Text = this.GenerateCodeText();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Order matters here: both defaults are set before their handlers are attached, and the
        /// single GenerateCode call at the end creates the initial text with no case conversion and
        /// public registers only.
        /// </summary>
        private void ProgramDataLoadResultForm_Load(object sender, EventArgs e)
        {
            {
                this.comboBoxCaseCtrl.Items.AddRange(new string[]{
                                                            "No case conversion",
                                                            "Upper case conversion",
                                                            "Lower case conversion"
                                                            });
                // Set before the handler is attached, so no generation runs here; the last call in
                // this method produces the first text.
                this.comboBoxCaseCtrl.SelectedIndex = 0;
                this.comboBoxCaseCtrl.SelectedIndexChanged += (_sender, _e) =>
                {
                    // Index 1 is upper case and index 2 is lower case; any other index, including
                    // 0, clears the conversion.
                    switch (this.comboBoxCaseCtrl.SelectedIndex)
                    {
                        case 1:
                            // Invariant culture keeps the generated names the same whatever the
                            // user's culture is.
                            this.CharCaseConversionFunc = (_str) => _str.ToUpperInvariant();
                            break;
                        case 2:
                            this.CharCaseConversionFunc = (_str) => _str.ToLowerInvariant();
                            break;
                        default:
                            this.CharCaseConversionFunc = null;
                            break;
                    }

                    this.GenerateCode();
                };
            }

            // AutoCheck makes a click toggle Checked, which in turn raises the CheckedChanged
            // handler below.
            this.checkBoxIncProtected.AutoCheck = true;
            // As with the combo box, this is set before subscribing so it triggers no extra
            // generation.
            this.checkBoxIncProtected.Checked = false;
            this.checkBoxIncProtected.CheckedChanged += (_sender, _e) =>
            {
                this.GenerateCode();
            };

            // Generating code text
            this.GenerateCode();
        }

        /// <summary>
        /// Disposes the designer component container, if one was created, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a one-column table whose first row holds the code text box and fills all spare
        /// height. The second row autosizes to a control strip holding the combo box, the checkbox,
        /// a stretching empty column and the Close button. It also attaches the Load handler that
        /// starts code generation.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel();
            this.textBoxCode = new TextBox();
            this.tableLayoutPanelCtrl = new TelneVo.Library.GUI.TableLayoutPanel();
            this.comboBoxCaseCtrl = new ComboBox();
            this.checkBoxIncProtected = new MaximCheckBox();
            this.buttonClose = new MaximButton();
            this.tableLayoutPanel.SuspendLayout();
            this.tableLayoutPanelCtrl.SuspendLayout();
            this.SuspendLayout();

            // tableLayoutPanel
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.textBoxCode, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.tableLayoutPanelCtrl, 0, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.Size = new Size(624, 442);
            this.tableLayoutPanel.TabIndex = 0;

            // textBoxCode
            this.textBoxCode.BorderStyle = BorderStyle.None;
            this.textBoxCode.Dock = DockStyle.Fill;
            this.textBoxCode.Location = new Point(3, 3);
            this.textBoxCode.Multiline = true;
            this.textBoxCode.Name = "textBoxCode";
            this.textBoxCode.ReadOnly = true;
            this.textBoxCode.ScrollBars = ScrollBars.Both;
            this.textBoxCode.Size = new Size(618, 395);
            this.textBoxCode.TabIndex = 0;
            this.textBoxCode.TabStop = false;

            // tableLayoutPanelCtrl
            this.tableLayoutPanelCtrl.AutoSize = true;
            this.tableLayoutPanelCtrl.ColumnCount = 4;
            this.tableLayoutPanelCtrl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tableLayoutPanelCtrl.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelCtrl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelCtrl.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelCtrl.Controls.Add(this.comboBoxCaseCtrl, 0, 0);
            this.tableLayoutPanelCtrl.Controls.Add(this.checkBoxIncProtected, 1, 0);
            this.tableLayoutPanelCtrl.Controls.Add(this.buttonClose, 3, 0);
            this.tableLayoutPanelCtrl.Dock = DockStyle.Fill;
            this.tableLayoutPanelCtrl.Location = new Point(3, 404);
            this.tableLayoutPanelCtrl.Name = "tableLayoutPanelCtrl";
            this.tableLayoutPanelCtrl.RowCount = 1;
            this.tableLayoutPanelCtrl.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelCtrl.Size = new Size(618, 35);
            this.tableLayoutPanelCtrl.TabIndex = 1;

            // comboBoxCaseCtrl
            this.comboBoxCaseCtrl.BackColor = Color.White;
            this.comboBoxCaseCtrl.Dock = DockStyle.Bottom;
            this.comboBoxCaseCtrl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCaseCtrl.FlatStyle = FlatStyle.System;
            this.comboBoxCaseCtrl.FormattingEnabled = true;
            this.comboBoxCaseCtrl.Location = new Point(3, 11);
            this.comboBoxCaseCtrl.Name = "comboBoxCaseCtrl";
            this.comboBoxCaseCtrl.Size = new Size(144, 21);
            this.comboBoxCaseCtrl.TabIndex = 0;
            this.comboBoxCaseCtrl.TabStop = false;

            // checkBoxIncProtected
            this.checkBoxIncProtected.AutoSize = true;
            this.checkBoxIncProtected.Dock = DockStyle.Bottom;
            this.checkBoxIncProtected.Location = new Point(153, 15);
            this.checkBoxIncProtected.Name = "checkBoxIncProtected";
            this.checkBoxIncProtected.Size = new Size(109, 17);
            this.checkBoxIncProtected.TabIndex = 0;
            this.checkBoxIncProtected.TabStop = false;
            this.checkBoxIncProtected.Text = "Include protected";
            this.checkBoxIncProtected.UseVisualStyleBackColor = true;

            // buttonClose
            this.buttonClose.Anchor = AnchorStyles.None;
            this.buttonClose.Location = new Point(540, 6);
            this.buttonClose.Margin = new Padding(3, 6, 3, 6);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(75, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);

            // CPPCodeForm
            this.ClientSize = new Size(624, 442);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "CPPCodeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "C Preprocessor Code";
            this.Load += new EventHandler(this.ProgramDataLoadResultForm_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.tableLayoutPanelCtrl.ResumeLayout(false);
            this.tableLayoutPanelCtrl.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
