// The plainest LDCTL panel of one board version, as the ext UI data of that version configures it:
// a tab per CHANNEL section with the plain ChannelTab, placed on the panel itself.
// CL30_LDCTL, PB56_LDCTL, MD03_LDCTL and CL52_GPIO name only their version.
using System.Collections.Generic;
using System.Windows.Forms;
using TelneVo.Library;

namespace TelneVo.Extensions.LDCTL
{
    public abstract class PlainLDCTL : LDCTL
    {
        private readonly string m_Version;

        protected override Control ChannelTabsParent { get { return this; } }

        protected PlainLDCTL(string version)
        {
            m_Version = version;
        }

        public override bool Prereq(string id)
        {
            // The panel applies only to its board version, matched case-insensitively.
            return base.Prereq(id) && Version.InsensitivelyEquals(m_Version);
        }

        protected override ChannelTab CreateChannelTab(IEnumerable<KeyValuePair<string, object>> globalCfgs, IEnumerable<KeyValuePair<string, object>> channelCfgs)
        {
            return new ChannelTab(globalCfgs, channelCfgs);
        }
    }
}
