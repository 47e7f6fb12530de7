/*
 * Contract for a page shown by navigation: a title, a hosted control, and sub-pages selectable by
 * string key.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace TelneVo.Library.GUI
{
    public interface IPage
    {
        event System.EventHandler SelectedSubPageChanged;

        string PageTitle { get; }

        Control PageControl { get; }

        IEnumerable<string> SubPageKeys { get; }

        string SelectedSubPageKey { get; }

        void SelectSubPage( string key );
    }
}
