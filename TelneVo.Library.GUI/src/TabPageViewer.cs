/*
 * A tab control that shows pages, one tab per page. Each tab keeps its page in Tag. CurrentPage is
 * mapped to SelectedTab through that Tag, so selecting a page means finding its tab. Pages appear
 * only after AddPage creates their tab.
 */
using System.Linq;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    public class TabPageViewer : TabControl, IPageViewer
    {
        public IPage CurrentPage
        {
            get
            {
                if (SelectedTab != null)
                {
                    // The Tag set in AddPage is cast back, so tabs added by other code must carry
                    // an IPage or null in Tag.
                    return (IPage)SelectedTab.Tag;
                }
                return null;
            }
            set
            {
                // Tag is object, so == compares references. With no matching tab, SelectedTab
                // becomes null. SingleOrDefault throws InvalidOperationException if the same page
                // was added twice.
                SelectedTab = (value == null ? null : TabPages.Cast<TabPage>().SingleOrDefault(_tabPage => _tabPage.Tag == value));
            }
        }

        public new Padding Margin { get { return base.Margin; } }

        public TabPageViewer()
        {
            base.Margin = System.Windows.Forms.Padding.Empty;
        }

        public void SetParentControl(Control parent)
        {
            parent.Controls.Add(this);
        }
        public void AddPage(IPage page)
        {
            SuspendLayout();
            var _tabPage = new TabPage();
            _tabPage.SuspendLayout();
            // Setting Parent puts the tab into this control's TabPages.
            _tabPage.Parent = this;
            _tabPage.Text = page.PageTitle;
            _tabPage.BackColor = System.Drawing.Color.White;
            _tabPage.Margin = System.Windows.Forms.Padding.Empty;
            _tabPage.Padding = System.Windows.Forms.Padding.Empty;
            _tabPage.TabIndex = 0;
            // A page without a control still gets an empty titled tab.
            if (page.PageControl != null)
            {
                page.PageControl.Dock = DockStyle.Fill;
                page.PageControl.AutoSize = true;
                _tabPage.Controls.Add(page.PageControl);
            }
            // Tag links the tab back to its page for the CurrentPage lookups.
            _tabPage.Tag = page;
            _tabPage.ResumeLayout(false);
            _tabPage.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
