using TelneVo.Library;

namespace TelneVo.Extensions.ModelGauge
{
    partial class SmartChargingPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region PRIVATE PROPERTY

        SmartChgBarChart m_SmartChgBarChart;

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_SmartChgBarChart = new TelneVo.Extensions.ModelGauge.SmartChgBarChart();
            this.m_PanelAddOns.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelAddOns
            // 
            this.m_PanelAddOns.Controls.Add(this.m_SmartChgBarChart);
            this.m_PanelAddOns.Size = new System.Drawing.Size(952, 114);
            // 
            // m_SmartChgBarChart
            // 
            this.m_SmartChgBarChart.AutoSize = true;
            this.m_SmartChgBarChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SmartChgBarChart.Location = new System.Drawing.Point(0, 0);
            this.m_SmartChgBarChart.Name = "m_SmartChgBarChart";
            this.m_SmartChgBarChart.Size = new System.Drawing.Size(952, 114);
            this.m_SmartChgBarChart.TabIndex = 1;
            // 
            // AddOnsPanelHeight
            // 
            this.AddOnsPanelHeight = 114;
            // 
            // SmartChargingPage
            // 
            this.Name = "SmartChargingPage";
            this.m_PanelAddOns.ResumeLayout(false);
            this.m_PanelAddOns.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
