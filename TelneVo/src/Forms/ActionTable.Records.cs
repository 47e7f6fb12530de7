// ActionTable's records: one event's script block (ACTION) and one of its script lines
// (PSEUDO_CODE), as the converter in ActionTable.cs fills and reads them.
using System.Collections.Generic;

namespace TelneVo.Forms
{
    public partial class ActionTable
    {
        /// <summary>
        /// One event of the table: the lines of its ".event ... .end" block, its labels, and the
        /// word address its code starts at once converted.
        /// </summary>
        public class ACTION
        {
            /// <summary>
            /// Event name, a key of ActionItems.
            /// </summary>
            public string name;

            /// <summary>
            /// Set once the event's block has been read without error.
            /// </summary>
            public bool isDone;

            /// <summary>
            /// Word address of the event's first instruction.
            /// </summary>
            public int offset_to_start;

            /// <summary>
            /// Label name to word offset within the event; -1 while only registered.
            /// </summary>
            public Dictionary<string, int> labelTable = new Dictionary<string, int>();

            public List<PSEUDO_CODE> pseudoCode = new List<PSEUDO_CODE>();

            public ACTION(string _name)
            {
                name = _name;
            }
        }

        /// <summary>
        /// One script line of an event: where it stands, its text, its tokens and, after
        /// encoding, its "0xHHHH" words.
        /// </summary>
        public class PSEUDO_CODE
        {
            /// <summary>
            /// Zero-based line index in the editor.
            /// </summary>
            public int line;

            /// <summary>
            /// The line without its comment, lowercased and trimmed.
            /// </summary>
            public string lineStr;

            /// <summary>
            /// The line's tokens, the mnemonic first.
            /// </summary>
            public List<string> operands;

            /// <summary>
            /// The encoded words; null until the line is encoded, and for lines that encode to
            /// nothing.
            /// </summary>
            public List<string> strHexCode;

            /// <summary>
            /// The mnemonic is also the first of the tokens, where the converter reads it.
            /// </summary>
            public PSEUDO_CODE(int _line, string _lineStr, string _mnemonic, string[] _tokens)
            {
                line = _line;
                lineStr = _lineStr;
                operands = new List<string>(_tokens);
            }
        }
    }
}
