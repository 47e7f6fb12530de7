// The program's tab page: a WinForms tab page that raises Selected when the tab control it is on
// selects it, so a page can act on being shown (e.g. focus its input).
// Files that import both System.Windows.Forms and this namespace mean the WinForms tab page by
// 'TabPage' (the two were apart before the program was one assembly); this namespace's own files
// and callers that write TelneVo.Library.GUI.TabPage get this one.
global using TabPage = System.Windows.Forms.TabPage;
using System;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    public class TabPage : System.Windows.Forms.TabPage
    {
        public event EventHandler Selected;

        private System.Windows.Forms.TabControl m_TabControl;

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (m_TabControl != null)
            {
                m_TabControl.Selected -= TabControl_Selected;
            }

            m_TabControl = Parent as System.Windows.Forms.TabControl;

            if (m_TabControl != null)
            {
                m_TabControl.Selected += TabControl_Selected;
            }
        }

        private void TabControl_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == this)
            {
                // Raised once the selection has been handled, when the page is shown and can take
                // the focus.
                if (m_TabControl.IsHandleCreated)
                {
                    m_TabControl.BeginInvoke((Action)(() => Selected.SafeInvoke(this)));
                }
                else
                {
                    Selected.SafeInvoke(this);
                }
            }
        }
    }
}
