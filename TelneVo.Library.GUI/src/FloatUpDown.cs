/*
 * Numeric up-down control limited to floating-point values, built on MaximNumericUpDown. It always
 * reports the Float value type and hides the integer Value, Maximum, Minimum and Increment members
 * behind error-level Obsolete stubs, so any use of them through a FloatUpDown reference fails to
 * compile. The double-valued members are declared again and pass straight through to the base.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using TelneVo.Resources;

using MaximStyle;
using MaximStyle.Common.Helpers;

namespace TelneVo.Library.GUI
{
    public class FloatUpDown : MaximNumericUpDown
    {
        /// <summary>
        /// Getter only, so this control cannot be switched to another value type.
        /// </summary>
        public override eValueType ValueType { get { return eValueType.Float; } }

        #region These properties are no longer used.

        /// <summary>
        /// These auto-properties keep their own values and are not connected to the base; code
        /// holding a MaximNumericUpDown reference still reaches the base integer members.
        /// </summary>
        [Browsable(false)]
        [Obsolete("Don't use this", true)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        new public int Value { get; set; }

        [Browsable(false)]
        [Obsolete("Don't use this", true)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        new public int Maximum { get; set; }

        [Browsable(false)]
        [Obsolete("Don't use this", true)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        new public int Minimum { get; set; }

        [Browsable(false)]
        [Obsolete("Don't use this", true)]
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        new public int Increment { get; set; }

        #endregion
        
        /// <summary>
        /// The members from here down only forward to the base, so range, rounding and multiple
        /// checks are whatever the base applies.
        /// </summary>
        new public double ValueFloat
        {
            get { return base.ValueFloat; }
            set { base.ValueFloat = value; }
        }

        new public double MaximumFloat
        {
            get { return base.MaximumFloat; }
            set { base.MaximumFloat = value; }
        }

        new public double MinimumFloat
        {
            get { return base.MinimumFloat; }
            set { base.MinimumFloat = value; }
        }

        new public double IncrementFloat
        {
            get { return base.IncrementFloat; }
            set { base.IncrementFloat = value; }
        }

        new public int DecimalPlaces
        {
            get { return base.DecimalPlaces; }
            set { base.DecimalPlaces = value; }
        }

        new public bool EnforceMultiple
        {
            get { return base.EnforceMultiple; }
            set { base.EnforceMultiple = value; }
        }
    }
}
