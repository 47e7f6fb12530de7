/*
 * Makes each channel tab of the MD14 panel build the MD14-specific DAC control, giving it the
 * channel's name and settings.
 */
using System.Collections.Generic;
using System.Linq;
using Message = TelneVo.Library.GUI.MsgBox;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Extensions.LDCTL;

namespace TelneVo.Extensions.MD14_LDCTL
{
    class MD14_ChannelTab : ChannelTab
    {
        public MD14_ChannelTab(IEnumerable<KeyValuePair<string, object>> globalCfgs, IEnumerable<KeyValuePair<string, object>> channelCfgs)
            : base(globalCfgs, channelCfgs)
        {

        }
        protected override DACControl CreateDACControl()
        {
            // The channel's own config entries come first in the sequence, followed by the global
            // ones.
            return new MD14_DACControl(ChannelName, Configs.Concat(Global));
        }

    }
}
