// Stand-in for the style-control library's helper namespace: callers only import it.
namespace MaximStyle.Common.Helpers
{
}
