// TelneVo.Devices: items that work through a chip driver.
namespace TelneVo.Devices
{
    /// <summary>
    /// Implemented by controls that work through a device driver; several may share one.
    /// </summary>
    public interface IHasDriver
    {
        Driver Driver { get; }
    }
}
