// The ADC panel: a table of converter channels laid out from the panel's ext UI data, with Read
// All, Clear All, a single-read button per row and a periodic conversion of the "Read All" group
// (the rows whose monitoring box is checked). The data's GLOBAL items hold what every channel
// shares, each CHANNEL or CHANNEL_n section one channel (see ExtADCRow). Product panels derive
// from it and add their own controls above or below the table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Data;
using TelneVo.Devices;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ADC
{
	public partial class ADC : ExtClientExtUIDataBased
	{
		protected ADCDataUI DataUI
		{
			get { return m_ADCDataUI; }
		}

		protected PublicStringIndexedDictionaryType<object> GlobalData { get; private set; }

		protected List<PublicStringIndexedDictionaryType<object>> ChannelData { get; private set; }

		protected IEnumerable<ADCDataRowUI> DataRowUIPerRow
		{
			get { return DataUI.DataTableUI.DataRowUIPerRow; }
		}

		protected int MinConvPeriodTime
		{
			get { return DataUI.ConvCtrlUI.MinPeriodTime; }
			set { DataUI.ConvCtrlUI.MinPeriodTime = value; }
		}

		protected int MaxConvPeriodTime
		{
			get { return DataUI.ConvCtrlUI.MaxPeriodTime; }
			set { DataUI.ConvCtrlUI.MaxPeriodTime = value; }
		}

		protected int ConvPeriodTime
		{
			get { return DataUI.ConvCtrlUI.PeriodTime; }
			set { DataUI.ConvCtrlUI.PeriodTime = value; }
		}

		/// <summary>
		/// One weight per entry of DataTableColumnNames.
		/// </summary>
		protected virtual IEnumerable<int> DataTableColumnWidthWeightList
		{
			get { return new int[] { 2, 1, 2, 1, 2, 1 }; }
		}

		protected virtual IEnumerable<string> DataTableColumnNames
		{
			get { return new string[] { "Code", "", "VIN", "", "Interpreted Value", "" }; }
		}

		public ADC()
		{
			InitializeComponent();
			DataUI.DataTableUI.HeadRowReadButtonClick += DataTableUI_HeadRowReadButtonClick;
			DataUI.DataTableUI.HeadRowClearButtonClick += DataTableUI_HeadRowClearButtonClick;
			DataUI.ConvCtrlUI.IsPeriodicChanged += ConvCtrlUI_IsPeriodicChanged;
			DataUI.ConvCtrlUI.PeriodTimeChanged += ConvCtrlUI_PeriodTimeChanged;

			GlobalData = new PublicStringIndexedDictionaryType<object>();
			ChannelData = new List<PublicStringIndexedDictionaryType<object>>();
		}

		public override void Initialize()
		{
			base.Initialize();

			buildGlobalData();
			buildChannelData();

			SuspendLayout();
			InitializeChannelDataPanel();
			// AutoSizeColumns needs at least one row.
			if (DataRowUIPerRow.Any())
			{
				DataUI.DataTableUI.AutoSizeColumns();
			}
			ResumeLayout(false);
			PerformLayout();
		}

		public override void Deinitialize()
		{
			base.Deinitialize();

			m_Timer.Stop();
		}

		protected void AddADCRowUI(ADCDataRowUI rowUI)
		{
			DataUI.DataTableUI.AddDataRow(rowUI);
		}

		protected void AddTopExtraUI(Control control)
		{
			addExtraUI(m_TableLayoutPanelTop, control);
		}

		protected void AddBottomExtraUI(Control control)
		{
			addExtraUI(m_TableLayoutPanelBottom, control);
		}

		/// <summary>
		/// Sets the table's columns and adds one row per channel, each in the "Read All" group.
		/// </summary>
		protected virtual void InitializeChannelDataPanel()
		{
			DataUI.DataTableUI.SetColumnHeaders(DataTableColumnWidthWeightList, DataTableColumnNames);
			foreach (var channelDataRecord in ChannelData)
			{
				var rowUI = new ExtADCRow(DataUI.DataTableUI.HeadRowUI, (GlobalData as IDictionary<string, object>).Concat(channelDataRecord));
				rowUI.MonitoringChanged += DataRowUI_MonitoringChanged;
				rowUI.UploadDataToUI();
				AddADCRowUI(rowUI);
			}

			using (DataUI.DataTableUI.GetDataRowEventSuspensionOneTimeFlag())
			{
				foreach (var rowUI in DataRowUIPerRow)
				{
					rowUI.Monitoring = true;
				}
				DataUI.DataTableUI.UpdateHeadRowMonitoringCheckBoxState();
			}
		}

		/// <summary>
		/// Runs before the rows of the "Read All" group convert: sets up each converter once.
		/// </summary>
		protected virtual void HandleGroupConvStarted()
		{
			DataRowUIPerRow.OfType<ExtADCRow>().DistinctByDriver().ForEach(_extADCRow => _extADCRow.SetupDev());
		}

		/// <summary>
		/// Runs after the rows of the "Read All" group have converted, also when one failed.
		/// </summary>
		protected virtual void HandleGroupConvCompleted()
		{
		}

		protected override void HandleCmodCommDisconnected()
		{
			base.HandleCmodCommDisconnected();

			// Conversions need the board.
			DataUI.ConvCtrlUI.IsPeriodic = false;
		}

		/// <summary>
		/// Converts the rows of the "Read All" group and shows their data.
		/// </summary>
		private void convertGroup()
		{
			HandleGroupConvStarted();
			try
			{
				DataUI.DataTableUI.RefreshDataRow(_dataRowUI => _dataRowUI.Monitoring);
			}
			finally
			{
				HandleGroupConvCompleted();
			}
		}

		private void addExtraUI(System.Windows.Forms.TableLayoutPanel parent, Control control)
		{
			SuspendLayout();
			parent.SuspendLayout();

			parent.RowCount++;
			parent.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			control.Margin = Padding.Empty;
			control.Dock = DockStyle.Fill;
			parent.Controls.Add(control, 0, parent.RowCount - 1);

			parent.ResumeLayout(false);
			parent.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		private void buildGlobalData()
		{
			GlobalData.Clear();

			GlobalData.SetValue("DEFAULT_SLAVE", ExtUIData.DefaultSlave, true);
			GlobalData.SetValues(ExtUIData["GLOBAL"].Named().NameValueDictionary<ExtUIData, ExtUIDataItem>(), true);
		}

		private void buildChannelData()
		{
			ChannelData.Clear();

			foreach (IEnumerable<ExtUIDataItem> uiDataItems in ExtUIData.Filter("^CHANNEL(_\\d+)?$"))
			{
				PublicStringIndexedDictionaryType<object> channelData = new PublicStringIndexedDictionaryType<object>();
				channelData.SetValues(uiDataItems.Named().NameValueDictionary<ExtUIData, ExtUIDataItem>(), true);
				ChannelData.Add(channelData);
			}
		}

		private void DataRowUI_MonitoringChanged(object sender, EventArgs e)
		{
			DataUI.DataTableUI.UpdateHeadRowMonitoringCheckBoxState();
		}

		private void DataTableUI_HeadRowReadButtonClick(object sender, EventArgs e)
		{
			try
			{
				using (GetServerBusyOneTimeFlag())
				{
					convertGroup();
				}
			}
			catch (Exception ex)
			{
				ErrMsgBox.Show(FindForm(), ex, "ADC Single-Read");
			}
		}

		private void DataTableUI_HeadRowClearButtonClick(object sender, EventArgs e)
		{
			DataUI.DataTableUI.ClearDataRow();
		}

		private void ConvCtrlUI_IsPeriodicChanged(object sender, EventArgs e)
		{
			if (!DataUI.ConvCtrlUI.IsPeriodic)
			{
				m_Timer.Stop();
				return;
			}

			if (!IsCmodConnected)
			{
				DataUI.ConvCtrlUI.IsPeriodic = false;
				ErrMsgBox.NotConnException.Show(FindForm(), "ADC Periodic-Read");
				return;
			}

			m_Timer.Interval = ConvPeriodTime;
			m_Timer.Start();
		}

		private void ConvCtrlUI_PeriodTimeChanged(object sender, EventArgs e)
		{
			m_Timer.Interval = ConvPeriodTime;
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			try
			{
				convertGroup();
			}
			catch (Exception ex)
			{
				// A failed conversion ends the periodic reading.
				DataUI.ConvCtrlUI.IsPeriodic = false;
				ErrMsgBox.Show(FindForm(), ex, "ADC Periodic-Read");
			}
		}
	}
}
