// The MQ81 UIC panel: the UIC_MICOM panel with the USB-C PD page added after its tabs.
using System.ComponentModel;
using System.Windows.Forms;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.MQ81_UIC
{
    [ToolboxItem(false)]
    public class MQ81_UIC : UIC_MICOM.UIC_MICOM
    {
        private TabPage m_TabPageUSBCPD = new TabPage(USBCPDPage.PageName);

        public MQ81_UIC()
        {
            this.ExTabPages.Add(m_TabPageUSBCPD);
        }

        public override void Initialize()
        {
            // Layout is suspended outermost first and resumed in reverse, so the docked page is
            // sized once after everything is added.
            SuspendLayout();
            ExTabPages.SuspendLayout();

            base.Initialize();

            var usbcpdPage = new USBCPDPage(ExtUIData);
            usbcpdPage.SuspendLayout();

            usbcpdPage.AutoSize = true;
            usbcpdPage.Dock = DockStyle.Fill;

            this.m_TabPageUSBCPD.Controls.Add(usbcpdPage);

            usbcpdPage.ResumeLayout(false);
            usbcpdPage.PerformLayout();

            ExTabPages.ResumeLayout(false);
            ExTabPages.PerformLayout();

            ResumeLayout(false);
            PerformLayout();
        }
    }
}
