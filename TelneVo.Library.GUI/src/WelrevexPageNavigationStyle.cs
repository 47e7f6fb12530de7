using TelneVo.Resources;
using MaximStyle.Common.Helpers;

namespace TelneVo.Library.GUI
{
    /// <summary>
    /// NoNavigation is listed first, so it is the zero value and the default.
    /// </summary>
    public enum MaximPageNavigationStyle
    {
        NoNavigation,
        LeftNavigation,
        TreeNavigation,
        NavigationOnly,
    }
}
