// Stand-in for FastColoredTextBoxNS.Range: a span of lines of the editor; folding markers are set
// on the lines whose text matches the start and finish patterns.
using System.Text.RegularExpressions;

namespace FastColoredTextBoxNS
{
    public class Range
    {
        private readonly FastColoredTextBox m_TextBox;
        private readonly int m_FromLine;
        private readonly int m_ToLine;

        public Range(FastColoredTextBox textBox, int fromLine, int toLine)
        {
            m_TextBox = textBox;
            m_FromLine = fromLine;
            m_ToLine = toLine;
        }

        public void ClearFoldingMarkers()
        {
            for (int i = m_FromLine; i <= m_ToLine; i++)
            {
                m_TextBox.FoldingStartMarkers.Remove(i);
                m_TextBox.FoldingEndMarkers.Remove(i);
            }
        }

        public void SetFoldingMarkers(string startFoldingPattern, string finishFoldingPattern)
        {
            var lines = m_TextBox.Lines;
            for (int i = m_FromLine; i <= m_ToLine && i < lines.Count; i++)
            {
                if (Regex.IsMatch(lines[i], startFoldingPattern)) m_TextBox.FoldingStartMarkers[i] = startFoldingPattern;
                if (Regex.IsMatch(lines[i], finishFoldingPattern)) m_TextBox.FoldingEndMarkers[i] = finishFoldingPattern;
            }
        }
    }
}
