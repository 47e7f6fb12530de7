/*
 * A page whose grid, named Status, lists the STATUS group bits once HAL raises Ready.
 */
using System;
using static TelneVo.Data.ProgramData;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ModelGauge
{
    internal class StatusPage : RegisterGridViewContainedPage
    {
        #region PUBLIC CONSTRUCTOR

        public StatusPage()
        {
            RegisterGridViewGroup = "Status";
        }

        #endregion

        #region OVERRIDE

        protected override void OnHALReady(EventArgs e)
        {
            SetupRegisterGridView(HAL.GroupBits("STATUS"));
        }

        #endregion
    }
}
