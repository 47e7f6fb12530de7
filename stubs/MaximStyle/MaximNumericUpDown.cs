// Stand-in for the style-control library's spinner (namespace MaximStyle; callers once also wrote
// AlraVio.MaximNumericUpDown and WelrevexStyle.WelrevexNumericUpDown): a WinForms NumericUpDown
// with an int member set (Value, Minimum, Maximum, Increment) and a double set (ValueFloat, ...).
// ValueType picks the set that drives the spinner; the other set is only kept, so a designer can
// write both sets without one clamping the other.
using System;
using System.Windows.Forms;

namespace MaximStyle
{
    public class MaximNumericUpDown : NumericUpDown
    {
        public enum eValueType
        {
            Integer,
            Float,
        }

        private int m_Value, m_Minimum, m_Maximum = 100, m_Increment = 1;
        private double m_ValueFloat, m_MinimumFloat, m_MaximumFloat = 100, m_IncrementFloat = 1;
        private int m_DecimalPlaces;
        private bool m_EnforceMultiple;

        /// <summary>
        /// Integer: the int members drive the spinner; Float: the double members and DecimalPlaces do.
        /// </summary>
        public virtual eValueType ValueType { get { return eValueType.Integer; } }

        private bool IsFloat { get { return ValueType == eValueType.Float; } }

        public new int Value
        {
            get { return IsFloat ? m_Value : (int)base.Value; }
            set { if (IsFloat) m_Value = value; else base.Value = Math.Min(Math.Max(value, base.Minimum), base.Maximum); }
        }

        public new int Minimum
        {
            get { return IsFloat ? m_Minimum : (int)base.Minimum; }
            set { if (IsFloat) m_Minimum = value; else base.Minimum = value; }
        }

        public new int Maximum
        {
            get { return IsFloat ? m_Maximum : (int)base.Maximum; }
            set { if (IsFloat) m_Maximum = value; else base.Maximum = value; }
        }

        public new int Increment
        {
            get { return IsFloat ? m_Increment : (int)base.Increment; }
            set { if (IsFloat) m_Increment = value; else base.Increment = value; }
        }

        public double ValueFloat
        {
            get { return IsFloat ? (double)base.Value : m_ValueFloat; }
            set { if (IsFloat) base.Value = (decimal)value; else m_ValueFloat = value; }
        }

        public double MinimumFloat
        {
            get { return IsFloat ? (double)base.Minimum : m_MinimumFloat; }
            set { if (IsFloat) base.Minimum = (decimal)value; else m_MinimumFloat = value; }
        }

        public double MaximumFloat
        {
            get { return IsFloat ? (double)base.Maximum : m_MaximumFloat; }
            set { if (IsFloat) base.Maximum = (decimal)value; else m_MaximumFloat = value; }
        }

        public double IncrementFloat
        {
            get { return IsFloat ? (double)base.Increment : m_IncrementFloat; }
            set { if (IsFloat) base.Increment = (decimal)value; else m_IncrementFloat = value; }
        }

        /// <summary>
        /// Shown decimals; used only when ValueType is Float (an Integer spinner shows none).
        /// </summary>
        public new int DecimalPlaces
        {
            get { return m_DecimalPlaces; }
            set
            {
                m_DecimalPlaces = value;
                base.DecimalPlaces = IsFloat ? value : 0;
            }
        }

        /// <summary>
        /// When set, each new value is rounded to the nearest multiple of the increment.
        /// </summary>
        public bool EnforceMultiple
        {
            get { return m_EnforceMultiple; }
            set { m_EnforceMultiple = value; }
        }

        /// <summary>
        /// Thousands separators in the shown value.
        /// </summary>
        public bool Thousands
        {
            get { return ThousandsSeparator; }
            set { ThousandsSeparator = value; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (m_EnforceMultiple && base.Increment != 0)
            {
                decimal multiple = Math.Round(base.Value / base.Increment) * base.Increment;
                multiple = Math.Max(base.Minimum, Math.Min(base.Maximum, multiple));
                if (multiple != base.Value)
                {
                    // Setting the rounded value raises the event once more, with the multiple.
                    base.Value = multiple;
                    return;
                }
            }
            base.OnValueChanged(e);
        }
    }
}
