/*
 * Declares a readable and writable Busy flag that implementing types expose.
 */
namespace TelneVo.Library
{
    public interface IBusyFlagContainer
    {
        bool Busy { get; set; }
    }
}
