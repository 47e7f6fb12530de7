/*
 * A panel that shows only the current page's control. Setting CurrentPage triggers the
 * observable's change handler, which replaces the panel's children.
 */
using System;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    public class PlainPageViewer : Panel, IPageViewer
    {
        Observable<IPage> m_CurrentPage = new Observable<IPage>();
        public IPage CurrentPage { get { return m_CurrentPage.Value; } set { m_CurrentPage.Value = value; } }

        public new Padding Margin { get { return base.Margin; } }

        public PlainPageViewer()
        {
            base.Margin = Padding.Empty;
            m_CurrentPage.ValueChanged += CurrentPage_ValueChanged;
        }

        public void SetParentControl(Control parent)
        {
            parent.Controls.Add(this);
        }
        /// <summary>
        /// Pages are never stored here; one is shown only when assigned to CurrentPage.
        /// </summary>
        public void AddPage(IPage page) { }

        void CurrentPage_ValueChanged(object sender, EventArgs e)
        {
            SuspendLayout();
            // The old page control is removed before the new one is added, so at most one page is
            // visible.
            Controls.Clear();
            // A null page, or a page without a control, leaves the panel empty.
            if ((CurrentPage != null) && (CurrentPage.PageControl != null))
            {
                CurrentPage.PageControl.Dock = DockStyle.Fill;
                CurrentPage.PageControl.AutoSize = true;
                Controls.Add(CurrentPage.PageControl);
            }
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
