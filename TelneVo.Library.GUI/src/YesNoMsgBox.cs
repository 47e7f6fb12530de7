using System.Windows.Forms;

using TelneVo;
using TelneVo.Library;
using TelneVo.Resources;

namespace TelneVo.Library.GUI
{
    /**
     * @class YesNoMsgBox
     * 
     * @inherit N/A
     * 
     * @date  Feb 24 2017
     * 
     * @brief Show a message box with only "Yes" and "No" options
     */
    public class YesNoMsgBox
    {
        /// <summary>
        /// Returns true only when the user picks Yes; closing the dialog any other way counts as
        /// No.
        /// </summary>
        public static bool Show(System.Windows.Forms.Form form, string message, string caption = null, string description = null)
        {
            // Caption and description may be null; the box is a large, non-resizable yes/no
            // dialog.
            return new MsgBox(MsgBox.FormFormat.YesNo, TelneVoFontType.Default){FixedWidth = false, WidthType = MsgBox.FormWidthType.Large, Sizable = false, Caption = caption, Message = message, Description = description}
                .Show(form) == DialogResult.Yes;
        }
    }
}
