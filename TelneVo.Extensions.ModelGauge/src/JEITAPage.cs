/*
 * Hosts two JEITA bar charts, one for voltage and one for current, in the add-ons panel above a
 * register grid. The constructor builds the layout and, unless smart charging is disabled, maps
 * the names VOLT and CURR to those charts. When the HAL is ready, bits carrying a TEMP attribute
 * are bound to every chart's X axis. Bits carrying the chart-bind attribute are then split by
 * chart name and bound to each chart's Y axis, and finally the JEITA grid is set up, all under one
 * update suspension.
 */
using System;
using System.Linq;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Setup;
using TelneVo.UI.XWinForms;

namespace TelneVo.Extensions.ModelGauge
{
    using global::System;
    using global::System.Collections.Generic;

    using global::System.Windows.Forms;
    using global::TelneVo.Library.GUI;
    using global::TelneVo.Data;
    using static global::TelneVo.Data.ProgramData;
    using global::TelneVo.Library;
    using global::TelneVo.Setup;
    using global::TelneVo.UI.XWinForms;
    using global::TelneVo.Library.Settings.Defines;
    using global::System.ComponentModel;



    class JEITAPage : RegisterGridViewContainedPage
    {
        const string JEITAChartBindAttrKey = "JEITA_CHART_BIND";

        global::System.ComponentModel.IContainer components;

        // Charts
        global::TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelCharts;
        JEITABarChart m_JEITABarChartVolt;
        JEITABarChart m_JEITABarChartCurr;

        PublicStringIndexedDictionaryType<JEITABarChart> m_JEITACharts = new PublicStringIndexedDictionaryType<JEITABarChart>();

        public JEITAPage()
        {
            // Must run first, because it creates m_JEITABarChartVolt and m_JEITABarChartCurr,
            // which are still null until then and are stored in the map below.
            this.InitializeComponent();

            this.RegisterGridViewGroup = "JEITA";

            // With smart charging disabled the chart map stays empty and OnHALReady binds nothing.
            if (!AppData.UserConfigs.ProgramConsts.DisableSmartCharging)
            {
                // Pair charts with respective bits.
                m_JEITACharts.SetValue("VOLT", m_JEITABarChartVolt);
                m_JEITACharts.SetValue("CURR", m_JEITABarChartCurr);
            }
        }

        protected override void OnHALReady(EventArgs e)
        {
            if (!AppData.UserConfigs.ProgramConsts.DisableSmartCharging)
            {
                // The using scope releases the suspension flag even if a bind throws.
                using (this.GetUpdateSuspensionOneTimeFlag())
                {
                    // Keyed by each bit's TEMP attribute, which must be T1..T4 to match the chart
                    // axes. A repeated attribute value throws ArgumentException.
                    var tempBits = HAL.ModelGaugeBits.AttrDefined(JEITABarChart.TempAttrKey).ToDictionary(_bit => _bit.Attrs[JEITABarChart.TempAttrKey], _bit => _bit);
                    // Both charts get the same dictionary, so they share one set of temperature
                    // edges. BindTemperatureBits throws KeyNotFoundException unless all of T1..T4
                    // are present, and throws from First() if the dictionary is empty.
                    foreach (var jeitaChart in m_JEITACharts.Values)
                        jeitaChart.BindTemperatureBits(tempBits);

                    // Each key holds the JEITA_CHART_BIND values: [0] is the chart name and [1] is
                    // the Y-axis key, such as "T1~T2". Array keys compare by reference, so they
                    // never collide here.
                    var dataBits = HAL.ModelGaugeBits.AttrDefined(JEITAChartBindAttrKey).ToArray().ToDictionary(_bit => _bit.Attrs.GetNameableValues(JEITAChartBindAttrKey).Values().ToArray(), _bit => _bit);
                    foreach (var chartName in m_JEITACharts.Keys)
                    {
                        // Chart names match case-insensitively. A repeated axis key within one
                        // chart throws, as does a bit with fewer than two bind values.
                        var bitsForEachChart = dataBits.Where(_e => _e.Key[0].InsensitivelyEquals(chartName)).ToDictionary(_e => _e.Key[1], _e => _e.Value);
                        // BindDataBits needs bits for T1~T2, T2~T3 and T3~T4 in this chart's set,
                        // or it throws KeyNotFoundException.
                        m_JEITACharts[chartName].BindDataBits(bitsForEachChart);
                    }
                    // The JEITA register grid is set up only when smart charging is enabled.
                    this.SetupRegisterGridView(HAL.GroupBits("JEITA"));
                }
            }
        }

        /// <summary>
        /// Disposes the designer container before the base class disposes the page. The charts' own
        /// Dispose detaches their bit listeners.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the two charts side by side in a two-column table, split 50/50, that fills the
        /// 120-pixel add-ons panel. Layout stays suspended while the controls are added and is
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new global::System.ComponentModel.Container();
            m_TableLayoutPanelCharts = new global::TelneVo.Library.GUI.TableLayoutPanel(components);
            m_JEITABarChartVolt = new TelneVo.Extensions.ModelGauge.JEITABarChart();
            m_JEITABarChartCurr = new TelneVo.Extensions.ModelGauge.JEITABarChart();
            m_PanelAddOns.SuspendLayout();
            m_TableLayoutPanelCharts.SuspendLayout();
            this.SuspendLayout();
            m_PanelAddOns.Controls.Add(m_TableLayoutPanelCharts);
            m_PanelAddOns.Size = new global::System.Drawing.Size(952, 120);
            m_TableLayoutPanelCharts.BackColor = global::System.Drawing.Color.White;
            m_TableLayoutPanelCharts.ColumnCount = 2;
            m_TableLayoutPanelCharts.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            m_TableLayoutPanelCharts.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50F));
            m_TableLayoutPanelCharts.Controls.Add(m_JEITABarChartVolt, 0, 0);
            m_TableLayoutPanelCharts.Controls.Add(m_JEITABarChartCurr, 1, 0);
            m_TableLayoutPanelCharts.Dock = global::System.Windows.Forms.DockStyle.Fill;
            m_TableLayoutPanelCharts.Location = new global::System.Drawing.Point(0, 0);
            m_TableLayoutPanelCharts.Margin = new global::System.Windows.Forms.Padding(0);
            m_TableLayoutPanelCharts.Name = "m_TableLayoutPanelCharts";
            m_TableLayoutPanelCharts.RowCount = 1;
            m_TableLayoutPanelCharts.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            m_TableLayoutPanelCharts.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            m_TableLayoutPanelCharts.Size = new global::System.Drawing.Size(952, 120);
            m_TableLayoutPanelCharts.TabIndex = 1;
            m_JEITABarChartVolt.Dock = global::System.Windows.Forms.DockStyle.Fill;
            m_JEITABarChartVolt.Location = new global::System.Drawing.Point(0, 0);
            m_JEITABarChartVolt.Margin = new global::System.Windows.Forms.Padding(0, 0, 6, 0);
            m_JEITABarChartVolt.Name = "m_JEITABarChartVolt";
            m_JEITABarChartVolt.Size = new global::System.Drawing.Size(470, 120);
            m_JEITABarChartVolt.TabIndex = 0;
            m_JEITABarChartCurr.Dock = global::System.Windows.Forms.DockStyle.Fill;
            m_JEITABarChartCurr.Location = new global::System.Drawing.Point(485, 0);
            m_JEITABarChartCurr.Margin = new global::System.Windows.Forms.Padding(9, 0, 0, 0);
            m_JEITABarChartCurr.Name = "m_JEITABarChartCurr";
            m_JEITABarChartCurr.Size = new global::System.Drawing.Size(467, 120);
            m_JEITABarChartCurr.TabIndex = 1;
            this.AddOnsPanelHeight = 120;
            this.Name = "JEITAPage";
            m_PanelAddOns.ResumeLayout(false);
            m_TableLayoutPanelCharts.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
