/*
 * Lets a type list other instances of its own type as its siblings.
 */
using System.Collections.Generic;

namespace TelneVo.Library
{
    public interface IHasSiblings<TSibling>
    where TSibling: IHasSiblings<TSibling>
    {
        IEnumerable<TSibling> Siblings { get; }
    }
}
