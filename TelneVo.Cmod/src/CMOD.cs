namespace TelneVo.Cmod
{
    /// <summary>
    /// Kinds of command module a connection can ask for. The main window lists every value in
    /// its menu and keeps the name of the chosen one.
    /// </summary>
    public enum CMOD
    {
        /// <summary>
        /// no module known, as before any connection
        /// </summary>
        UNKNOWN,

        /// <summary>
        /// the driver finds out which module is attached
        /// </summary>
        AUTODETECT,

        /// <summary>
        /// FTDI USB adapter driven in MPSSE mode
        /// </summary>
        FTDIMPSSE,
    }
}
