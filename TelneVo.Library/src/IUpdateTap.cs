/*
 * Gives an implementing type a read-only Tap tied to its updates.
 */
namespace TelneVo.Library
{
    public interface IUpdateTap
    {
         Tap UpdateTap {get;}
    }
}
