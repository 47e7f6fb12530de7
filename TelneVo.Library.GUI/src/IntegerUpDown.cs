/*
 * Integer-only variant of MaximNumericUpDown: Value, Maximum, Minimum and Increment are redeclared
 * as int and forward to the base members, while floating-point, decimal-place and
 * multiple-enforcement properties are hidden from the designer and marked obsolete as errors, so
 * referencing them through this type fails to compile. ValueType is virtual and here yields the
 * enum's default value.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using MaximStyle.Common.Helpers;

namespace TelneVo.Library.GUI
{
    /// <summary>
    /// Interactive numeric/integer integer up-down control
    /// </summary>
    public class IntegerUpDown : MaximStyle.MaximNumericUpDown
    {
        #region Properties

        /// <summary>
        /// Value type: Double or Integer
        /// </summary>
        public virtual eValueType ValueType
        {
            // Read-only; a derived class can override it to report another type.
            get
            {
                // Return the default value type
                return default(eValueType);
            }
        }

        // Current value
        public new int Value
        {
            // The new members hide the base ones only for callers holding an IntegerUpDown
            // reference; code typed as the base control still reaches the base Value, Maximum,
            // Minimum and Increment.
            get
            {
                return base.Value;
            }

            set
            {
                // Each setter writes straight through to the base, so range handling is whatever
                // the base property does.
                base.Value = value;
            }
        }

        // Maximum allowed value
        public new int Maximum
        {
            get
            {
                return base.Maximum;
            }
            set
            {
                base.Maximum = value;
            }
        }

        // Minimum allowed value
        public new int Minimum
        {
            get
            {
                return base.Minimum;
            }
            set
            {
                base.Minimum = value;
            }
        }

        // Increase amount per step UP/DOWN
        public new int Increment
        {
            get
            {
                return base.Increment;
            }
            set
            {
                base.Increment = value;
            }
        }

        // Don't use
        [Browsable(false), Obsolete("Don't use this", true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double ValueFloat { get; set; }

        // Don't use
        [Browsable(false), Obsolete("Don't use this", true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double MaximumFloat { get; set; }

        // Don't use
        [Browsable(false), Obsolete("Don't use this", true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double MinimumFloat { get; set; }

        // Don't use
        [Browsable(false), Obsolete("Don't use this", true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double IncrementFloat { get; set; }

        // Don't use
        [Browsable(false), Obsolete("Don't use this", true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int DecimalPlaces { get; set; }

        // Don't use
        [Browsable(false), Obsolete("Don't use this", true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnforceMultiple { get; set; }

        #endregion
    }
}
