/*
 * A page whose grid, named Time To, lists the TIMETO group bits once HAL raises Ready.
 */
using System;
using static TelneVo.Data.ProgramData;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ModelGauge
{
    internal class TimeToPage : RegisterGridViewContainedPage
    {
        #region PUBLIC CONSTRUCTOR

        public TimeToPage()
        {
            RegisterGridViewGroup = "Time To";
        }

        #endregion

        #region OVERRIDE

        protected override void OnHALReady(EventArgs e)
        {
            SetupRegisterGridView(HAL.GroupBits("TIMETO"));
        }

        #endregion
    }
}
