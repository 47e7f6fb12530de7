/*
 * A page whose grid, named System Current, lists the ISYS group bits once HAL raises Ready.
 */
using System;
using static TelneVo.Data.ProgramData;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ModelGauge
{
    internal class SystemCurrentPage : RegisterGridViewContainedPage
    {
        #region PUBLIC CONSTRUCTOR

        public SystemCurrentPage()
        {
            RegisterGridViewGroup = "System Current";
        }

        #endregion

        #region OVERRIDE

        protected override void OnHALReady(EventArgs e)
        {
            SetupRegisterGridView(HAL.GroupBits("ISYS"));
        }

        #endregion
    }
}
