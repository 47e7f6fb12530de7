using System;

namespace TelneVo.Cmod
{
    /// <summary>
    /// Names the pin whose direction or state changed, for <see cref="CmodComm.GPIOStatusChanged"/>.
    /// </summary>
    public class CmodCommGPIOStatusChangedEventArgs : EventArgs
    {
        public CmodComm.PinInfo PinInfo { get; private set; }

        public CmodCommGPIOStatusChangedEventArgs(CmodComm.PinInfo pinInfo)
        {
            PinInfo = pinInfo;
        }
    }
}
