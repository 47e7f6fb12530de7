/*
 * Defines LED state values and the default pairs of bright and dark colours, with constants that
 * map GPIO and interrupt conditions onto those states.
 */
namespace TelneVo.Library.GUI
{
    using System;
    using System.Drawing;

    public static class LEDColorPaletteDefault
    {
        /// <summary>
        /// Several names share each value, so each of the values 1 to 4 has four or five aliases.
        /// Enum.ToString on such a value may return any of its names.
        /// </summary>
        public enum State
        {
            Disabled = 1,
            NotInUse = 1,
            NotApplicable = 1,
            NotAvailable = 1,
            On = 2,
            Active = 2,
            Engaged = 2,
            Functioning = 2,
            Loading = 3,
            InProgress = 3,
            Transitioning = 3,
            Caution = 3,
            LightWarning = 3,
            Off = 4,
            Error = 4,
            Disengaged = 4,
            Warning = 4,
        }

        /// <summary>
        /// GPIO high uses value 2, low uses 1 and not set uses 3. Not available uses 0, which
        /// matches no State member.
        /// </summary>
        public const Int32 GPIOHighState = (Int32)LEDColorPaletteDefault.State.On;
        public const Int32 GPIOLowState = (Int32)LEDColorPaletteDefault.State.NotInUse;
        public const Int32 GPIONotSetState = (Int32)LEDColorPaletteDefault.State.Loading;
        public const Int32 GPIONotAvailableState = 0;

        public const Int32 INTDetectedState = (Int32)LEDColorPaletteDefault.State.On;
        public const Int32 INTNotDetectedState = (Int32)LEDColorPaletteDefault.State.NotInUse;
        public const Int32 INTNotSetState = (Int32)LEDColorPaletteDefault.State.Loading;
        /// <summary>
        /// An interrupt that is not available uses the same value 1 as one that is not detected.
        /// </summary>
        public const Int32 INTNotAvailableState = (Int32)LEDColorPaletteDefault.State.NotInUse;

        /// <summary>
        /// Position 0 holds the pair commented Off, and positions 1 to 5 hold the Gray, Green,
        /// Yellow, Red and Blue pairs. The State values 1 to 4 therefore line up with Gray, Green,
        /// Yellow and Red.
        /// </summary>
        internal static readonly LEDColorSet[] ColorSet =
        {
            new LEDColorSet(Color.White, Color.LightGray), // Off
            new LEDColorSet(BradaTec.Gray, BradaTec.DarkGray), // Gray
            new LEDColorSet(BradaTec.Green, BradaTec.DarkGreen), // Green
            new LEDColorSet(BradaTec.Yellow, BradaTec.DarkYellow), // Yellow
            new LEDColorSet(BradaTec.Red, BradaTec.DarkRed), // Red
            new LEDColorSet(BradaTec.Blue, BradaTec.DarkBlue), // Blue
        };
    }
}
