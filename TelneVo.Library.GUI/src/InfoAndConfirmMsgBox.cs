/*
 * Shows an information or a confirmation MsgBox for a given form. Both use an unfixed Large width
 * and a non-resizable box. InfoMsgBox subclasses MsgBox: its shorter Show overloads pass null for
 * the missing caption and description, and they reach the four-argument Show, which builds, fills
 * and shows one box inside a using block. ConfirmMsgBox builds a plain MsgBox in the Confirmation
 * format and always uses the default bitmap font.
 */
using System.Windows.Forms;
using TelneVo.Resources;

namespace TelneVo.Library.GUI
{
    #region InfoMsgBox

    public class InfoMsgBox
      : MsgBox
    {
        /// <summary>
        /// Message only; the caption and description are passed as null to the full overload.
        /// </summary>
        public static void Show(Form form, string message, TelneVoFontType descriptionFontType = TelneVoFontType.BITMAP_DEFAULT)
        {
          Show(form, message, null, null, descriptionFontType);
        }
        public static void Show(Form form, string message, string caption, TelneVoFontType descriptionFontType = TelneVoFontType.BITMAP_DEFAULT)
        {
          Show(form, message, caption, null, descriptionFontType);
        }
        public static void Show(Form form, string message, string caption, string description, TelneVoFontType descriptionFontType = TelneVoFontType.BITMAP_DEFAULT)
        {
          // The box is disposed as soon as the using block ends, which is right after Show(form)
          // returns.
          using (InfoMsgBox msgBox = new InfoMsgBox(descriptionFontType))
          {
            msgBox.Caption = caption;
            msgBox.Message = message;
            msgBox.Description = description;
            msgBox.Show(form);
          }
        }
        /// <summary>
        /// The font type applies to the description text and goes to the base constructor together
        /// with the Information format.
        /// </summary>
        public InfoMsgBox(TelneVoFontType descriptionFontType = TelneVoFontType.BITMAP_DEFAULT)
          : base(FormFormat.Information, descriptionFontType)
        {
            this.FixedWidth = false;
            this.WidthType = FormWidthType.Large;
            this.Sizable = false;
        }
    }

    #endregion

    #region ConfirmMsgBox

    public class ConfirmMsgBox
    {
        public static void Show(Form form, string message, 
                                string caption = null, string description = null)
        {
            // No font parameter is offered here, so a confirmation box always uses BITMAP_DEFAULT
            // for its description.
            MsgBox msgBox = new MsgBox(MsgBox.FormFormat.Confirmation, TelneVoFontType.BITMAP_DEFAULT);
            msgBox.FixedWidth = false;
            msgBox.WidthType = MsgBox.FormWidthType.Large;
            msgBox.Sizable = false;
            msgBox.Caption = caption;
            msgBox.Message = message;
            msgBox.Description = description;

            msgBox.Show(form);
        }
    }

    #endregion
}
