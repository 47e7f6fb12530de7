// The lamp colours a pin box picks by name (LEDButton.BitmapIndex.Red and so on): each is the
// index of that colour in the default palette, the value LEDButton.LEDState takes.
namespace TelneVo.Library.GUI
{
    public partial class LEDButton
    {
        public static class BitmapIndex
        {
            public const int Gray = (int)LEDColorPaletteDefault.State.NotAvailable;
            public const int Green = (int)LEDColorPaletteDefault.State.On;
            public const int Red = (int)LEDColorPaletteDefault.State.Error;
            /// <summary>
            /// The palette's entry after Red.
            /// </summary>
            public const int Blue = 5;
        }
    }
}
