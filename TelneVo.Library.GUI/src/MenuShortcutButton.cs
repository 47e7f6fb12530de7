// Button of the shortcut bar; MainForm sets it up and pairs it with the menu item it clicks.
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    public class MenuShortcutButton : MaximStyle.MaximButton
    {
        /// <summary>
        /// It sizes to its text both ways: a button that only grew would take each width its group
        /// column gave it as its new preferred width, and the bar would widen on every layout.
        /// </summary>
        public MenuShortcutButton(string text)
        {
            Text = text;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            UseVisualStyleBackColor = true;
        }
    }
}
