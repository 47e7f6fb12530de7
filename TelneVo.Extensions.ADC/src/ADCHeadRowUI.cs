/*
 * Header row that adds Read All and Clear All buttons as head columns and passes their clicks on.
 * A Read All click first checks AppData.IsCmodConnected, and if that is false it shows an error
 * and stops. An accepted click calls its virtual hook, then raises its event. The monitoring
 * checkbox tooltip is reworded when the checkbox state changes.
 */
using System;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;

namespace TelneVo.Extensions.ADC
{
	public partial class ADCHeadRowUI : ADCRowUI
	{
		private ToolTip m_ToolTip = new ToolTip();

		public event EventHandler ReadAllButtonClick;
		public event EventHandler ClearAllButtonClick;

		public ADCHeadRowUI()
		{
			InitializeComponent();

			AddHeadColumn(new ColumnStyle(SizeType.Percent, 100), m_ButtonRead);
			m_ToolTip.SetToolTip(m_ButtonRead, "Click to single-read all available channels.");
			AddHeadColumn(new ColumnStyle(SizeType.Percent, 100), m_ButtonClear);
			m_ToolTip.SetToolTip(m_ButtonClear, "Click to clear all fields.");
		}

		/// <summary>
		/// Unchecked offers to add all rows and any other state offers to remove them, matching the
		/// toggle in ADCDataTableUI.HeadRow_MonitoringClick.
		/// </summary>
		protected override void HandleMonitoringCheckBoxCheckedChanged()
		{
			Boolean uncheckedState = MonitoringCheckBoxState == CheckState.Unchecked;
			MonitoringCheckBoxToolTip = MyString.Format("Click to {0} \"Read All\" group.", uncheckedState ? "add all to" : "remove all from");
		}

		protected virtual void OnReadAllButtonClick()
		{
		}

		protected virtual void OnClearAllButtonClick()
		{
		}
		
		private void ButtonRead_Click(Object sender, EventArgs e)
		{
			if (!AppData.IsCmodConnected)
			{
				ErrMsgBox.NotConnException.Show(FindForm(), "ADC Single-Read");
				return;
			}

			OnReadAllButtonClick();
			GUIThreading.RaiseEvent(ReadAllButtonClick, this);
		}

		private void ButtonClear_Click(Object sender, EventArgs e)
		{
			OnClearAllButtonClick();
			GUIThreading.RaiseEvent(ClearAllButtonClick, this);
		}
	}
}
