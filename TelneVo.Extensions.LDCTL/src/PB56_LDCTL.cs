// PB56's load-control panel: the plain LDCTL panel as the PB56 ext UI data configures it.
namespace TelneVo.Extensions.PB56_LDCTL
{
    public class PB56_LDCTL : LDCTL.PlainLDCTL
    {
        public PB56_LDCTL()
            : base("PB56")
        {
        }
    }
}
