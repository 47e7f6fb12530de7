// UICOpCode: one opcode of the UIC as its UI data describes it (the rows of the key that is the
// opcode, e.g. 0x35):
//   NAME=<text>       its name
//   QUERY=<opcode>    the opcode that reads back its current arguments (Read); none: no Read
//   REQ=<field>       a request field, in order; child BYTES=<n> (1), little-endian
//   RESP=<field>      a response field in the same way
// The fields lie back to back over the argument (request) or data (response) bytes.
using System;
using System.Collections.Generic;
using System.Linq;

using TelneVo.Data;
using TelneVo.Library;

namespace TelneVo.Extensions.UIC_MICOM
{
    public class UICOpCode
    {
        #region Nested Types

        public class Field
        {
            public string Name { get; private set; }
            public int Offset { get; private set; }
            public int ByteLength { get; private set; }

            internal Field(string name, int offset, int byteLength)
            {
                Name = name;
                Offset = offset;
                ByteLength = byteLength;
            }

            /// <summary>
            /// The field's value in <paramref name="bytes"/>, low byte first.
            /// </summary>
            public int ValueOf(IEnumerable<int> bytes)
            {
                return bytes.Skip(Offset).Take(ByteLength).Reverse().Aggregate(0, (_acc, _byte) => (_acc << 8) | (_byte & 0xFF));
            }

            /// <summary>
            /// Puts <paramref name="value"/> into its bytes of <paramref name="bytes"/>, low byte first.
            /// </summary>
            internal void Put(int[] bytes, int value)
            {
                for (int i = 0; i < ByteLength; i++)
                    bytes[Offset + i] = (value >> (8 * i)) & 0xFF;
            }
        }

        #endregion

        #region Properties

        public int OpCode { get; private set; }
        public string Name { get; private set; }
        public int? QueryOpCode { get; private set; }
        public bool IsQueryAvailable { get { return QueryOpCode.HasValue; } }

        public Field[] ReqFields { get; private set; }
        public Field[] RespFields { get; private set; }
        public int ReqArgLength { get { return ReqFields.Sum(_field => _field.ByteLength); } }
        public int RespArgLength { get { return RespFields.Sum(_field => _field.ByteLength); } }

        #endregion

        internal UICOpCode(int opCode, IEnumerable<UIDataItem> items)
        {
            OpCode = opCode;
            Name = items.ValueOrDefaultOfNamedSingle("NAME", null);
            string query = items.ValueOrDefaultOfNamedSingle("QUERY", null);
            QueryOpCode = query.IsMeaningful() ? new int?(query.ConvertSigned()) : null;
            ReqFields = fieldsOf(items, "REQ");
            RespFields = fieldsOf(items, "RESP");
        }

        private static Field[] fieldsOf(IEnumerable<UIDataItem> items, string name)
        {
            var fields = new List<Field>();
            int offset = 0;
            foreach (UIDataItem item in items.Named(name))
            {
                int byteLength = item.Int32ValueOrDefaultOfChild("BYTES", 1);
                fields.Add(new Field(item.Value, offset, byteLength));
                offset += byteLength;
            }//foreach
            return fields.ToArray();
        }
    }
}
