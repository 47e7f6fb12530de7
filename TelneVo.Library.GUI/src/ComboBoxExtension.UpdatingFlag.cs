// A flag that holds a combo box's drawing while its items are changed: BeginUpdate now, EndUpdate
// when the flag is disposed (the end of a using block).
namespace TelneVo.Library.GUI
{
    public static partial class ComboBoxExtension
    {
        public static DisposableFlag UpdatingFlag(this System.Windows.Forms.ComboBox comboBox)
        {
            comboBox.BeginUpdate();
            return new DisposableFlag(comboBox, null, (_sender, _e) => comboBox.EndUpdate());
        }
    }
}
