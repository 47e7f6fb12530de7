// CL30's load-control panel: the plain LDCTL panel as the CL30 ext UI data configures it.
namespace TelneVo.Extensions.CL30_LDCTL
{
    public class CL30_LDCTL : LDCTL.PlainLDCTL
    {
        public CL30_LDCTL()
            : base("CL30")
        {
        }
    }
}
