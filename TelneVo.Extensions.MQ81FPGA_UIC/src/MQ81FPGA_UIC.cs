/*
 * Adds a "Charging" tab to the UIC_MICOM control. The constructor adds the empty tab to
 * ExTabPages. Initialize runs the base setup, then fills the tab with a ChargingPage built from
 * ExtUIData.
 */
using System.ComponentModel;
using System.Windows.Forms;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.MQ81FPGA_UIC
{
    [ToolboxItem(false)]
    public class MQ81FPGA_UIC : UIC_MICOM.UIC_MICOM
    {
        private TabPage m_TabPageCharging = new TabPage("Charging");

        public MQ81FPGA_UIC()
        {
            this.ExTabPages.Add(m_TabPageCharging);
        }

        public override void Initialize()
        {
            // Layout is suspended here and resumed in reverse order at the end, so adding the page
            // causes one layout pass, not several.
            SuspendLayout();
            ExTabPages.SuspendLayout();

            base.Initialize();

            var chargingPage = new ChargingPage(ExtUIData);
            chargingPage.SuspendLayout();

            chargingPage.AutoSize = true;
            chargingPage.Dock = DockStyle.Fill;

            this.m_TabPageCharging.Controls.Add(chargingPage);

            chargingPage.ResumeLayout(false);
            chargingPage.PerformLayout();

            ExTabPages.ResumeLayout(false);
            ExTabPages.PerformLayout();

            ResumeLayout(false);
            PerformLayout();
        }
    }
}
