// Stand-in for the style-control library's toggle button (namespace MaximStyle; callers once also
// wrote WelrevexStyle.WelrevexToggleButton): a check box drawn as a push button.
using System.Windows.Forms;

namespace MaximStyle
{
    public class MaximToggleButton : CheckBox
    {
        public MaximToggleButton()
        {
            Appearance = Appearance.Button;
        }
    }
}
