using TelneVo.Resources;
using MaximStyle.Common.Helpers;

namespace TelneVo.Library.GUI
{
    /// <summary>
    /// None is listed first, so it is the zero value and the default.
    /// </summary>
    public enum WelrevexPageNavigationStyle
    {
        None,
        LeftNavigation,
        TreeNavigation,
    }
}
