/*
 * Contract for controls whose font is given by font type, scale and style.
 */
using TelneVo.Resources;
using System.Drawing;



namespace TelneVo.Library.GUI
{
    public interface ITelneVoControl
    {
        Font Font { get; }

        TelneVoFontType FontType { get; set; }

        float FontScale { get; set; }

        FontStyle FontStyle { get; set; }
    }
}
