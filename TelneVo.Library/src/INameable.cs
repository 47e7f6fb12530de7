/*
 * Gives any implementing type a read-only name that callers can read.
 */
namespace TelneVo.Library
{
    public interface INameable
    {
        string Name { get; }
    }
}
