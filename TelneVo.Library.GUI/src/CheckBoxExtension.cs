// Check box helpers: toggling a check box from its owner's click handler.
namespace TelneVo.Library.GUI
{
    public static class CheckBoxExtension
    {
        /// <summary>
        /// Sets Checked to the Toggle of its current value (for check boxes that do not check
        /// themselves, AutoCheck false).
        /// </summary>
        public static void ToggleChecked(this System.Windows.Forms.CheckBox source)
        {
            source.Checked = source.Checked.Toggle();
        }
    }
}
