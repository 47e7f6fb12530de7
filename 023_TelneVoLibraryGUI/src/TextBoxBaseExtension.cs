namespace TelneVo.Library.GUI
{
    using System.Windows.Forms;

    public static class TextBoxBaseExtension
    {
        /// <summary>
        /// Moves the caret to the end of the text, then scrolls it into view.
        /// </summary>
        public static void ScrollToBottom<T>(this T textBox) where T : TextBoxBase
        {
            textBox.SelectionStart = textBox.TextLength;
            textBox.ScrollToCaret();
        }
    }
}
