/*
 * Lays out a header row above a scrollable single-column stack of data rows and keeps the two in
 * step. Callers add rows with AddDataRow, set names and width weights with SetColumnHeaders, then
 * AutoSizeColumns applies those weights and one shared head-column width to every ADCDataRowUI.
 * The head checkbox and the rows' Monitoring flags are kept consistent in both directions. Read
 * All and Clear All clicks from the head row are re-raised as this control's own events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;

namespace TelneVo.Extensions.ADC
{
	public partial class ADCDataTableUI : UserControl
	{
		/// <summary>
		/// Raised after the head row raises ReadAllButtonClick, with this table as sender.
		/// </summary>
		public event EventHandler HeadRowReadButtonClick;
		public event EventHandler HeadRowClearButtonClick;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int DataRowCount { get; set; }

		[Browsable(false)]
		public IEnumerable<Control> ControlPerRow
		{
			// Re-evaluated on each enumeration, so it follows the current DataRowCount; a slot
			// added with no control yields null, which DataRowUIPerRow drops through OfType.
			get
			{
				Int32 i;
				for(i = 0; i < DataRowCount; i++)
					yield return m_TableLayoutPanelDataRows.GetControlFromPosition(0, i);
			}
		}

		[Browsable(false)]
		public IEnumerable<ADCDataRowUI> DataRowUIPerRow
		{
			get { return ControlPerRow.OfType<ADCDataRowUI>(); }
		}

		[Browsable(false)]
		public ADCHeadRowUI HeadRowUI
		{
			get { return m_HeadRow; }
		}

		[Browsable(false)]
		public IEnumerable<Int32> ColumnWidthWeightList { get; private set; }

		[Browsable(false)]
		public IEnumerable<String> ColumnNames { get; private set; }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Boolean Busy
		{
			get
			{
				return HeadRowUI.Busy;
			}
			set
			{
				HeadRowUI.Busy = value;
				DataRowUIPerRow.SetBusy(value);
			}
		}

		public ADCDataTableUI()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Combines every data row's EventTap into one disposable flag; HeadRow_MonitoringClick
		/// holds it in a using block while it changes many rows.
		/// </summary>
		public DisposableFlag GetDataRowEventSuspensionOneTimeFlag()
		{
			return (from _dataRowUI in DataRowUIPerRow select _dataRowUI.EventTap).GetOneTimeFlag();
		}

		public void SuspendDataRowEvent()
		{
			(from _dataRowUI in DataRowUIPerRow select _dataRowUI.EventTap).Suspend();
		}

		public void ResumeDataRowEvent()
		{
			(from _dataRowUI in DataRowUIPerRow select _dataRowUI.EventTap).Resume();
		}

		/// <summary>
		/// Takes the next row index and optionally fills that cell with control. Example: with
		/// DataRowCount 1 and RowCount 1, i is 1, DataRowCount becomes 2, and one AutoSize row
		/// style brings RowCount to 2. Layouts are suspended outer to inner and resumed inner to
		/// outer, so the nested panels lay out once at the end.
		/// </summary>
		public void AddDataRow(Control control = null)
		{
			SuspendLayout();
			m_TableLayoutPanel.SuspendLayout();
			m_Panel.SuspendLayout();
			m_TableLayoutPanelDataRows.SuspendLayout();

			Int32 i = DataRowCount++;

			while (m_TableLayoutPanelDataRows.RowCount < DataRowCount)
			{
				m_TableLayoutPanelDataRows.RowCount++;
				m_TableLayoutPanelDataRows.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			}

			if (control != null)
			{
				control.SuspendLayout();
				control.Margin = Padding.Empty;
				control.AutoSize = true;
				control.Dock = DockStyle.Fill;
				m_TableLayoutPanelDataRows.Controls.Add(control, 0, i);
				control.ResumeLayout(false);
				control.PerformLayout();
			}

			m_TableLayoutPanelDataRows.ResumeLayout(false);
			m_TableLayoutPanelDataRows.PerformLayout();
			m_Panel.ResumeLayout(false);
			m_Panel.PerformLayout();
			m_TableLayoutPanel.ResumeLayout(false);
			m_TableLayoutPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Stores both lists for AutoSizeColumns, then adds one head column per name; a name
		/// failing IsMeaningful adds a null column so positions still line up with the weights.
		/// </summary>
		public void SetColumnHeaders(IEnumerable<Int32> columnWidthWeightList, IEnumerable<String> columnNames)
		{
			ColumnWidthWeightList = columnWidthWeightList;
			ColumnNames = columnNames;

			SuspendLayout();
			m_TableLayoutPanel.SuspendLayout();
			m_Panel.SuspendLayout();
			m_TableLayoutPanelDataRows.SuspendLayout();
			HeadRowUI.SuspendLayout();

			foreach (String columnName in ColumnNames)
			{
				Label label = null;
				if (columnName.IsMeaningful())
				{
					label = new Label();
					label.Text = columnName;
					label.TextAlign = ContentAlignment.MiddleCenter;
					label.Margin = Padding.Empty;
					label.AutoSize = true;
					label.Dock = DockStyle.Fill;
					label.SetMaximDefaultFont(1f);
				}
				HeadRowUI.AddBodyColumn(label);
			}
			HeadRowUI.ResizeBodyColumns(ColumnWidthWeightList);

			HeadRowUI.ResumeLayout(false);
			HeadRowUI.PerformLayout();
			m_TableLayoutPanelDataRows.ResumeLayout(false);
			m_TableLayoutPanelDataRows.PerformLayout();
			m_Panel.ResumeLayout(false);
			m_Panel.PerformLayout();
			m_TableLayoutPanel.ResumeLayout(false);
			m_TableLayoutPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Needs at least one data row, since Max over an empty sequence throws, and
		/// ColumnWidthWeightList from SetColumnHeaders.
		/// </summary>
		public void AutoSizeColumns()
		{
			Single headColumnPreferredWidth = DataRowUIPerRow.Max(_adcRowUI => _adcRowUI.HeadColumnPreferredWidth);

			SuspendLayout();
			m_TableLayoutPanel.SuspendLayout();
			m_Panel.SuspendLayout();
			m_TableLayoutPanelDataRows.SuspendLayout();
			HeadRowUI.SuspendLayout();

			HeadRowUI.HeadColumnWidth = headColumnPreferredWidth;
			foreach (ADCDataRowUI dataRowUI in DataRowUIPerRow)
			{
				dataRowUI.ResizeBodyColumns(ColumnWidthWeightList);
				dataRowUI.HeadColumnWidth = headColumnPreferredWidth;
			}

			HeadRowUI.ResumeLayout(false);
			HeadRowUI.PerformLayout();
			m_TableLayoutPanelDataRows.ResumeLayout(false);
			m_TableLayoutPanelDataRows.PerformLayout();
			m_Panel.ResumeLayout(false);
			m_Panel.PerformLayout();
			m_TableLayoutPanel.ResumeLayout(false);
			m_TableLayoutPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// No monitorable rows disables the head checkbox, none monitoring unchecks it, all
		/// monitoring checks it, otherwise it is Indeterminate. Example: 4 monitorable rows with 2
		/// monitoring gives Indeterminate.
		/// </summary>
		public void UpdateHeadRowMonitoringCheckBoxState()
		{
			Int32 totalCount = DataRowUIPerRow.Count(_dataRowUI => _dataRowUI.CanMonitor);
			Int32 checkedCount = DataRowUIPerRow.Count(_dataRowUI => _dataRowUI.Monitoring);

			using (HeadRowUI.EventTap.GetOneTimeFlag())
			{
				if (totalCount <= 0)
				{
					HeadRowUI.CanMonitor = false;
					HeadRowUI.MonitoringCheckBoxState = CheckState.Unchecked;
				}
				else if (checkedCount <= 0)
				{
					HeadRowUI.CanMonitor = true;
					HeadRowUI.MonitoringCheckBoxState = CheckState.Unchecked;
				}
				else if (checkedCount >= totalCount)
				{
					HeadRowUI.CanMonitor = true;
					HeadRowUI.MonitoringCheckBoxState = CheckState.Checked;
				}
				else
				{
					HeadRowUI.CanMonitor = true;
					HeadRowUI.MonitoringCheckBoxState = CheckState.Indeterminate;
				}
			}
		}

		public void RefreshDataRow(Func<ADCDataRowUI, Boolean> predicate)
		{
			refreshDataRow(DataRowUIPerRow.Where(predicate));
		}

		public void ClearDataRow()
		{
			foreach (ADCDataRowUI dataRowUI in DataRowUIPerRow) dataRowUI.Clear();
		}

		private void refreshDataRow(IEnumerable<ADCDataRowUI> dataRows)
		{
			foreach (ADCDataRowUI dataRowUI in dataRows)
			{
				// Convert runs before UploadDataToUI for each row.
				dataRowUI.Convert();
				dataRowUI.UploadDataToUI();
			}
		}

		private void HeadRow_MonitoringClick(object sender, EventArgs e)
		{
			// The head checkbox has AutoCheck off, so this is still the pre-click state: Unchecked
			// turns monitoring on for every monitorable row, Checked or Indeterminate turns it
			// off. Example: Indeterminate clears all rows, and the recount then makes the head
			// Unchecked.
			Boolean uncheckedState = HeadRowUI.MonitoringCheckBoxState == CheckState.Unchecked;
			using (HeadRowUI.EventTap.GetOneTimeFlag())
			{
				using (GetDataRowEventSuspensionOneTimeFlag())
				{
					foreach (ADCDataRowUI dataRowUI in DataRowUIPerRow.Where(_dataRowUI => _dataRowUI.CanMonitor))
						dataRowUI.Monitoring = uncheckedState;
				}
				UpdateHeadRowMonitoringCheckBoxState();
			}
		}

		private void HeadRow_ReadAllButtonClick(object sender, EventArgs e)
		{
			GUIThreading.RaiseEvent(HeadRowReadButtonClick, this);
		}

		private void HeadRow_ClearAllButtonClick(object sender, EventArgs e)
		{
			GUIThreading.RaiseEvent(HeadRowClearButtonClick, this);
		}

	}
}
