using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TelneVo.Resources
{
    /// <summary>
    /// Font extension methods for controls: each sets the control's font to a font kind at its
    /// base size times scale.
    /// </summary>
    public static class Extensions
    {
        public static void SetMaximDefaultFont(this Control control, float scale = 1f, FontStyle fontStyle = FontStyle.Regular)
        {
            control.Font = FontManager.InheritFont(TelneVoFontType.MaximDefault, scale, fontStyle);
        }

        public static void SetPrivateMonospaceFont(this Control control, float scale = 1f, FontStyle fontStyle = FontStyle.Regular)
        {
            control.Font = FontManager.InheritFont(TelneVoFontType.PrivateMonospace, scale, fontStyle);
        }

        public static void SetPrivateMonospaceFont(this IEnumerable<Control> controls, float scale = 1f, FontStyle fontStyle = FontStyle.Regular)
        {
            // Each control gets its own font from the same scale and style. A null sequence or
            // element throws.
            foreach (Control control in controls) control.SetPrivateMonospaceFont(scale, fontStyle);
        }

        public static void SetMaximMonospaceFont(this Control control, float scale = 1f)
        {
            // Font kind is Consolas, always in regular style; no style parameter is offered.
            control.Font = FontManager.InheritFont(TelneVoFontType.Consolas, scale, FontStyle.Regular);
        }

        public static void SetWelrevexMonospaceFont(this Control control, float scale = 1f)
        {
            // Same font as SetMaximMonospaceFont, so changing that method changes this one too.
            control.SetMaximMonospaceFont(scale);
        }
    }
}
