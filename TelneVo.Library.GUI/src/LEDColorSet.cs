/*
 * Pairs a main LED colour with a darker companion. Both are set only by the constructor, and a
 * default instance holds Color.Empty for both.
 */
namespace TelneVo.Library.GUI
{
    using System.Drawing;

    public struct LEDColorSet
    {
        public Color Color
        {
            get;
            private set;
        }

        public Color DarkColor
        {
            get;
            private set;
        }

        public LEDColorSet(Color color, Color darkColor)
        {
            Color = color;
            DarkColor = darkColor;
        }
    }
}
