namespace TelneVo.Library.GUI
{
    using System.Drawing;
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

        /// <summary>
        /// Appends the text in the color at the end, then puts the caret and the selection back
        /// where they were, so the view is not moved to the end.
        /// </summary>
        public static void AppendText_NonScrolling(this RichTextBox richTextBox, Color color, string text)
        {
            int selectionStart = richTextBox.SelectionStart;
            int selectionLength = richTextBox.SelectionLength;
            richTextBox.Select(richTextBox.TextLength, 0);
            richTextBox.SelectionColor = color;
            richTextBox.AppendText(text);
            richTextBox.Select(selectionStart, selectionLength);
        }
    }
}
