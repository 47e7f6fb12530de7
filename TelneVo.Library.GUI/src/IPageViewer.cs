using System.Windows.Forms;
using MaximStyle.Common.Helpers;

using TelneVo.Library;

namespace TelneVo.Library.GUI
{
    /// <summary>
    /// Provides an interface that PageNavigation gets access to the contents.
    /// </summary>
    public interface IPageViewer
    {
        bool AutoSize { get; set; }
        DockStyle Dock { get; set; }

        /// <summary>
        /// Settable, so the navigation switches the shown content through this property.
        /// </summary>
        IPage CurrentPage { get; set; }

        void SetParentControl( Control parent );

        void AddPage( IPage page );
    }
}
