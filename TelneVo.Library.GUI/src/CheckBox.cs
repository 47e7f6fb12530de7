// The program's check box: the style library's check box under the GUI library's name, as the
// other GUI wrappers (GroupBox, TabControl) are.
namespace TelneVo.Library.GUI
{
    public class CheckBox : MaximStyle.MaximCheckBox
    {
    }
}
