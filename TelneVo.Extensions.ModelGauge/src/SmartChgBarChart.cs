/*
 * Draws a stepped smart-charging chart. Each domain pairs a SOC bit, which sets how far the domain
 * reaches along a 0–100 % X axis, with a CC bit, which sets its current bar in mA. The constructor
 * builds an eight-domain preview. BindBits swaps in real domains: it detaches and clears the old
 * ones, rebuilds both axes to the new count, fills them from the current bit values, then listens
 * for changes. Later changes recompute the affected axis through BestInvokeAsync. Layout is
 * suspended around each rebuild.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.UI.XWinForms;

namespace TelneVo.Extensions.ModelGauge
{
    using global::System;

    using XData = TelneVo.Library.GUI.BarChart.XData;
    using YData = TelneVo.Library.GUI.BarChart.YData;
    using AxisData = TelneVo.Library.GUI.BarChart.AxisData;

    class SmartChgBarChart : TelneVo.Library.GUI.BarChart
    {
        /// <summary>
        /// One chart step: the SOC bit supplies the step's width and the CC bit supplies its
        /// current.
        /// </summary>
        public class Domain
        {
            public Bit SOCBit { get; private set; }
            public Bit CCBit { get; private set; }

            public Domain(Bit bitSOC, Bit bitCC)
            {
                this.SOCBit = bitSOC;
                this.CCBit = bitCC;
            }
        }

        /// <summary>
        /// Browsable(false) hides the count from the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public int NumOfDomains => m_Domains.Count;

        List<Domain> m_Domains = new List<Domain>();

        /// <summary>
        /// Preview widths grow as 20, 40, 60… and are summed with LimitMax(100). For example,
        /// 0+20=20, then 20+40=60, then 60+60=120 is limited to 100. The later domains therefore
        /// all sit at 100.
        /// </summary>
        public SmartChgBarChart()
        {
            this.SuspendLayout();

            initAxisX(8);
            initAxisY(8);

            var firstX = this.AxisX.Data["ORIGIN"].Value;
            for (int d = 0; d < 8; d++)
            {
                double tempX = (d+1) * 100.0D / 5;
                tempX = (firstX + tempX).LimitMax(100);
                firstX = tempX;

                this.AxisX.Data[$"DOMAIN{d}"].Value = tempX;
            }

            for (int d = 0; d < 8; d++)
            {
                // The Y entries are recreated with the per-domain colour, and each preview bar is
                // set to 450 mA.
                this.AxisY.Data.SetValue($"DOMAIN{d}", new YData(Color.FromArgb(0xFF, 0, 20 * d, 24 * d)));
                AxisY.Data[$"DOMAIN{d}"].Value = 450;
            }

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Clears the old domains before adding, so domains are never appended to a previous
        /// binding. Color.FromArgb rejects components above 255, and the blue channel is 24*d. More
        /// than 11 domains therefore throws while the Y axis is being built.
        /// </summary>
        public void BindBits(IEnumerable<Domain> domains)
        {
            this.SuspendLayout();

            releaseDomainCollection();

            m_Domains.AddRange(domains);

            initAxisX(NumOfDomains);
            initAxisY(NumOfDomains);

            // Both axes are filled before their listeners are attached, so the first paint shows
            // the bound values.
            handleSOCBitValueChanged();
            m_Domains.Select(_domain => _domain.SOCBit).AddValueChangedListener(onSOCBitValueChanged);
            handleCCBitValueChanged();
            m_Domains.Select(_domain => _domain.CCBit).AddValueChangedListener(onCCBitValueChanged);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                releaseDomainCollection();
            }
        }

        /// <summary>
        /// Listeners must be removed while m_Domains still holds the bits. Clearing first would
        /// leave the old bits calling back.
        /// </summary>
        void releaseDomainCollection()
        {
            m_Domains.Select(_domain => _domain.SOCBit).RemoveValueChangedListener(onSOCBitValueChanged);
            m_Domains.Select(_domain => _domain.CCBit).RemoveValueChangedListener(onCCBitValueChanged);
            m_Domains.Clear();
        }

        /// <summary>
        /// Clears all X entries, then adds ORIGIN at 0 as the start of the running sum, plus one
        /// empty entry per domain.
        /// </summary>
        void initAxisX(int numOfDomains)
        {
            this.AxisX.ValueFormat = "F0";
            this.AxisX.ValueUnit = "%";
            this.AxisX.Data.Clear();
            this.AxisX.Data.SetValue("ORIGIN", new XData { Value = 0 });
            for (int d = 0; d < numOfDomains; d++)
                this.AxisX.Data.SetValue($"DOMAIN{d}", new XData());
        }

        /// <summary>
        /// Gives domain d the colour (0, 20*d, 24*d), so later domains are drawn lighter. There is
        /// no ORIGIN entry on this axis.
        /// </summary>
        void initAxisY(int numOfDomains)
        {
            this.AxisY.ValueFormat = "F0";
            this.AxisY.ValueUnit = "mA";
            this.AxisY.Data.Clear();
            for (int d = 0; d < numOfDomains; d++)
                this.AxisY.Data.SetValue($"DOMAIN{d}", new YData(Color.FromArgb(0xFF, 0, 20 * d, 24 * d)));
        }

        /// <summary>
        /// X values are cumulative. Each domain's position is the previous position plus its SOC
        /// value, kept at most 100 by LimitMax. For example, SOC 30, 40, 50 gives 30, 70, then 120
        /// limited to 100. With no domains, only ORIGIN remains.
        /// </summary>
        void handleSOCBitValueChanged()
        {
            this.SuspendLayout();

            var firstX = this.AxisX.Data["ORIGIN"].Value;
            for (int d = 0; d < NumOfDomains; d++)
            {
                double tempX = m_Domains[d].SOCBit.DecodedBitValueToHumanValue().Value;
                tempX = (firstX + tempX).LimitMax(100);
                firstX = tempX;

                this.AxisX.Data[$"DOMAIN{d}"].Value = tempX;
            }


            this.Invalidate();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each bar takes its own CC value directly. Unlike the X axis, there is no running sum.
        /// </summary>
        void handleCCBitValueChanged()
        {
            this.SuspendLayout();

            for (int d = 0; d < NumOfDomains; d++)
            {
                this.AxisY.Data[$"DOMAIN{d}"].Value = m_Domains[d].CCBit.DecodedBitValueToHumanValue().Value;
            }

            this.Invalidate();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Recomputes only the X axis. Any single SOC change can shift every later domain's
        /// position.
        /// </summary>
        void onSOCBitValueChanged(object sender, EventArgs e)
            => this.BestInvokeAsync(handleSOCBitValueChanged);

        void onCCBitValueChanged(object sender, EventArgs e)
            => this.BestInvokeAsync(handleCCBitValueChanged);
    }
}
