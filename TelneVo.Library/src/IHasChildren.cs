/*
 * Declares a child count, plus a generic variant that also enumerates the children.
 */
using System.Collections.Generic;

namespace TelneVo.Library
{
    public interface IHasChildren
    {
        int NumberOfChildren { get; }
    }
    public interface IHasChildren<TChild> : IHasChildren
    {
        IEnumerable<TChild> Children { get; }
    }
}
