// Stand-in for the style-control library's check box (namespace MaximStyle; callers once also
// wrote AlraVio.GarveRa and WelrevexStyle.WelrevexCheckBox): a plain WinForms check box.
using System.Windows.Forms;

namespace MaximStyle
{
    public class MaximCheckBox : CheckBox
    {
    }
}
