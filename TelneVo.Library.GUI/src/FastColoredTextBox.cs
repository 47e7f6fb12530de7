/*
 * Subclasses the library's FastColoredTextBox unchanged under an internal type in this namespace.
 */
using FastColoredTextBoxNS;

namespace TelneVo.Library.GUI
{
    internal class FastColoredTextBox : FastColoredTextBoxNS.FastColoredTextBox
    {
    }
}
