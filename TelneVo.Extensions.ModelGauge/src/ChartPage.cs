/*
 * Shows two stacked time charts and, once HAL is ready, binds each model gauge bit that carries
 * the chart-bind attribute to a series on the chart that the attribute names. The constructor
 * registers the charts under the keys "0" and "1" after InitializeComponent creates them. A chart
 * is shown only if at least one bit binds to it. SyncUp brings every chart's bound bits up to date
 * and then repaints.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Data;

namespace TelneVo.Extensions.ModelGauge
{
    internal partial class ChartPage : TelneVoUserControlBase
    {
        private const string MainChartBindAttrKey = "MAIN_CHART_BIND";

        [Browsable(false)]
        public uint ChartMaxPoint
        {
            // Read from chart "0" only; chart "1" is not consulted.
            get { return m_MainCharts[0].MaxPointCount; }
        }

        [Browsable(false)]
        public uint ChartPointPerMinute
        {
            get { return m_MainCharts[0].PointsPerMinute; }
        }

        private PublicStringIndexedDictionaryType<TimeBitDataChart> m_MainCharts = new PublicStringIndexedDictionaryType<TimeBitDataChart>(true);

        public ChartPage()
        {
            this.InitializeComponent();

            // These keys are matched against the first attribute value, so "1" selects the lower
            // chart.
            m_MainCharts.SetValue("0", m_ChartMain0, true);
            m_MainCharts.SetValue("1", m_ChartMain1, true);

            HAL.Ready += this.onHALReady;
        }



        public void SyncUp()
        {
            foreach (var chart in m_MainCharts.Values)
                chart.SyncUpBindedBits();

            Refresh();
        }

        private void onHALReady(object sender, EventArgs e)
        {
            // Layout is suspended so the visibility changes in the loop cause a single relayout at
            // the end.
            this.SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();

            // Hidden first, so a chart with no bound bit stays hidden.
            m_MainCharts.Values.Visible(false);

            foreach (var bit in HAL.ModelGaugeBits.AttrDefined(MainChartBindAttrKey))
            {
                // Values are the chart key, then the series index, then an optional third value
                // passed on to BindSeriesBit.
                var nameableValues = bit.Attrs.GetNameableValues(MainChartBindAttrKey).Values();

                string chartIndex = nameableValues.ElementAt(0);
                string implIndex = nameableValues.ElementAt(1);

                TimeBitDataChart chart = m_MainCharts[chartIndex];

                if (nameableValues.Count() > 2)
                    chart.BindSeriesBit(implIndex, nameableValues.ElementAt(2), bit);
                else
                    chart.BindSeriesBit(implIndex, bit);

                chart.Visible = true;
            }

            m_TableLayoutPanelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
