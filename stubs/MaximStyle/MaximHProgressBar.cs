// Stand-in for the style-control library's horizontal progress bar (namespace MaximStyle; callers
// once also wrote WelrevexHProgressBar): a WinForms progress bar whose bar color is picked from
// eColor. Step and PerformStep come from ProgressBar.
using System.Drawing;
using System.Windows.Forms;

namespace MaximStyle
{
    public class MaximHProgressBar : ProgressBar
    {
        public enum eColor
        {
            Blue,
            Red,
        }

        private eColor m_BarColor = eColor.Blue;

        public MaximHProgressBar()
        {
            ForeColor = Color.RoyalBlue;
        }

        public eColor BarColor
        {
            get { return m_BarColor; }
            set
            {
                m_BarColor = value;
                ForeColor = (value == eColor.Red) ? Color.Red : Color.RoyalBlue;
            }
        }
    }
}
