/*
 * Declares a read-only Parent property whose type the implementer chooses.
 */
namespace TelneVo.Library
{
    public interface IHasParent<TParent>
    {
        TParent Parent { get; }
    }
}
