// Lamp states the command-module pages give an LEDButton or LEDBox (LEDButton.LEDState): each
// name is the colour the lamp shows, and its value is that colour's entry in the default palette
// (LEDColorPaletteDefault.ColorSet).
namespace TelneVo.Library.GUI
{
    public static class LEDState
    {
        /// <summary>
        /// The unlit lamp, as GPIONotAvailableState.
        /// </summary>
        public const int NA = LEDColorPaletteDefault.GPIONotAvailableState;
        public const int Red1 = (int)LEDColorPaletteDefault.State.Error;
        public const int Yellow2 = (int)LEDColorPaletteDefault.State.Caution;
        public const int Green3 = (int)LEDColorPaletteDefault.State.On;
    }
}
