/*
 * Holds a fixed palette of static Color values, some built from RGB components and some taken from
 * named system colors, with several entries copying others (Link, ActiveElement, Chart0, Chart1).
 * FromName uses reflection to look up a public static field of the struct by name, ignoring case,
 * and returns its color, or null when no such Color field exists. Static field initializers run in
 * textual order, so a copying entry must stay below the field it copies.
 */
using System.Drawing;
using System.Reflection;

namespace TelneVo.Library.GUI
{
    public struct BradaTec
    {
        public readonly static Color LightTeal = Color.FromArgb(0x6B, 0xE8, 0xE2);
        public readonly static Color Teal = Color.FromArgb(0x00, 0xB2, 0xA9);
        public readonly static Color DarkTeal = Color.FromArgb(0x2E, 0x87, 0x82);
        public readonly static Color VeryDarkTeal = Color.FromArgb(0x0E, 0x5D, 0x58);

        public readonly static Color Yellow = Color.FromArgb(0xF2, 0xAF, 0x00);
        public readonly static Color DarkYellow = Color.FromArgb(0x81, 0x56, 0x08);

        public readonly static Color Purple = Color.FromArgb(0x6E, 0x25, 0x85);
        public readonly static Color DarkPurple = Color.FromArgb(0x35, 0x12, 0x40);

        public readonly static Color LightGreen = Color.LightGreen;
        public readonly static Color Green = Color.Green;
        public readonly static Color DarkGreen = Color.DarkGreen;

        public readonly static Color LightBlue = Color.FromArgb(0x9E, 0xC3, 0xDE);
        public readonly static Color Blue = Color.Blue;
        public readonly static Color DarkBlue = Color.DarkBlue;

        public readonly static Color Red = Color.Red;
        public readonly static Color DarkRed = Color.DarkRed;

        public readonly static Color Gray = Color.Gray;
        public readonly static Color DarkGray = Color.DarkGray;

        public readonly static Color Background = Color.White;
        public readonly static Color AlternateBackground = Color.FromArgb(0xDD, 0xDD, 0xDD);

        public readonly static Color Outline = Color.FromArgb(0xCE, 0xCE, 0xCE);
        public readonly static Color InactiveSelection = Color.FromArgb(0xAD, 0xAD, 0xAD);
        public readonly static Color Border = Color.FromArgb(0x6C, 0x6F, 0x70);
        public readonly static Color MainText = Color.Black;

        /// <summary>
        /// Link copies Teal's value when the type initializes; if it were moved above Teal it would
        /// read Teal before Teal is assigned and get default(Color).
        /// </summary>
        public readonly static Color Link = Teal;
        /// <summary>
        /// Uses the same components as Purple but is its own field, so changing Purple does not
        /// change it.
        /// </summary>
        public readonly static Color MouseoverLink = Color.FromArgb(0x6E, 0x25, 0x85);
        /// <summary>
        /// ActiveElement copies MouseoverLink and Chart1 copies ActiveElement in turn, so all three
        /// hold the same color.
        /// </summary>
        public readonly static Color ActiveElement = MouseoverLink;
        public readonly static Color FollowedLink = Color.FromArgb(0x96, 0x96, 0x96);

        public readonly static Color Warning = Color.FromArgb(0xFF, 0xC2, 0x20);
        public readonly static Color GoOrOkStatus = Color.FromArgb(153, 198, 76);

        public readonly static Color Error = Color.Red;

        public readonly static Color MouseOverBackColor = Color.FromArgb(0xD8, 0xF3, 0xF1);

        /// <summary>
        /// For charts, used for positive data. E.g. for power. Also used in charts for key 0, or the first key.
        /// </summary>
        public readonly static Color Chart0 = LightBlue;

        /// <summary>
        /// For charts, used for negative data. E.g. for reactive power. Also used in charts for key 1, or the second key.
        /// </summary>
        public readonly static Color Chart1 = ActiveElement;
        
        #region Extensions

        /// <summary>
        /// Matching ignores case, so "teal" and "TEAL" both return Teal; unknown names and public
        /// static fields of any other type return null.
        /// </summary>
        public static Color? FromName(string name)
        {
            BindingFlags _flags = BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.Public;
            FieldInfo _field = typeof(BradaTec).GetField(name, _flags);
            if (_field == null || _field.FieldType != typeof(Color))
            {
                return null;
            }
            
            // The field is static, so GetValue takes no instance; the boxed Color is unboxed here.
            return (Color)_field.GetValue(null);
        }

        #endregion
    }
}
