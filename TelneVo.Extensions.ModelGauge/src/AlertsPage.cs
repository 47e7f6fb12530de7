/*
 * A register grid page for alerts. The constructor names the grid group, and when the HAL reports
 * ready the grid is filled from one HAL bit group.
 */
using System;

using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ModelGauge
{
    using System.Windows.Forms;
    using TelneVo.Resources;
    using TelneVo.Library.GUI;
    using TelneVo.Data;
    using static TelneVo.Data.ProgramData;
    using TelneVo.Library;
    using TelneVo.Setup;
    using TelneVo.UI.XWinForms;
    class AlertsPage : RegisterGridViewContainedPage
    {
        public AlertsPage()
        {
            // Grid rows come from the HAL "ALERT" bit group.
            this.RegisterGridViewGroup = "Alerts";
        }

        /// <summary>
        /// HAL.GroupBits is read here, in the ready handler, rather than in the constructor.
        /// </summary>
        protected override void OnHALReady(EventArgs e)
            => this.SetupRegisterGridView(HAL.GroupBits("ALERT"));
    }
}
