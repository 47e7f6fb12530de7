// Stand-in for the style-control library's group box (namespace MaximStyle): a WinForms group
// box whose BackgroundColor fills the box.
using System.Drawing;
using System.Windows.Forms;

namespace MaximStyle
{
    public class MaximGroupBox : GroupBox
    {
        /// <summary>
        /// Fill color of the box.
        /// </summary>
        public Color BackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        /// <summary>
        /// The children's extent plus the caption and padding. A child docked to fill is measured
        /// by its preferred size, as .NET does; Mono's GroupBox takes its bounds, so a self-sizing
        /// box in a table cell grew on every layout.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Rectangle display = DisplayRectangle;
            Size border = new Size(Width - display.Width, Height - display.Height);
            Size content = Size.Empty;
            foreach (Control child in Controls)
            {
                if (!child.Visible && IsHandleCreated)
                    continue;
                Size childSize = child.Dock == DockStyle.Fill || child.AutoSize
                    ? child.GetPreferredSize(Size.Empty) + child.Margin.Size
                    : new Size(child.Right - display.X + child.Margin.Right, child.Bottom - display.Y + child.Margin.Bottom);
                content = new Size(System.Math.Max(content.Width, childSize.Width), System.Math.Max(content.Height, childSize.Height));
            }
            return content + border;
        }
    }
}
