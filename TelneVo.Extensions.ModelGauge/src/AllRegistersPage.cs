/*
 * Shows the ModelGauge register set in a register grid; the grid is filled only once the HAL-ready
 * notification arrives.
 */
using System;

namespace TelneVo.Extensions.ModelGauge
{
    using TelneVo.Resources;
    using static TelneVo.Data.ProgramData;


    class AllRegistersPage : RegisterGridViewContainedPage
    {
        public AllRegistersPage()
        {
            this.RegisterGridViewGroup = "ModelGauge";
        }

        protected override void OnHALReady(EventArgs e)
            => this.SetupRegisterGridView(HAL.ModelGaugeRegisters);
    }
}
