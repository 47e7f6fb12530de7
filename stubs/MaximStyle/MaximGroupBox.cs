// Stand-in for the style-control library's group box (namespace MaximStyle): a WinForms group
// box whose BackgroundColor fills the box.
using System.Drawing;
using System.Windows.Forms;

namespace MaximStyle
{
    public class MaximGroupBox : GroupBox
    {
        /// <summary>
        /// Fill color of the box.
        /// </summary>
        public Color BackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }
}
