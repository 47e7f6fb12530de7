// Base of the small forms the register views open (RegisterGridViewEditForm): a TelneVo form with
// the program's font, colours and icon.
using System.ComponentModel;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions
{
    [ToolboxItem(false)]
    public class ExtFormBase : TelneVoFormBase
    {
        public ExtFormBase()
        {
        }
    }
}
