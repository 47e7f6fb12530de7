using System.Windows.Forms;

using MaximStyle;


namespace TelneVo.Library.GUI
{
    public class TabControl : MaximTabControl
    {
        public TabControl()
        {
            // Initialize custom styles for drawing.

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Only the first page is resized, to the full client size; other pages keep their bounds.
        /// </summary>
        protected override void OnResize( System.EventArgs e )
        {
            base.OnResize(e);

            // Update the size of TabPage as well.
            if(0 < TabPages.Count)
            {
                var page = TabPages[0];

                #region 20130923 [Workaround] Fit the size of tab-page with the client size of tab-control
                // Use SetBounds method to resize TabPages' one instead of Size property. Because it calls refresh method.
                page.SetBounds(0, 0, ClientSize.Width, ClientSize.Height, BoundsSpecified.Size);
                #endregion
            }
        }

        protected override void OnSelected( TabControlEventArgs e )
        {
            base.OnSelected(e);
        }
    }
}
