using System;

namespace TelneVo.Cmod
{
    /// <summary>
    /// Log lines of the command module driver, oldest first.
    /// </summary>
    public class LogUpdatedEventArgs : EventArgs
    {
        public string[] Log { get; private set; }

        public LogUpdatedEventArgs(string[] log)
        {
            Log = log;
        }
    }
}
