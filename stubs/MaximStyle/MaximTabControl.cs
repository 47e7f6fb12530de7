// Stand-in for the style-control library's tab control (namespace MaximStyle; callers once also
// wrote CyreTo and WelrevexTabControl): a plain WinForms tab control.
using System.Windows.Forms;

namespace MaximStyle
{
    public class MaximTabControl : TabControl
    {
    }
}
