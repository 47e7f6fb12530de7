using System;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    /// <summary>
    /// Extension methods for combo boxes.
    /// </summary>
    public static partial class ComboBoxExtension
    {
        /// <summary>
        /// Width that shows the widest of the items and the text beside the drop-down button.
        /// </summary>
        public static int DropDownWidth(this System.Windows.Forms.ComboBox comboBox)
        {
            int width = TextRenderer.MeasureText(comboBox.Text, comboBox.Font).Width;
            foreach (object item in comboBox.Items)
            {
                width = Math.Max(width, TextRenderer.MeasureText(comboBox.GetItemText(item), comboBox.Font).Width);
            }
            return width + SystemInformation.VerticalScrollBarWidth + SystemInformation.Border3DSize.Width * 2;
        }
    }
}
