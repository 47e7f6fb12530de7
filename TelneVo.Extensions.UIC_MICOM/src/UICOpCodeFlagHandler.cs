using System;
using System.Collections.Generic;
using System.Linq;

using TelneVo.Data;
using TelneVo.Library;

namespace TelneVo.Extensions.UIC_MICOM
{
    /// <summary>
    /// Pairs one bit of program data with the value it must hold for this flag to count as
    /// asserted.
    /// </summary>
    public class UICOpCodeFlag : IHasParent<UICOpCodeFlagHandler>
    {
        public UICOpCodeFlagHandler Parent { get; private set; }
        public int Index { get; private set; }

        public ProgramData.Bit WaitingBit { get; private set; }
        public int WaitingBitValue { get; private set; }

        internal UICOpCodeFlag(UICOpCodeFlagHandler parent, int index, IEnumerable<UIDataItem> uiDataItems)
        {
            this.Parent = parent;
            this.Index = index;

            // With no items, WaitingBit stays null and WaitingBitValue stays 0; otherwise the
            // first item is read as a bit expression and the second as the expected signed value.
            if (uiDataItems.NotEmpty())
            {
                WaitingBit = ProgramData.ParseBitExpression(uiDataItems.ElementAt(0).Value, UICProcessor.UIC);
                WaitingBitValue = uiDataItems.ElementAt(1).Value.ConvertSigned();
            }
        }
    }

    public class UICOpCodeFlagHandler
    {
        public string Type { get; private set; }
        public bool FlagPollingType => Type.InsensitivelyEquals("FLAG_POLLING");
        public bool DatInOpCodePollingType => Type.InsensitivelyEquals("DAT_IN_OPCODE_POLLING");

        public IEnumerable<ProgramData.Bit> WaitingBits
        {
            get
            {
                // Distinct merges flags that wait on the same bit, so it can return fewer bits
                // than there are flags.
                return m_UICOpCodeFlags.Select(_flag => _flag.WaitingBit).Distinct();
            }
        }

        private List<UICOpCodeFlag> m_UICOpCodeFlags = new List<UICOpCodeFlag>();

        internal UICOpCodeFlagHandler(IEnumerable<UIDataItem> uiDataItems)
        {
            if (uiDataItems.NullOrEmpty())
            {
                // Null or empty input leaves the handler with no flags, so IsAllFlagsAsserted
                // returns false.
                Type = "NULL";
                return;
            }

            Type = uiDataItems.ValueOrDefaultOfNamedSingle("TYPE", null);

            IEnumerable<UICOpCodeFlag> _flags = this.selectIndexedChildrenOf(uiDataItems, "FLAG_",
                (_index, _flagDesc) => new UICOpCodeFlag(this, _index, _flagDesc));
            // ToArray runs the lazy index scan once, here in the constructor.
            m_UICOpCodeFlags.AddRange(_flags.ToArray());
        }

        public bool IsAllFlagsAsserted()
        {
            // Needed because All on an empty list returns true.
            if (m_UICOpCodeFlags.NullOrEmpty())
            {
                return false;
            }

            // Reads each bit's current IntValue, so the result reflects bit state at call time.
            return m_UICOpCodeFlags.All(_flag => { return _flag.WaitingBit.IntValue == _flag.WaitingBitValue; });
        }

        private IEnumerable<T> selectIndexedChildrenOf<T>(IEnumerable<UIDataItem> uiDataItems, string indexPrefix,
            Func<int, IEnumerable<UIDataItem>, T> selector)
        {
            // Scans FLAG_0, FLAG_1 and so on, and stops at the first index whose children are null
            // or empty; with FLAG_0, FLAG_1 and FLAG_3, only two flags result.
            for (int _index = 0; ; _index++)
            {
                IEnumerable<UIDataItem> _uiDataItems = uiDataItems.NamedSingle(indexPrefix + _index).ChildrenOrEmpty();

                if (_uiDataItems.NullOrEmpty())
                {
                    break;
                }

                yield return selector(_index, _uiDataItems);
            }
        }
    }
}
