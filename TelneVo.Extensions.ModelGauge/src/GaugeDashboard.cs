/*
 * Shows five radial gauges in equal 20% columns and binds them to model bits once HAL signals that
 * it is ready. The constructor registers each gauge in a dictionary under a short key. onHALReady
 * hides every gauge. Then, for each bit whose attributes define GAUGE_BIND, it reads a gauge key
 * and a bit name, shows and binds that gauge, and builds a tooltip from its hand names. SyncUp
 * makes each registered gauge resync its bound bits and then repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Text;

using TelneVo.Library;
using TelneVo.Data;
using TelneVo.Extensions;
using TelneVo.Library.CAPIData;
using TelneVo.Library.Instrument;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ModelGauge
{
    internal class GaugeDashboard : TelneVoUserControlBase
    {
        #region Constants
        private const string GaugeBindAttrKey = "GAUGE_BIND";
        #endregion

        #region Fields
        private System.ComponentModel.IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private BitRadialGauge m_GaugeSOC;
        private BitRadialGauge m_GaugeVolt;
        private BitRadialGauge m_GaugeCurr;
        private BitRadialGauge m_GaugeTemp;
        private BitRadialGauge m_GaugeCap;
        private TelneVo.Library.GUI.SydaTra m_ToolTip;
        private PublicStringIndexedDictionaryType<BitRadialGauge> m_BitRadialGauges
            = new PublicStringIndexedDictionaryType<BitRadialGauge>(true);
        #endregion

        #region Constructors

        public GaugeDashboard()
        {
            InitializeComponent();

            // These keys must match the first GAUGE_BIND value on a bit, because onHALReady looks
            // gauges up by them.
            m_BitRadialGauges.SetValue("SOC", m_GaugeSOC, true);
            m_BitRadialGauges.SetValue("CURR", m_GaugeCurr, true);
            m_BitRadialGauges.SetValue("VOLT", m_GaugeVolt, true);
            m_BitRadialGauges.SetValue("TEMP", m_GaugeTemp, true);
            m_BitRadialGauges.SetValue("CAP", m_GaugeCap, true);

            // Binding waits for HAL's Ready event, since the bit definitions come from
            // HAL.ModelGaugeBits.
            HAL.Ready += new EventHandler(onHALReady);
        }
        #endregion

        #region Public Methods

        public void SyncUp()
        {
            foreach (BitRadialGauge gauge in m_BitRadialGauges.Values)
                gauge.SyncUpBindedBits();
            Refresh();
        }
        #endregion

        #region Private Methods
        private void onHALReady(object sender, EventArgs e)
        {
            SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();

            // All gauges are hidden first so that any gauge left without a binding stays hidden.
            m_BitRadialGauges.Values.Visible(false);

            // Bind gauges

            foreach (var bit in HAL.ModelGaugeBits.AttrDefined(GaugeBindAttrKey))
            {
                // The attribute values are read by position: first the gauge key, e.g. "VOLT",
                // then the name the bit is bound under.
                var strs = bit.Attrs.GetNameableValues(GaugeBindAttrKey).Values();
                String gaugeName = strs.ElementAt(0);
                String bitName = strs.ElementAt(1);

                BitRadialGauge gauge = m_BitRadialGauges[gaugeName];
                gauge.Visible = true;
                // Shows three decimals, e.g. 3.7 is displayed as 3.700.
                gauge.ValueLabelFormat = "F3";
                gauge.BindGaugingBit(bitName, bit, true);

                StringBuilder sb = new StringBuilder();
                // Only hand names that are set are listed, so with neither set the tooltip text is
                // an empty string.
                if (gauge.PrimaryHandName.IsMeaningful())
                    sb.AppendFormat("Primary Hand\t{0}\r\n", gauge.PrimaryHandName);
                if (gauge.SecondaryHandName.IsMeaningful())
                    sb.AppendFormat("Secondary Hand\t{0}\r\n", gauge.SecondaryHandName);
                m_ToolTip.SetToolTip(gauge, sb.ToString());
            }

            m_TableLayoutPanelRoot.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        #region Protected Methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_GaugeCap = new TelneVo.Extensions.ModelGauge.BitRadialGauge();
            this.m_GaugeTemp = new TelneVo.Extensions.ModelGauge.BitRadialGauge();
            this.m_GaugeCurr = new TelneVo.Extensions.ModelGauge.BitRadialGauge();
            this.m_GaugeVolt = new TelneVo.Extensions.ModelGauge.BitRadialGauge();
            this.m_GaugeSOC = new TelneVo.Extensions.ModelGauge.BitRadialGauge();
            this.m_ToolTip = new TelneVo.Library.GUI.SydaTra(this.components);
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 5;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GaugeCap, 4, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GaugeTemp, 3, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GaugeCurr, 2, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GaugeVolt, 1, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GaugeSOC, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(600, 120);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_GaugeCap
            // 
            this.m_GaugeCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GaugeCap.Location = new System.Drawing.Point(483, 3);
            this.m_GaugeCap.Name = "m_GaugeCap";
            this.m_GaugeCap.Size = new System.Drawing.Size(114, 114);
            this.m_GaugeCap.TabIndex = 5;
            this.m_GaugeCap.TabStop = false;
            this.m_GaugeCap.Title = "Capacity";
            // 
            // m_GaugeTemp
            // 
            this.m_GaugeTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GaugeTemp.Location = new System.Drawing.Point(363, 3);
            this.m_GaugeTemp.Name = "m_GaugeTemp";
            this.m_GaugeTemp.Size = new System.Drawing.Size(114, 114);
            this.m_GaugeTemp.TabIndex = 4;
            this.m_GaugeTemp.TabStop = false;
            this.m_GaugeTemp.Title = "Temperature";
            // 
            // m_GaugeCurr
            // 
            this.m_GaugeCurr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GaugeCurr.Location = new System.Drawing.Point(243, 3);
            this.m_GaugeCurr.Name = "m_GaugeCurr";
            this.m_GaugeCurr.Size = new System.Drawing.Size(114, 114);
            this.m_GaugeCurr.TabIndex = 3;
            this.m_GaugeCurr.TabStop = false;
            this.m_GaugeCurr.Title = "Current";
            // 
            // m_GaugeVolt
            // 
            this.m_GaugeVolt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GaugeVolt.Location = new System.Drawing.Point(123, 3);
            this.m_GaugeVolt.Name = "m_GaugeVolt";
            this.m_GaugeVolt.Size = new System.Drawing.Size(114, 114);
            this.m_GaugeVolt.TabIndex = 2;
            this.m_GaugeVolt.TabStop = false;
            this.m_GaugeVolt.Title = "Voltage";
            // 
            // m_GaugeSOC
            // 
            this.m_GaugeSOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GaugeSOC.Location = new System.Drawing.Point(3, 3);
            this.m_GaugeSOC.Name = "m_GaugeSOC";
            this.m_GaugeSOC.Size = new System.Drawing.Size(114, 114);
            this.m_GaugeSOC.TabIndex = 1;
            this.m_GaugeSOC.TabStop = false;
            this.m_GaugeSOC.Title = "SOC";
            // 
            // GaugeDashboard
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "GaugeDashboard";
            this.Size = new System.Drawing.Size(600, 120);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
