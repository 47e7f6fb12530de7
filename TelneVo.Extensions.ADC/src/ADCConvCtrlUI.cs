// The conversion control beside the ADC channel table: whether the "Read All" group is converted
// periodically, and the period in milliseconds within its allowed range.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ADC
{
	public partial class ADCConvCtrlUI : UserControl
	{
		public event EventHandler IsPeriodicChanged;
		public event EventHandler PeriodTimeChanged;

		[DefaultValue(false)]
		public bool IsPeriodic
		{
			get { return m_CheckBoxPeriodic.Checked; }
			set { m_CheckBoxPeriodic.Checked = value; }
		}

		/// <summary>
		/// Milliseconds between two conversions of the group.
		/// </summary>
		public int PeriodTime
		{
			get { return m_IntegerUpDownPeriod.Value; }
			set { m_IntegerUpDownPeriod.Value = value; }
		}

		public int MinPeriodTime
		{
			get { return m_IntegerUpDownPeriod.Minimum; }
			set { m_IntegerUpDownPeriod.Minimum = value; }
		}

		public int MaxPeriodTime
		{
			get { return m_IntegerUpDownPeriod.Maximum; }
			set { m_IntegerUpDownPeriod.Maximum = value; }
		}

		public ADCConvCtrlUI()
		{
			InitializeComponent();
		}

		private void CheckBoxPeriodic_CheckedChanged(object sender, EventArgs e)
		{
			IsPeriodicChanged.RaiseEvent(this);
		}

		private void IntegerUpDownPeriod_ValueChanged(object sender, EventArgs e)
		{
			PeriodTimeChanged.RaiseEvent(this);
		}
	}
}
