/*
 * Grid that only turns on double-buffered painting done wholly in WM_PAINT, which reduces flicker.
 */
using System.Windows.Forms;

using TelneVo;
using TelneVo.Library;

namespace TelneVo.Library.GUI
{
    public class DataGridView : System.Windows.Forms.DataGridView
    {
        public DataGridView() : base()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }
    }
}
