// MD34's channel tab: the plain ChannelTab, the channel's DAC and GPIO controls as its configs
// give them.
using System.Collections.Generic;
using TelneVo.Extensions.LDCTL;

namespace TelneVo.Extensions.MD34_LDCTL
{
   class MD34_ChannelTab : ChannelTab
   {
      public MD34_ChannelTab(IEnumerable<KeyValuePair<string, object>> globalCfgs, IEnumerable<KeyValuePair<string, object>> channelCfgs)
         : base(globalCfgs, channelCfgs)
      {
      }
   }
}
