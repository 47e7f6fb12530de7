namespace TelneVo.Cmod
{
    /// <summary>
    /// How long the SPI chip select stays active.
    /// </summary>
    public enum SPICSShape
    {
        /// <summary>
        /// active over the whole transfer
        /// </summary>
        Frame,

        /// <summary>
        /// active around each byte
        /// </summary>
        Byte,
    }
}
