// An entry of the Command page's opcode list: an IO and the control that edits it, made once so
// that edited values stay when another opcode is picked and this one again.
using System.Windows.Forms;

namespace TelneVo.Extensions.UIC_MICOM
{
    internal class UICOpCodeComboBoxItem
    {
        public UICProcessor.IO UICProcessorIO { get; private set; }
        public Control UICProcessorIOControl { get; private set; }

        public UICOpCodeComboBoxItem(UICProcessor.IO io)
        {
            UICProcessorIO = io;
            UICProcessorIOControl = io.CreateControl();
        }

        public override string ToString()
        {
            return UICProcessorIO.Name;
        }
    }
}
