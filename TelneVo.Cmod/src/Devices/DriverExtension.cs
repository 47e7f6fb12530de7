// TelneVo.Devices: helpers over items that work through a chip driver.
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Devices
{
    /// <summary>
    /// Helpers for collections of <see cref="IHasDriver"/> items.
    /// </summary>
    public static class DriverExtension
    {
        /// <summary>
        /// The first item of each driver, in order, so that work meant for each chip (power,
        /// reset, setup) runs once however many items share it. Items without a driver count as
        /// one.
        /// </summary>
        public static IEnumerable<T> DistinctByDriver<T>(this IEnumerable<T> items) where T : IHasDriver
        {
            return items.GroupBy(_item => _item.Driver).Select(_group => _group.First());
        }
    }
}
