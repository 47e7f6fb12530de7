// A bare bit table layout panel (no box, no buttons) over ext UI data items: each item's value
// names its bits ("REGISTER.BIT", several joined by '|' into one value, the first the least
// significant); an unnamed child is the cell's name, DESC children describe the values. The
// owner reads the bits.
using System;
using System.Collections.Generic;
using System.Linq;
using TelneVo.Data;
using TelneVo.Extensions.Base.UI;
using TelneVo.Library;

namespace TelneVo.Extensions.MQ81_UIC
{
    public class NakedBitTableLayoutPanel : BitTableLayoutPanel
    {
        public NakedBitTableLayoutPanel(IEnumerable<ExtUIDataItem> extUIDataItems)
            : base(extUIDataItems.Select(_item => createBitTuple(_item)).ToArray())
        {
        }

        private static BitTuple createBitTuple(ExtUIDataItem item)
        {
            ProgramData.Bit[] bits = item.ValueToBitGroup();
            if (bits.NullOrEmpty())
                throw Exceptions.New<FormatException>("\"{0}\" bit is not found.", item.Value);

            ExtUIDataItem displayNameItem = item.Children.NoNamed().FirstOrDefault();
            return new OrderedBitTuple(displayNameItem == null ? null : displayNameItem.Value, item.Children.CreateValueDescriptors(),
                OrderedBitTuple.Order.LSBFirst, bits);
        }
    }

    public static class BitTableLayoutPanelExtension
    {
        /// <summary>
        /// The cells of every panel, panel by panel.
        /// </summary>
        public static IEnumerable<BitUICell> BitUICells<T>(this IEnumerable<T> panels) where T : IBitTableLayoutPanel
        {
            return panels.SelectMany(_panel => _panel.BitUICells);
        }
    }
}
