using System.Drawing;

namespace TelneVo.Resources
{
    /// <summary>
    /// Makes the fonts of the font kinds. Monospace kinds use the system's monospace family, every
    /// other kind the default sans-serif family; kinds whose name gives a size start from it, the
    /// others from the framework's default size, which the forms' layout assumes.
    /// </summary>
    public static class FontManager
    {
        private const float DefaultSize = 8.25f;

        public static FontFamily GetFontFamily(TelneVoFontType fontType)
        {
            switch (fontType)
            {
                case TelneVoFontType.Consolas:
                case TelneVoFontType.CourierMaxim10:
                case TelneVoFontType.PrivateMonospace:
                case TelneVoFontType.TextBox_MonacoBoldCRT14:
                    return FontFamily.GenericMonospace;
                default:
                    return FontFamily.GenericSansSerif;
            }
        }

        private static float GetSize(TelneVoFontType fontType)
        {
            switch (fontType)
            {
                case TelneVoFontType.CourierMaxim10: return 10f;
                case TelneVoFontType.TextBox_MonacoBoldCRT14: return 14f;
                case TelneVoFontType.RichiaNeuStn22: return 22f;
                default: return DefaultSize;
            }
        }

        public static Font GetFont(TelneVoFontType fontType, float size, FontStyle fontStyle)
        {
            return new Font(GetFontFamily(fontType), size, fontStyle);
        }

        public static Font GetFont(TelneVoFontType fontType, FontStyle fontStyle)
        {
            return GetFont(fontType, GetSize(fontType), fontStyle);
        }

        /// <summary>
        /// The kind's font at its base size times scale.
        /// </summary>
        public static Font InheritFont(TelneVoFontType fontType, float scale, FontStyle fontStyle)
        {
            return GetFont(fontType, GetSize(fontType) * scale, fontStyle);
        }
    }
}
