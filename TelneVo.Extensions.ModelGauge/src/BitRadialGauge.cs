// A radial gauge whose hands show bits: the first bit bound drives the primary hand, the second
// the secondary hand. SyncUpBindedBits moves the hands to the bits' present values.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ModelGauge
{
    [ToolboxItem(false)]
    internal class BitRadialGauge : RadialGauge
    {
        #region Fields

        private Bit m_PrimaryBit;
        private Bit m_SecondaryBit;

        #endregion

        #region Public Methods

        /// <summary>
        /// Binds <paramref name="bit"/> to the first free hand, named <paramref name="handName"/>.
        /// With <paramref name="fitScale"/> the scale is set to the range of the bit's values.
        /// </summary>
        public void BindGaugingBit(string handName, Bit bit, bool fitScale)
        {
            string unit = bit.ValueFormulaAvailable() ? bit.ValueFormulaUnit() : "";
            if (m_PrimaryBit == null)
            {
                m_PrimaryBit = bit;
                PrimaryHand.Name = handName;
                PrimaryHandUnit = unit;
            }
            else if (m_SecondaryBit == null)
            {
                m_SecondaryBit = bit;
                SecondaryHand.Name = handName;
                SecondaryHandUnit = unit;
            }
            else
            {
                throw Exceptions.New<InvalidOperationException>("Gauge \"{0}\" has no free hand for {1}.", Title, bit.FullID);
            }

            if (fitScale)
            {
                double[] limits = bit.FindHumanValueLimits() ?? new double[] { bit.MinBitValueDescriptable(), bit.MaxBitValueDescriptable() };
                MinimumValue = limits[0];
                MaximumValue = limits[1];
                ResetTicks();
            }

            SyncUpBindedBits();
        }

        /// <summary>
        /// Each bound hand shows its bit's value while the bit holds a value read from the device,
        /// and is hidden otherwise.
        /// </summary>
        public void SyncUpBindedBits()
        {
            PrimaryHandVisible = syncUpHand(m_PrimaryBit, PrimaryHand, PrimaryValueLabel);
            SecondaryHandVisible = syncUpHand(m_SecondaryBit, SecondaryHand, SecondaryValueLabel);
            Invalidate();
        }

        #endregion

        #region Private Methods

        private bool syncUpHand(Bit bit, HandLayer hand, ValueLabelLayer valueLabel)
        {
            if (bit == null || !bit.Online)
                return false;

            double value = bit.DecodedBitValueToHumanValue() ?? bit.IntValue;
            hand.SetAngle(this, value);
            valueLabel.Value = value;
            return true;
        }

        #endregion
    }
}
