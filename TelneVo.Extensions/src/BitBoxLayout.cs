// The bit-box form of UIBoxLayout: the tabs and rows that ExtClientExtUIDataBasedBitBoxAddable
// lays a panel's BitBoxes out in, and the box selections the tab pages work on.
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Extensions
{
    public class BitBoxLayoutTab : UIBoxLayout<BitBoxLayoutTab, BitBoxLayoutRow, BitBox>.Tab
    {
        public BitBoxLayoutTab()
            : base(null)
        {
        }

        /// <summary>
        /// The boxes of the tab, row by row in key order, without the secret (INVISIBLE) ones.
        /// </summary>
        public IEnumerable<BitBox> VisibleBitBoxes
        {
            get { return Rows.SelectMany(_row => _row.UIBoxes).Where(_bitBox => !_bitBox.Secret); }
        }
    }

    public class BitBoxLayoutRow : UIBoxLayout<BitBoxLayoutTab, BitBoxLayoutRow, BitBox>.Row
    {
    }

    public static class BitBoxExtension
    {
        /// <summary>
        /// The general-type boxes (general, control and status boxes, bit or register form);
        /// interrupt, version and empty boxes are left out.
        /// </summary>
        public static IEnumerable<GeneralTypeBitBox> GeneralType(this IEnumerable<BitBox> sources)
        {
            return sources.OfType<GeneralTypeBitBox>();
        }
    }
}
