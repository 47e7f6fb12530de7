// Stand-in for the code-editor control FastColoredTextBoxNS.FastColoredTextBox (not served by a
// registry): a multi-line WinForms text box with the members its callers use. TextChanged carries
// the changed range; folding markers are kept per line.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class FastColoredTextBox : TextBox
    {
        private Brush m_BackBrush;
        private Size m_AutoScrollMinSize;

        internal readonly Dictionary<int, string> FoldingStartMarkers = new Dictionary<int, string>();
        internal readonly Dictionary<int, string> FoldingEndMarkers = new Dictionary<int, string>();

        public new event EventHandler<TextChangedEventArgs> TextChanged;

        public FastColoredTextBox()
        {
            Multiline = true;
            AcceptsTab = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
        }

        public new IList<string> Lines { get { return base.Lines; } }

        public Size AutoScrollMinSize
        {
            get { return m_AutoScrollMinSize; }
            set { m_AutoScrollMinSize = value; }
        }

        /// <summary>
        /// Text background brush; a solid brush sets the background color.
        /// </summary>
        public Brush BackBrush
        {
            get { return m_BackBrush; }
            set
            {
                m_BackBrush = value;
                SolidBrush solid = value as SolidBrush;
                if (solid != null && solid.Color.A == 255) BackColor = solid.Color;
            }
        }

        public Color DisabledColor { get; set; }

        public Color SelectionColor { get; set; }

        public Padding Paddings
        {
            get { return Padding; }
            set { Padding = value; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Range range = new Range(this, 0, Math.Max(0, base.Lines.Length - 1));
            TextChanged?.Invoke(this, new TextChangedEventArgs(range));
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public Range ChangedRange { get; private set; }

        public TextChangedEventArgs(Range changedRange)
        {
            ChangedRange = changedRange;
        }
    }
}
