/*
 * Message box preset for progress display: the constructor picks the Progression format, a fixed
 * medium width, no resizing, a continuous 0 to 100 bar stepping by 1, empty texts and a Cancel
 * button. Cancellable reads and writes just the Cancel bit of VisibleButton.
 */
using System.Windows.Forms;

using TelneVo.Resources;

namespace TelneVo.Library.GUI
{
    /**
     * @class ProgressBox
     * 
     * @inherit MsgBox
     * 
     * @date   Nov 26 2017
     * 
     * @brief Message box used for displaying progressing messages.
     */
    public class ProgressBox : MsgBox
    {
        //---------------------------------------- PROPERTIES -------------------------------------------//
        public bool Cancellable
        {
            get { return VisibleButton.HasFlag(MsgBox.FormButton.Cancel); }
            set
            {
                if (value)
                {
                    VisibleButton |= MsgBox.FormButton.Cancel;
                }
                else
                {
                    // ANDing with the complement clears only the Cancel bit and keeps every other
                    // visible button.
                    VisibleButton &= ~MsgBox.FormButton.Cancel;
                }
            }
        }

        //---------------------------------------- IMETHODS -------------------------------------------//

        public ProgressBox()
            : base(MsgBox.FormFormat.Progression, TelneVoFontType.Default)
        {
            FixedWidth = true;
            WidthType = MsgBox.FormWidthType.Medium;
            Sizable = false;
            BarStyle = ProgressBarStyle.Continuous;
            BarValue = 0;
            BarMinimum = 0;
            BarMaximum = 100;
            BarStep = 1;
            Description = "";
            ProgressDetails = "";
            // Runs after the base constructor, so Cancel is added to whatever buttons the
            // Progression format already shows.
            Cancellable = true;
        }
    }
}
