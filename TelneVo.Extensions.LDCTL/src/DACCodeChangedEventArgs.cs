// The code a DACControl has just loaded into its DAC channel, with the current it stands for.
using System;

namespace TelneVo.Extensions.LDCTL
{
    public class DACCodeChangedEventArgs : EventArgs
    {
        public DACCodeChangedEventArgs( int channel, double current_A, int code )
        {
            this.Channel = channel;
            this.Current_A = current_A;
            this.Code = code;
        }

        /// <summary>
        /// The DAC channel the code went to.
        /// </summary>
        public int Channel { get; private set; }

        /// <summary>
        /// The load current the code stands for, in amperes.
        /// </summary>
        public double Current_A { get; private set; }

        public int Code { get; private set; }
    }
}
