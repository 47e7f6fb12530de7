/*
 * Provides a WinForms page for picking a UIC opcode, editing its arguments, sending it as a write
 * or a query, and showing the outgoing and returned register data. The constructor fills the
 * header combo box with the Custom item first and then every IO by ascending opcode, applies the
 * initial selection, and subscribes to argument changes on every IO. Write and Read both go
 * through sendSelectedOpCodeReq, which sends synchronously and parses the reply at once when
 * automatic polling is checked, and otherwise leaves the reply to the Get Data In button. Sending
 * opcode 0x56 or 0x58 records the command bytes in m_UICCustomData and enables the Bin button,
 * which saves those bytes to a file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;

namespace TelneVo.Extensions.UIC_MICOM
{
    internal class UICOpCodePage : ExtUserControlBase
    {
        private IContainer components = null;

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.GroupBox m_GroupBoxCmdDat;
        private UICOpCodeArgPanel m_UICOpCodeArgPanel;
        private UICOpCodeHeader m_UICOpCodeHeader;
        private UICOpCodeDataDump m_UICOpCodeDataDump;

        /// <summary>
        /// Number of valid bytes in m_UICCustomData that the Bin button writes. It stays 0 until a
        /// 0x56 or 0x58 command is sent, so a save before then writes an empty file.
        /// </summary>
        private int m_UICCustomDataSize;
        /// <summary>
        /// At most one of these two flags is true: the last config command sent was 0x56 or 0x58. A
        /// selection change uses them to re-enable Bin only for the matching opcode.
        /// </summary>
        private bool customDataReadWrite;
        private bool deviceDataReadWrite;
        /// <summary>
        /// Staging buffer holding the low byte of each request argument before it is copied into
        /// m_UICCustomData after the opcode byte.
        /// </summary>
        private byte[] m_UICCustomDataTmp = new byte[40];
        /// <summary>
        /// Byte 0 is the opcode of the last config command sent, followed by its arguments.
        /// </summary>
        private byte[] m_UICCustomData = new byte[40];
        private UICOpCodeRespPolling m_UICOpCodeRespPolling;
        private UICOpCodeComboBoxItem SelectedUICOpCodeComboBoxItem
        {
            get { return (this.m_UICOpCodeHeader.SelectedUICOpCodeComboBoxItem); }
        }
        private UICProcessor.IO SelectedUICProcessorIO
        {
            get
            {
                return ((this.SelectedUICOpCodeComboBoxItem == null)
                    ? (null)
                    : (this.SelectedUICOpCodeComboBoxItem.UICProcessorIO));
            }
        }
        private Control SelectedUICProcessorIOControl
        {
            get
            {
                return ((this.SelectedUICOpCodeComboBoxItem == null)
                    ? (null)
                    : (this.SelectedUICOpCodeComboBoxItem.UICProcessorIOControl));
            }
        }
        /// <summary>
        /// Looks up the opcode descriptor in UICProcessor.UICOpCodes by the selected IO's opcode.
        /// </summary>
        private UICOpCode SelectedUICOpCode
        {
            get
            {
                return ((this.SelectedUICProcessorIO == null)
                    ? (null)
                    : (UICProcessor.UICOpCodes[this.SelectedUICProcessorIO.OpCode]));
            }
        }
        /// <summary>
        /// Preview of the write request built from the current argument values. It is an empty
        /// array when nothing is selected.
        /// </summary>
        private int[] SelectedUICProcessorTxData
        {
            get
            {
                return ((this.SelectedUICProcessorIO == null)
                    ? (new int[] { })
                    : (UICProcessor.WriteReq(this.SelectedUICProcessorIO.OpCode, this.SelectedUICProcessorIO.ReqArgValues, false)));
            }
        }

        public UICOpCodePage()
        {
            this.InitializeComponent();

            UICOpCodeComboBoxItem[] _uicOpCodeComboBoxItems = this.createUICOpCodeComboBoxItems().ToArray();
            this.m_UICOpCodeHeader.InitializeUICOpCodeComboBoxItems(_uicOpCodeComboBoxItems);
            // Run once so the buttons and the data dump match the initial selection before any
            // change event fires.
            this.handleUICOpCodeHeaderSelectedOpCodeComboBoxItemChanged();

            foreach (UICProcessor.IO io in UICProcessor.IOs)
            {
                // Every IO is subscribed, not just the selected one. The handler ignores senders
                // other than the current selection.
                io.ReqArgValueChanged += this.onUICProcessorIOReqArgValueChanged;
            }
        }

        private IEnumerable<UICOpCodeComboBoxItem> createUICOpCodeComboBoxItems()
        {
            yield return (new UICOpCodeComboBoxItem(UICProcessor.IOs.Custom));

            foreach (UICProcessor.IO io in UICProcessor.IOs.OrderBy(_io => _io.OpCode))
                yield return (new UICOpCodeComboBoxItem(io));
        }

        private void handleUICOpCodeHeaderSelectedOpCodeComboBoxItemChanged()
        {
            // Layout is suspended so that swapping the argument panel and setting the buttons
            // cause a single relayout at the end.
            this.SuspendLayout();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_GroupBoxCmdDat.SuspendLayout();
            this.m_UICOpCodeArgPanel.SelectedUICOpCodeComboBoxItem = (this.SelectedUICOpCodeComboBoxItem);

            // With no selection, every button is disabled. Custom enables only Write and makes the
            // out text box editable, so a raw request can be typed in. Any other IO can be read
            // only if its opcode has a query.
            if (this.SelectedUICProcessorIO == null)
            {
                this.m_UICOpCodeHeader.WriteButtonEnabled = (false);
                this.m_UICOpCodeHeader.ReadButtonEnabled = (false);
                this.m_UICOpCodeHeader.BinButtonEnabled = (false);
                this.m_UICOpCodeDataDump.TextBoxAPOutReadOnly = (true);
            }
            else if (this.SelectedUICProcessorIO is UICProcessor.CustomIO)
            {
                this.m_UICOpCodeHeader.WriteButtonEnabled = (true);
                this.m_UICOpCodeHeader.ReadButtonEnabled = (false);
                this.m_UICOpCodeHeader.BinButtonEnabled = (false);
                this.m_UICOpCodeDataDump.TextBoxAPOutReadOnly = (false);
            }
            else
            {
                this.m_UICOpCodeHeader.WriteButtonEnabled = (true);
                this.m_UICOpCodeHeader.ReadButtonEnabled = (this.SelectedUICOpCode.IsQueryAvailable);
                // Bin is shown only when the selected opcode is the config command last sent. For
                // example, after sending 0x56, selecting 0x58 hides Bin.
                if ((customDataReadWrite && (SelectedUICOpCode.OpCode == 0x56)) || (deviceDataReadWrite && (SelectedUICOpCode.OpCode == 0x58)))
                {
                    m_UICOpCodeHeader.BinButtonEnabled = (true);
                }
                else
                {
                    m_UICOpCodeHeader.BinButtonEnabled = (false);
                }
                this.m_UICOpCodeDataDump.TextBoxAPOutReadOnly = (true);
            }

            // Shows the would-be write request and clears any earlier response.
            this.m_UICOpCodeDataDump.APOutData = (this.SelectedUICProcessorTxData);
            this.m_UICOpCodeDataDump.APInData = (null);

            this.m_GroupBoxCmdDat.ResumeLayout(false);
            this.m_GroupBoxCmdDat.PerformLayout();
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sorts the reply by its leading opcode. A query reply loads the request arguments, a
        /// write echo loads the response arguments, and any other opcode marks the dump as an
        /// error. Custom replies are only displayed.
        /// </summary>
        private void updateRespRegisterValues(IEnumerable<int> respRegisterValues)
        {
            if (this.SelectedUICProcessorIO is UICProcessor.CustomIO)
            {
                this.m_UICOpCodeDataDump.APInData = (respRegisterValues);
                return;
            }

            int respOpCode;
            int[] respData;
            UICProcessor.SplitReq(respRegisterValues, out respOpCode, out respData);

            bool? isReqResp;
            // SafeCast(0) turns a missing QueryOpCode into 0. The greater-than-zero check stops a
            // reply with opcode 0 from counting as a query reply. For example, no query and a
            // reply opcode of 0 gives null, which is an error.
            if ((this.SelectedUICOpCode.QueryOpCode.SafeCast(0) == respOpCode))
            {
                isReqResp = ((respOpCode > (0x0)) ? (new bool?(true)) : (null));
            }
            else if ((this.SelectedUICOpCode.OpCode == respOpCode))
            {
                isReqResp = (new bool?(false));
            }
            else
            {
                isReqResp = (null);
            }

            if (!isReqResp.HasValue)
            {
                this.m_UICOpCodeDataDump.ErrorInAPIn = (true);
                // The dump's one-time flag is held only while the control refreshes and is
                // released by the using block.
                using (DisposableFlag dataBufferLockOneTimeFlag = this.m_UICOpCodeDataDump.GetBufferLockOneTimeFlag())
                {
                    this.SelectedUICProcessorIO.RefreshControl(this.SelectedUICProcessorIOControl, (true));
                }
            }
            else
            {
                this.m_UICOpCodeDataDump.APInData = (respRegisterValues);

                using (DisposableFlag dataBufferLockOneTimeFlag = this.m_UICOpCodeDataDump.GetBufferLockOneTimeFlag())
                {
                    if (isReqResp.Value)
                    {
                        // A query reply carries the request argument values, so they go to the
                        // request buffer.
                        this.SelectedUICProcessorIO.UpdateReqArgBuffer(respRegisterValues, (true));
                    }
                    else
                    {
                        this.SelectedUICProcessorIO.UpdateRespArgBuffer(respRegisterValues, (true));
                    }

                    this.SelectedUICProcessorIO.RefreshControl(this.SelectedUICProcessorIOControl, (false));
                }
            }
        }

        /// <summary>
        /// The page is disabled while sending. The finally block re-enables it after an early
        /// return, a success or a caught exception.
        /// </summary>
        private void sendSelectedOpCodeReq(bool query)
        {
            this.Enabled = (false);
            try
            {
                if (this.SelectedUICProcessorIO == null)
                    return;

                this.SelectedUICProcessorIO.RefreshControl(this.SelectedUICProcessorIOControl, (true));
                this.m_UICOpCodeDataDump.APInData = (null);

                int reqOpCode;
                int[] reqArgs;
                if (this.SelectedUICProcessorIO is UICProcessor.CustomIO)
                {
                    // Custom has no query. Its opcode and arguments are split from the raw out
                    // data the user edited.
                    if (query) return;
                    UICProcessor.SplitReq(this.m_UICOpCodeDataDump.APOutData, out reqOpCode, out reqArgs);
                }
                else
                {
                    reqOpCode = (query ? (this.SelectedUICOpCode.QueryOpCode.Value) : (this.SelectedUICOpCode.OpCode));
                    // Opcode 0x85 sends the current request arguments for both read and write. Any
                    // other query is sent with no arguments.
                    if (reqOpCode == 0x85)
                        reqArgs = (query ? (this.SelectedUICProcessorIO.ReqArgValues.ToArray()) : (this.SelectedUICProcessorIO.ReqArgValues.ToArray()));
                    else
                        reqArgs = (query ? (new int[] { }) : (this.SelectedUICProcessorIO.ReqArgValues.ToArray()));
                }


                this.m_UICOpCodeDataDump.APOutData = (UICProcessor.WriteReq(reqOpCode, reqArgs, true));

                for (int i = 0; i < reqArgs.Length; i++)
                {
                    // Only the low 8 bits of each argument are kept. For example, 0x1FF is stored
                    // as 0xFF.
                    m_UICCustomDataTmp[i] = Convert.ToByte(reqArgs[i] & 0xFF);
                }

                // Byte 0, the payload and size change only for customer config (0x56) and
                // device config (0x58), so the saved file holds the last config command. For
                // example, 0x56 with 3 args gives 4 bytes: the opcode, then the 3 arg bytes.
                byte reqOpCodeByte = Convert.ToByte(reqOpCode.ForceToUnsigned(8));
                if ((reqOpCodeByte == 0x56) || (reqOpCodeByte == 0x58))
                {
                    m_UICCustomData[0] = reqOpCodeByte;
                    Buffer.BlockCopy(m_UICCustomDataTmp, 0, m_UICCustomData, 1, reqArgs.Length);
                    m_UICCustomDataSize = 1 + reqArgs.Length;
                }

                // With automatic polling the reply is fetched synchronously and parsed at once.
                // Otherwise the request is sent asynchronously, and the Get Data In button parses
                // the reply later.
                if (this.m_UICOpCodeRespPolling.AutomaticallyChecked)
                {
                    int[] respData = (UICProcessor.SendReqSync(null, reqOpCode, reqArgs));
                    this.updateRespRegisterValues(respData);
                }
                else
                {
                    UICProcessor.SendReqAsync(reqOpCode, reqArgs);
                }

                // These flags are set only after the send returns. A send that throws leaves the
                // previous flags and the Bin state unchanged.
                if (reqOpCode == 0x56) //Read/Write customer config
                {
                    customDataReadWrite = true;
                    deviceDataReadWrite = false;
                    m_UICOpCodeHeader.BinButtonEnabled = (true);
                }
                else if (reqOpCode == 0x58) //Read/Write device config
                {
                    customDataReadWrite = false;
                    deviceDataReadWrite = true;
                    m_UICOpCodeHeader.BinButtonEnabled = (true);
                }
            }
            catch (Exception ex)
            {
                // The error dialog title names whether it was the Read or the Write command that
                // failed.
                ErrMsgBox.Show(this.FindForm(), ex, ("UIC " + (query ? ("Read") : ("Write")) + " Command"), (TelneVoFontType.FontNormal));
            }
            finally
            {
                this.Enabled = (true);
            }
        }

        private void onUICProcessorIOReqArgValueChanged(object sender, EventArgs e)
        {
            // Changes to IOs other than the selected one must not overwrite the preview.
            if ((this.SelectedUICProcessorIO == null) || (!object.ReferenceEquals(sender, this.SelectedUICProcessorIO)))
                return;

            this.m_UICOpCodeDataDump.APOutData = (this.SelectedUICProcessorTxData);
            this.m_UICOpCodeDataDump.APInData = (null);
        }

        private void UICOpCodeHeader_SelectedOpCodeComboBoxItemChanged(object sender, EventArgs e)
        {
            this.handleUICOpCodeHeaderSelectedOpCodeComboBoxItemChanged();
        }

        private void UICOpCodeHeader_WriteButtonClick(object sender, EventArgs e)
        {
            this.sendSelectedOpCodeReq(false);
        }

        private void UICOpCodeHeader_ReadButtonClick(object sender, EventArgs e)
        {
            this.sendSelectedOpCodeReq(true);
        }

        /// <summary>
        /// Writes the first m_UICCustomDataSize bytes of m_UICCustomData one byte at a time. The
        /// default file name follows the opcode stored in byte 0.
        /// </summary>
        private void UICOpCodeHeader_BinButtonClick(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Customer Bin Files (*.bin)|*.bin|All files (*.*)|*.*";
            sfd.FilterIndex = 1;
            if (m_UICCustomData[0] == 0x56)
                sfd.FileName = "Customer Config";
            else if (m_UICCustomData[0] == 0x58)
                sfd.FileName = "Device Config";
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites an existing file of the same name.
                FileStream sourceStream = new System.IO.FileStream(sfd.FileName, FileMode.Create);
                BinaryWriter sw = new BinaryWriter(sourceStream);
                for (int i = 0; i < m_UICCustomDataSize; i++)
                {
                    sw.Write(m_UICCustomData[i]);
                }
                sourceStream.Close();
                sw.Close();
            }
        }

        /// <summary>
        /// Parses whatever UICProcessor currently holds as response registers, using the same rules
        /// as an automatic reply.
        /// </summary>
        private void UICOpCodeRespPolling_GetDataInButtonClick(object sender, EventArgs e)
        {
            this.updateRespRegisterValues(UICProcessor.RespRegisterValues);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out four rows: the header at a fixed 29 pixels, the command group filling the rest,
        /// the polling bar at 29 pixels and the data dump at 100 pixels. It also wires the header
        /// and polling events to this page.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_GroupBoxCmdDat = new TelneVo.Library.GUI.GroupBox();
            this.m_UICOpCodeArgPanel = new TelneVo.Extensions.UIC_MICOM.UICOpCodeArgPanel();
            this.m_UICOpCodeHeader = new TelneVo.Extensions.UIC_MICOM.UICOpCodeHeader();
            this.m_UICOpCodeDataDump = new TelneVo.Extensions.UIC_MICOM.UICOpCodeDataDump();
            this.m_UICOpCodeRespPolling = new TelneVo.Extensions.UIC_MICOM.UICOpCodeRespPolling();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_GroupBoxCmdDat.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxCmdDat, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_UICOpCodeHeader, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_UICOpCodeDataDump, 0, 3);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_UICOpCodeRespPolling, 0, 2);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 4;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(800, 600);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_GroupBoxCmdDat
            // 
            this.m_GroupBoxCmdDat.AutoSize = true;
            this.m_GroupBoxCmdDat.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxCmdDat.Controls.Add(this.m_UICOpCodeArgPanel);
            this.m_GroupBoxCmdDat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxCmdDat.Location = new System.Drawing.Point(3, 32);
            this.m_GroupBoxCmdDat.Name = "m_GroupBoxCmdDat";
            this.m_GroupBoxCmdDat.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxCmdDat.Size = new System.Drawing.Size(794, 436);
            this.m_GroupBoxCmdDat.TabIndex = 2;
            this.m_GroupBoxCmdDat.TabStop = false;
            this.m_GroupBoxCmdDat.Text = "Command Data";
            // 
            // m_UICOpCodeArgPanel
            // 
            this.m_UICOpCodeArgPanel.AutoSize = true;
            this.m_UICOpCodeArgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_UICOpCodeArgPanel.Location = new System.Drawing.Point(3, 23);
            this.m_UICOpCodeArgPanel.Name = "m_UICOpCodeArgPanel";
            this.m_UICOpCodeArgPanel.Size = new System.Drawing.Size(788, 410);
            this.m_UICOpCodeArgPanel.TabIndex = 0;
            // 
            // m_UICOpCodeHeader
            // 
            this.m_UICOpCodeHeader.AutoSize = true;
            this.m_UICOpCodeHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_UICOpCodeHeader.Location = new System.Drawing.Point(0, 0);
            this.m_UICOpCodeHeader.Margin = new System.Windows.Forms.Padding(0);
            this.m_UICOpCodeHeader.Name = "m_UICOpCodeHeader";
            this.m_UICOpCodeHeader.Size = new System.Drawing.Size(800, 29);
            this.m_UICOpCodeHeader.TabIndex = 3;
            this.m_UICOpCodeHeader.SelectedUICOpCodeComboBoxItemChanged += new System.EventHandler(this.UICOpCodeHeader_SelectedOpCodeComboBoxItemChanged);
            this.m_UICOpCodeHeader.WriteButtonClick += new System.EventHandler(this.UICOpCodeHeader_WriteButtonClick);
            this.m_UICOpCodeHeader.ReadButtonClick += new System.EventHandler(this.UICOpCodeHeader_ReadButtonClick);
            this.m_UICOpCodeHeader.BinButtonClick += new System.EventHandler(this.UICOpCodeHeader_BinButtonClick);
            // 
            // m_UICOpCodeDataDump
            // 
            this.m_UICOpCodeDataDump.AutoSize = true;
            this.m_UICOpCodeDataDump.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_UICOpCodeDataDump.Location = new System.Drawing.Point(0, 500);
            this.m_UICOpCodeDataDump.Margin = new System.Windows.Forms.Padding(0);
            this.m_UICOpCodeDataDump.Name = "m_UICOpCodeDataDump";
            this.m_UICOpCodeDataDump.Size = new System.Drawing.Size(800, 100);
            this.m_UICOpCodeDataDump.TabIndex = 4;
            this.m_UICOpCodeDataDump.TextBoxAPOutReadOnly = true;
            // 
            // m_UICOpCodeRespPolling
            // 
            this.m_UICOpCodeRespPolling.AutoSize = true;
            this.m_UICOpCodeRespPolling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_UICOpCodeRespPolling.Location = new System.Drawing.Point(0, 471);
            this.m_UICOpCodeRespPolling.Margin = new System.Windows.Forms.Padding(0);
            this.m_UICOpCodeRespPolling.Name = "m_UICOpCodeRespPolling";
            this.m_UICOpCodeRespPolling.Size = new System.Drawing.Size(800, 29);
            this.m_UICOpCodeRespPolling.TabIndex = 5;
            this.m_UICOpCodeRespPolling.GetDataInButtonClick += new System.EventHandler(this.UICOpCodeRespPolling_GetDataInButtonClick);
            // 
            // UICOpCodePage
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "UICOpCodePage";
            this.Size = new System.Drawing.Size(800, 600);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_GroupBoxCmdDat.ResumeLayout(false);
            this.m_GroupBoxCmdDat.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
