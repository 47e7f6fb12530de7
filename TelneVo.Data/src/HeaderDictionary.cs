using System.Data;

using TelneVo.Data;

namespace TelneVo.Setup
{
    /// <summary>
    /// A data file's header read on its own, without loading the file (the release tool reads
    /// the device name, data version and release names from it): the header of the register
    /// model, <see cref="ProgramData.HeaderData"/>.
    /// </summary>
    public class HeaderDictionary : ProgramData.HeaderData
    {
        public HeaderDictionary(DataTable headerTable)
            : base(headerTable)
        {
        }
    }
}
