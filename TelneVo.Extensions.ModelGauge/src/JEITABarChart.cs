/*
 * Draws a three-segment JEITA charge chart: four temperature points on the X axis bound three
 * percentage bars on the Y axis. Callers bind two keyed bit sets, one for the X points and one for
 * the Y bars. Each bind detaches listeners from the previous set, copies the new pairs, refreshes
 * the axis at once, then listens for value changes. Later changes refresh that axis through
 * BestInvokeAsync. Dispose detaches both sets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.UI.XWinForms;

namespace TelneVo.Extensions.ModelGauge
{
    using global::System.ComponentModel;
    using XData = TelneVo.Library.GUI.BarChart.XData;
    using YData = TelneVo.Library.GUI.BarChart.YData;
    using AxisData = TelneVo.Library.GUI.BarChart.AxisData;
    class JEITABarChart : TelneVo.Library.GUI.BarChart
    {
        #region Colors
        static readonly global::System.Drawing.Color CoolColor = global::TelneVo.Library.GUI.BradaTec.Warning;
        static readonly global::System.Drawing.Color RoomColor = global::TelneVo.Library.GUI.BradaTec.GoOrOkStatus;
        static readonly global::System.Drawing.Color HotColor = global::TelneVo.Library.GUI.BradaTec.Error;
        #endregion

        public const string TempAttrKey = "TEMP";

        PublicStringIndexedDictionaryType<Bit> m_TempBits = new PublicStringIndexedDictionaryType<Bit>();
        PublicStringIndexedDictionaryType<Bit> m_DataBits = new PublicStringIndexedDictionaryType<Bit>();

        public JEITABarChart()
        {
            this.AxisX.ValueFormat = "0";
            this.AxisX.ValueUnit = "°C";
            this.AxisY.ValueFormat = "0";
            this.AxisY.ValueUnit = "%";

            // Default preview points in °C. Bound temperature bits must use exactly these keys T1
            // to T4.
            this.AxisX.Data.SetValue("T1", new XData { Value = 0 });
            this.AxisX.Data.SetValue("T2", new XData { Value = 10 });
            this.AxisX.Data.SetValue("T3", new XData { Value = 45 });
            this.AxisX.Data.SetValue("T4", new XData { Value = 55 });

            // Each bar spans two adjacent temperature points and shows a percentage. Bound data
            // bits must use these range keys.
            this.AxisY.Data.SetValue("T1~T2", new YData(CoolColor) { Value = 50 });
            this.AxisY.Data.SetValue("T2~T3", new YData(RoomColor) { Value = 100 });
            this.AxisY.Data.SetValue("T3~T4", new YData(HotColor) { Value = 50 });
        }

        /// <summary>
        /// Detaching before Clear stops the old bits from calling back into this chart. The refresh
        /// runs before the listener is attached, so the axis is filled once before any change
        /// callback.
        /// </summary>
        public void BindTemperatureBits(IEnumerable<KeyValuePair<string, Bit>> tempBits)
        {
            m_TempBits.Values.RemoveValueChangedListener(onTempBitValueChanged);
            m_TempBits.Clear();
            m_TempBits.SetValues(tempBits);
            this.handleBindedBitValueChanged(m_TempBits, this.AxisX);
            m_TempBits.Values.AddValueChangedListener(onTempBitValueChanged);
        }

        /// <summary>
        /// Follows the same detach, copy, refresh and attach order as BindTemperatureBits, but
        /// feeds the Y axis.
        /// </summary>
        public void BindDataBits(IEnumerable<KeyValuePair<string, Bit>> dataBits)
        {
            m_DataBits.Values.RemoveValueChangedListener(onDataBitValueChanged);
            m_DataBits.Clear();
            m_DataBits.SetValues(dataBits);
            this.handleBindedBitValueChanged(m_DataBits, this.AxisY);
            m_DataBits.Values.AddValueChangedListener(onDataBitValueChanged);
        }

        /// <summary>
        /// Disposing detaches both listener sets so bits that outlive the chart stop calling into
        /// it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                m_TempBits.Values.RemoveValueChangedListener(onTempBitValueChanged);
                m_TempBits.Clear();
                m_DataBits.Values.RemoveValueChangedListener(onDataBitValueChanged);
                m_DataBits.Clear();
            }
        }

        /// <summary>
        /// Takes the axis unit from the first bit's formula unit. First throws on an empty set.
        /// Each axis key is then looked up in the bits. A missing key throws KeyNotFoundException,
        /// so the bound set must cover every key on the axis. Extra bits are ignored.
        /// </summary>
        void handleBindedBitValueChanged<TAxisData>(IEnumerable<KeyValuePair<string, Bit>> bits, Axis<TAxisData> axis) where TAxisData : AxisData
        {
            axis.ValueUnit = bits.First().Value.ValueFormulaUnit();

            foreach (var key in axis.Data.Keys)
            {
                var bit = bits.ValueOf(key);
                if (bit == null)
                    throw Exceptions.New<KeyNotFoundException>("\"{0}\" bit is not found.", key);
                // Plots the bit's converted human value, not its raw bit value.
                axis.Data[key].Value = bit.DecodedBitValueToHumanValue().Value;
            }

            this.Invalidate();
        }

        /// <summary>
        /// The handler does not touch the axes itself. It routes the refresh through
        /// BestInvokeAsync.
        /// </summary>
        void onTempBitValueChanged(object sender, EventArgs e)
            => this.BestInvokeAsync(handleBindedBitValueChanged, m_TempBits, this.AxisX);

        void onDataBitValueChanged(object sender, EventArgs e)
            => this.BestInvokeAsync(handleBindedBitValueChanged, m_DataBits, this.AxisY);
    }
}
