/*
 * Flips Checked by assigning the result of Toggle on its current value.
 */
namespace TelneVo.Library.GUI
{
    using System.Windows.Forms;

    public static class ToggleButtonExtension
    {
        public static void ToggleChecked(this ToggleButton source)
        {
            source.Checked = source.Checked.Toggle();
        }
    }
}
