// MD03's load-control panel: the plain LDCTL panel as the MD03 ext UI data configures it.
namespace TelneVo.Extensions.MD03_LDCTL
{
    public class MD03_LDCTL : LDCTL.PlainLDCTL
    {
        public MD03_LDCTL()
            : base("MD03")
        {
        }
    }
}
