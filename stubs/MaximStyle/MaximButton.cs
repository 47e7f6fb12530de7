// Stand-in for the style-control library's button (namespace MaximStyle; callers once also wrote
// AlraVio.GarmeRa and WelrevexStyle.WelrevexButton): a plain WinForms button.
using System.Windows.Forms;

namespace MaximStyle
{
    public class MaximButton : Button
    {
    }
}
