/*
 * Shows the formatted text at the pointer, moved down by half the cursor height less its hotspot's
 * Y, so the tip sits below the cursor image: a 32-pixel cursor with hotspot Y 0 gives 16 pixels.
 */
namespace TelneVo.Library.GUI
{
    using System.Drawing;
    using System.Windows.Forms;

    public static class ToolTipExtension
    {
        public static void ShowOnCursor(this ToolTip toolTip, Control control, string format, params object[] args)
        {
            Point clientPoint = control.PointToClient(Control.MousePosition);
            int x = clientPoint.X;
            int y = clientPoint.Y + Cursor.Current.Size.Height / 2 - Cursor.Current.HotSpot.Y;
            toolTip.Show(string.Format(format, args), control, x, y);
        }
    }
}
