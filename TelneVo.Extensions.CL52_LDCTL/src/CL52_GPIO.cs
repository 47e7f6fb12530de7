// CL52's GPIO panel: the plain LDCTL panel as the CL52_GPIO ext UI data configures it; its
// channels name no DAC, so they hold GPIO controls only.
namespace TelneVo.Extensions.CL52_GPIO
{
    public class CL52_GPIO : LDCTL.PlainLDCTL
    {
        public CL52_GPIO()
            : base("CL52")
        {
        }
    }
}
