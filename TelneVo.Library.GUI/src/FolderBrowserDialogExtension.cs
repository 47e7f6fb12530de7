// FolderBrowserDialog.ShowDialogEx, which the main window and the data conversion form call.
namespace TelneVo.Library.GUI
{
    using System.Windows.Forms;

    public static class FolderBrowserDialogExtension
    {
        /// <summary>
        /// Shows the folder browser modally over the owner and returns how it was closed.
        /// </summary>
        public static DialogResult ShowDialogEx(this FolderBrowserDialog dialog, IWin32Window owner)
        {
            return dialog.ShowDialog(owner);
        }
    }
}
