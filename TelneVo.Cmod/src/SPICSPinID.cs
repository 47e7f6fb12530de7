namespace TelneVo.Cmod
{
    /// <summary>
    /// Pin that carries the SPI chip select. K9 (P5.4) is the module's own SPI CS line; the port
    /// pins K1–K8 can take its place.
    /// </summary>
    public enum SPICSPinID
    {
        K9,
        K1,
        K2,
        K3,
        K4,
        K5,
        K6,
        K7,
        K8,
    }
}
