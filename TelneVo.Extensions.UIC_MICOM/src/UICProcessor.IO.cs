// UICProcessor's opcodes and IOs. An IO holds the argument bytes of one opcode's last request and
// the data bytes of its last answer, and makes the controls that edit the request fields and show
// the response fields (RefreshControl moves values between a control and the bytes). The custom IO
// has no fields: its request is typed as raw bytes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.UIC_MICOM
{
    public static partial class UICProcessor
    {
        #region Collections

        public class OpCodeCollection : IEnumerable<UICOpCode>
        {
            private Dictionary<int, UICOpCode> m_OpCodes;

            internal OpCodeCollection(IEnumerable<UICOpCode> opCodes)
            {
                m_OpCodes = opCodes.ToDictionary(_opCode => _opCode.OpCode);
            }

            /// <summary>
            /// Null for an opcode the UI data does not describe.
            /// </summary>
            public UICOpCode this[int opCode]
            {
                get { return m_OpCodes.ContainsKey(opCode) ? m_OpCodes[opCode] : null; }
            }

            public IEnumerator<UICOpCode> GetEnumerator() { return m_OpCodes.Values.GetEnumerator(); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        /// <summary>
        /// One IO per described opcode; Custom is the IO of raw requests and is not enumerated.
        /// </summary>
        public class IOCollection : IEnumerable<IO>
        {
            private IO[] m_IOs;

            public CustomIO Custom { get; private set; }

            internal IOCollection(IEnumerable<UICOpCode> opCodes)
            {
                m_IOs = opCodes.Select(_opCode => new IO(_opCode)).ToArray();
                Custom = new CustomIO();
            }

            /// <summary>
            /// Null for an opcode the UI data does not describe.
            /// </summary>
            public IO this[int opCode]
            {
                get { return m_IOs.FirstOrDefault(_io => _io.OpCode == opCode); }
            }

            public IEnumerator<IO> GetEnumerator() { return ((IEnumerable<IO>)m_IOs).GetEnumerator(); }
            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        }

        #endregion

        #region IO

        public class IO
        {
            private UICOpCode m_UICOpCode;
            private int[] m_ReqArgValues;
            private int[] m_RespArgValues;

            /// <summary>
            /// The request bytes changed (a field was edited or a buffer updated); the IO is the sender.
            /// </summary>
            public event EventHandler ReqArgValueChanged;

            public virtual string Name
            {
                get { return UIC.GetRegisterDataHexString(OpCode) + " " + m_UICOpCode.Name; }
            }

            public int OpCode { get; private set; }

            public IEnumerable<int> ReqArgValues { get { return m_ReqArgValues.ToArray(); } }
            public IEnumerable<int> RespArgValues { get { return m_RespArgValues.ToArray(); } }

            internal IO(UICOpCode uicOpCode)
            {
                m_UICOpCode = uicOpCode;
                OpCode = uicOpCode == null ? 0 : uicOpCode.OpCode;
                m_ReqArgValues = new int[uicOpCode == null ? 0 : uicOpCode.ReqArgLength];
                m_RespArgValues = new int[uicOpCode == null ? 0 : uicOpCode.RespArgLength];
            }

            /// <summary>
            /// A new control with the request fields to edit and the response fields to read.
            /// </summary>
            public virtual Control CreateControl()
            {
                return new IOControl(this);
            }

            /// <summary>
            /// With <paramref name="saveToBuffer"/> the request fields go from <paramref name="control"/>
            /// to the request bytes; without, the bytes are shown in it.
            /// </summary>
            public virtual void RefreshControl(Control control, bool saveToBuffer)
            {
                IOControl ioControl = (IOControl)control;
                if (saveToBuffer)
                {
                    int[] values = m_ReqArgValues.ToArray();
                    for (int i = 0; i < m_UICOpCode.ReqFields.Length; i++)
                    {
                        if (ioControl.ReqBoxes[i].IsValidNumber)
                            m_UICOpCode.ReqFields[i].Put(values, ioControl.ReqBoxes[i].Number);
                    }//for
                    setReqArgValues(values);
                    return;
                }

                for (int i = 0; i < m_UICOpCode.ReqFields.Length; i++)
                {
                    using (ioControl.ReqBoxes[i].NumberChangedEventLock)
                        ioControl.ReqBoxes[i].Number = m_UICOpCode.ReqFields[i].ValueOf(m_ReqArgValues);
                }//for
                for (int i = 0; i < m_UICOpCode.RespFields.Length; i++)
                    ioControl.RespBoxes[i].Number = m_UICOpCode.RespFields[i].ValueOf(m_RespArgValues);
            }

            /// <summary>
            /// Takes request bytes from <paramref name="values"/> (register values, the opcode first
            /// when <paramref name="withOpCode"/>): a query's answer holds the current arguments.
            /// </summary>
            public void UpdateReqArgBuffer(IEnumerable<int> values, bool withOpCode)
            {
                setReqArgValues(argsOf(values, withOpCode, m_ReqArgValues.Length));
            }

            /// <summary>
            /// Takes response bytes from <paramref name="values"/> as UpdateReqArgBuffer does.
            /// </summary>
            public void UpdateRespArgBuffer(IEnumerable<int> values, bool withOpCode)
            {
                m_RespArgValues = argsOf(values, withOpCode, m_RespArgValues.Length);
            }

            private static int[] argsOf(IEnumerable<int> values, bool withOpCode, int length)
            {
                int opCode;
                int[] args = values.ToArray();
                if (withOpCode)
                    SplitResp(values, out opCode, out args);
                return args.Concat(Enumerable.Repeat(0, length)).Take(length).ToArray();
            }

            private void setReqArgValues(int[] values)
            {
                if (values.SequenceEqual(m_ReqArgValues))
                    return;
                m_ReqArgValues = values;
                ReqArgValueChanged.SafeInvoke(this);
            }

            private void handleReqBoxNumberChanged(int index, int number)
            {
                int[] values = m_ReqArgValues.ToArray();
                m_UICOpCode.ReqFields[index].Put(values, number);
                setReqArgValues(values);
            }

            /// <summary>
            /// A row per field: its name and a hex box, the request fields editable.
            /// </summary>
            private class IOControl : TelneVo.Library.GUI.TableLayoutPanel
            {
                public ByteTextBox[] ReqBoxes { get; private set; }
                public ByteTextBox[] RespBoxes { get; private set; }

                public IOControl(IO io)
                {
                    SuspendLayout();
                    ColumnCount = 2;
                    ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                    ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                    BackColor = Color.White;

                    ReqBoxes = addFields("Request", io.m_UICOpCode.ReqFields, false);
                    for (int i = 0; i < ReqBoxes.Length; i++)
                    {
                        int index = i;
                        ReqBoxes[i].NumberChanged += (_sender, _e) => io.handleReqBoxNumberChanged(index, ((ByteTextBox)_sender).Number);
                    }//for
                    RespBoxes = addFields("Response", io.m_UICOpCode.RespFields, true);

                    io.RefreshControl(this, false);
                    ResumeLayout(false);
                    PerformLayout();
                }

                private ByteTextBox[] addFields(string title, UICOpCode.Field[] fields, bool readOnly)
                {
                    addRow(new Label() { Text = title + (fields.Length == 0 ? ": none" : ""), AutoSize = true, Font = new Font(Font, FontStyle.Bold) }, null);
                    return fields.Select(_field =>
                    {
                        ByteTextBox box = new ByteTextBox() { BitLength = 8 * _field.ByteLength, ReadOnly = readOnly, Dock = DockStyle.Fill };
                        addRow(new Label() { Text = _field.Name, AutoSize = true, Anchor = AnchorStyles.Left }, box);
                        return box;
                    }).ToArray();
                }

                private void addRow(Control head, Control body)
                {
                    int row = RowCount++;
                    RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    Controls.Add(head, 0, row);
                    if (body != null)
                        Controls.Add(body, 1, row);
                    else
                        SetColumnSpan(head, 2);
                }
            }
        }

        /// <summary>
        /// The IO of requests typed as raw bytes: no fields, opcode 0.
        /// </summary>
        public class CustomIO : IO
        {
            public override string Name { get { return "Custom"; } }

            internal CustomIO()
                : base(null)
            {
            }

            public override Control CreateControl()
            {
                return new Label() { Text = "Type the opcode and its arguments in GUI-Out Data.", AutoSize = true };
            }

            public override void RefreshControl(Control control, bool saveToBuffer)
            {
            }
        }

        #endregion
    }
}
