/*
 * Builds brushes from BradaTec colors; each property read creates a new SolidBrush, so every
 * caller owns the brush it gets and has to dispose it.
 */
using System.Drawing;

namespace TelneVo.Library.GUI
{
    public sealed class WelrevexBrushes
    {
        #region Properties

        /// <summary>
        /// Returns a fresh brush per call, so two reads never share an instance.
        /// </summary>
        public static Brush Background
        {
            get
            {
                return new SolidBrush(BradaTec.Background);
            }
        }

        public static Brush Border
        {
            get
            {
                return new SolidBrush(BradaTec.Border);
            }
        }

        public static Brush MainText
        {
            get
            {
                return new SolidBrush(BradaTec.MainText);
            }
        }

        #endregion
    }
}
