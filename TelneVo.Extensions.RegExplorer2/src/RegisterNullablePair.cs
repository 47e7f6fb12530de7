// A register read from an import (a CSV file, the clipboard or an Excel worksheet) with the value
// the import gives it, or no value when the line names the register only.
using TelneVo.Data;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Extensions.RegExplorer2
{
    public class RegisterNullablePair : RegisterValuePair<int?>, IHasRegister
    {
        public RegisterNullablePair(Register register)
            : base(register, null)
        {
        }

        public RegisterNullablePair(Register register, int value)
            : base(register, value)
        {
        }
    }
}
