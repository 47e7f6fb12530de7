using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace TelneVo.Library.GUI
{
    [ToolboxItemFilter("TelneVo.Library.GUI")]     //  20130405 To prevent that this control is reported as the default control of loaded DLL
    [ToolboxBitmap(typeof(System.Windows.Forms.TableLayoutPanel))]
    public class TableLayoutPanel : System.Windows.Forms.TableLayoutPanel
    {
        /// <summary>
        /// Painted in one double-buffered pass and redrawn on every resize; the background is set
        /// to white below.
        /// </summary>
        public TableLayoutPanel()
        {
            // Initialize custom styles for drawing.

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            // Default background color is Control color of default; the background will be transparent. It can cause the screen flickering.
            //  So I've changed default background color to white.
            BackColor = Color.White;
        }

        /// <summary>
        /// The container must not be null; Add is called on it directly.
        /// </summary>
        public TableLayoutPanel( System.ComponentModel.IContainer container )
            : this()
        {
            container.Add(this);
        }
    }
}
