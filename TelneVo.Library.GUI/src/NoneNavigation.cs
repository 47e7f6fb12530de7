/*
 * An INavigation that shows nothing. It only records added pages so that Pages can list them.
 * Every other member is a no-op, and the preferred size is empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    public class NoneNavigation : INavigation
    {
        List<IPage> m_Pages = new List<IPage>();

        /// <summary>
        /// Handlers are discarded, so subscribers are never called.
        /// </summary>
        public event EventHandler<NavigationAfterSelectEventArgs> AfterSelect { add { } remove { } }

        public bool AutoSize { get; set; }
        public BorderStyle BorderStyle { get; set; }
        public DockStyle Dock { get; set; }
        public IEnumerable<IPage> Pages { get { return m_Pages; } }
        public Size PreferredSize { get { return Size.Empty; } }

        public void SetParentControl(Control parent) { }
        /// <summary>
        /// showSubPage is ignored. Duplicates are kept in order.
        /// </summary>
        public void AddPage(IPage page, bool showSubPage) { m_Pages.Add(page); }
        public void ExpandAll() { }
        public void SelectPage(IPage page, string subPageKey) { }
    }
}
