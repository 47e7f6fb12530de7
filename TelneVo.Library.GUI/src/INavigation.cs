/*
 * Contract for a navigation control that lists IPage objects. Pages are added with AddPage, placed
 * with SetParentControl, and selected by page and sub-page key; AfterSelect reports selections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using TelneVo.Resources;

using TelneVo.Library;

using MaximStyle.Common.Helpers;
using AB = TelneVo.Resources.AppearanceBank;


namespace TelneVo.Library.GUI
{
    public interface INavigation
    {
        event EventHandler<NavigationAfterSelectEventArgs> AfterSelect;

        bool AutoSize { get; set; }

        DockStyle Dock { get; set; }

        Size PreferredSize { get; }

        BorderStyle BorderStyle { get; set; }

        IEnumerable<IPage> Pages { get; }

        void SetParentControl( Control parent );

        void AddPage( IPage page, bool showSubPage );

        void SelectPage( IPage page, string subPageKey );

        void ExpandAll();
    }
}
