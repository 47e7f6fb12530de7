// The IResetable part of BitBox: the value the box's bit field resets to.
namespace TelneVo.Extensions
{
    using System.Linq;
    using TelneVo.Data;

    public abstract partial class BitBox
    {
        /// <summary>
        /// The reset value of the box's only bit tuple; null when the box holds several tuples or
        /// none, or when the tuple has no reset value.
        /// </summary>
        public int? ResetValue
        {
            get { return BitCount == 1 ? BitTuples.Single().ResetValue : null; }
        }
    }
}
