/*
 * Fills a register grid, grouped as "Configuration", with the "CONFIG" bits once HAL reports that
 * it is ready.
 */
using System;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Data;

namespace TelneVo.Extensions.ModelGauge
{
    internal partial class ConfigurationPage : RegisterGridViewContainedPage
    {
        public ConfigurationPage()
        {
            RegisterGridViewGroup = "Configuration";
        }

        protected override void OnHALReady(EventArgs e)
        {
            this.SetupRegisterGridView<ProgramData.Bit>(HAL.GroupBits("CONFIG"));
        }
    }
}
