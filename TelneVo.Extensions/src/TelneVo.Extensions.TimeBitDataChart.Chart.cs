/*
 * Builds the chart's UI: one chart area with a date-time X axis and two Y axes, a "Left" FastLine
 * series on the primary axis and a "Right" one on the secondary, the mouse and axis-view handlers
 * (MouseDown shares the MouseMove handler), and the right-click menu items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel;
using TelneVo.Data;
using TelneVo.Library;

namespace TelneVo.Extensions
{
	public partial class TimeBitDataChart
	{
		#region UI Components

		/// <summary>
		/// Owns the context menu strip, which is created with this container, so Dispose releases
		/// the menu through it.
		/// </summary>
		private IContainer components;
		private Chart m_Chart;
		private ContextMenuStrip m_ContextMenuStrip;
		private ToolStripSeparator m_ToolStripSeparator1;
		private ToolStripSeparator m_ToolStripSeparator2;
		private ToolStripMenuItem m_ToolStripMenuItemResetOneZoom;
		private ToolStripMenuItem m_ToolStripMenuItemClear;
		private ToolStripMenuItem m_ToolStripMenuItemResetAllZoom;
		private ToolStripMenuItem m_ToolStripMenuItemFirst;
		private ToolStripMenuItem m_ToolStripMenuItemLast;
		#endregion

		#region Dispose

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(Boolean disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			
			base.Dispose(disposing);
		}
		#endregion

		#region Designer generated code

		#pragma warning disable 169, 219
		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ChartArea _chartArea= new ChartArea();
			Series _series1 = new Series();
			Series _series2 = new Series();
			this.m_Chart = new Chart();
			this.m_ContextMenuStrip = new ContextMenuStrip(this.components);
			this.m_ToolStripMenuItemResetOneZoom = new ToolStripMenuItem();
			this.m_ToolStripMenuItemResetAllZoom = new ToolStripMenuItem();
			this.m_ToolStripSeparator1 = new ToolStripSeparator();
			this.m_ToolStripMenuItemFirst = new ToolStripMenuItem();
			this.m_ToolStripMenuItemLast = new ToolStripMenuItem();
			this.m_ToolStripSeparator2 = new ToolStripSeparator();
			this.m_ToolStripMenuItemClear = new ToolStripMenuItem();
			((ISupportInitialize)(this.m_Chart)).BeginInit();
			this.m_ContextMenuStrip.SuspendLayout();
			this.SuspendLayout();

			#region m_Chart
			this.m_Chart.BackSecondaryColor = Color.White;
			this.m_Chart.BorderlineColor = Color.Black;
			this.m_Chart.BorderSkin.BorderColor = Color.Empty;

			// AxisX
			_chartArea.AxisX.IsStartedFromZero = false;
			_chartArea.AxisX.LabelStyle.Format = "MM-dd HH:mm:ss";
			_chartArea.AxisX.MajorGrid.LineColor = Color.DimGray;
			_chartArea.AxisX.MinorGrid.Enabled = true;
			_chartArea.AxisX.MinorGrid.Interval = Double.NaN;
			_chartArea.AxisX.MinorGrid.IntervalOffset = Double.NaN;
			_chartArea.AxisX.MinorGrid.IntervalOffsetType = DateTimeIntervalType.NotSet;
			_chartArea.AxisX.MinorGrid.IntervalType = DateTimeIntervalType.NotSet;
			_chartArea.AxisX.MinorGrid.LineColor = Color.Silver;
			_chartArea.AxisX.MinorGrid.LineDashStyle = ChartDashStyle.Dash;
			_chartArea.AxisX.ScrollBar.BackColor = Color.LightGray;
			_chartArea.AxisX.ScrollBar.ButtonColor = Color.Gray;
			_chartArea.AxisX.ScrollBar.LineColor = Color.Black;
			_chartArea.AxisX.ScrollBar.Size = 10D;
			_chartArea.AxisX2.IsStartedFromZero = false;

			// AxisY
			_chartArea.AxisY.IsStartedFromZero = false;
			_chartArea.AxisY.LineWidth = 3;
			_chartArea.AxisY.MinorGrid.Enabled = true;
			_chartArea.AxisY.MinorGrid.LineColor = Color.Silver;
			_chartArea.AxisY.MinorGrid.LineDashStyle = ChartDashStyle.Dash;
			_chartArea.AxisY.Title = "AxisY";

			// AxisY2
			_chartArea.AxisY2.IsStartedFromZero = false;
			_chartArea.AxisY2.LineWidth = 3;
			_chartArea.AxisY2.Title = "AxisY2";

			_chartArea.BorderWidth = 0;
			_chartArea.CursorX.IsUserSelectionEnabled = true;
			_chartArea.InnerPlotPosition.Auto = false;
			_chartArea.InnerPlotPosition.Height = 94F;
			_chartArea.InnerPlotPosition.Width = 88F;
			_chartArea.InnerPlotPosition.X = 6F;
			_chartArea.InnerPlotPosition.Y = 1F;
			_chartArea.IsSameFontSizeForAllAxes = true;
			_chartArea.Name = "ChartArea";
			_chartArea.ShadowColor = Color.Empty;
			this.m_Chart.ChartAreas.Add(_chartArea);
			this.m_Chart.Dock = DockStyle.Fill;
			this.m_Chart.Location = new Point(0, 0);
			this.m_Chart.Margin = new Padding(0);
			this.m_Chart.Name = "m_Chart";
			this.m_Chart.Palette = ChartColorPalette.None;

			// Left series
			_series1.BorderWidth = 4;
			_series1.ChartArea = "ChartArea";
			_series1.ChartType = SeriesChartType.FastLine;
			_series1.Name = "Left";
			_series1.XValueType = ChartValueType.DateTime;
			_series1.YValueType = ChartValueType.Double;

			// Right series
			_series2.BorderWidth = 4;
			_series2.ChartArea = "ChartArea";
			_series2.ChartType = SeriesChartType.FastLine;
			_series2.Name = "Right";
			_series2.XValueType = ChartValueType.DateTime;
			_series2.YAxisType = AxisType.Secondary;
			_series2.YValueType = ChartValueType.Double;

			this.m_Chart.Series.Add(_series1);
			this.m_Chart.Series.Add(_series2);
			this.m_Chart.Size = new Size(800, 600);
			this.m_Chart.SuppressExceptions = true;
			this.m_Chart.TabIndex = 0;
			this.m_Chart.TabStop = false;
			this.m_Chart.AxisViewChanged += new EventHandler<ViewEventArgs>(Chart_AxisViewChanged);
			this.m_Chart.MouseClick += new MouseEventHandler(Chart_MouseClick);
			this.m_Chart.MouseDown += new MouseEventHandler(Chart_MouseMove);
			this.m_Chart.MouseMove += new MouseEventHandler(Chart_MouseMove);
			this.m_Chart.MouseUp += new MouseEventHandler(Chart_MouseUp);
			#endregion

			#region contextMenuStrip
			this.m_ContextMenuStrip.BackColor = SystemColors.Control;
			this.m_ContextMenuStrip.Items.AddRange(
				new ToolStripItem[] {
					this.m_ToolStripMenuItemResetOneZoom,
					this.m_ToolStripMenuItemResetAllZoom,
					this.m_ToolStripSeparator1,
					this.m_ToolStripMenuItemFirst,
					this.m_ToolStripMenuItemLast,
					this.m_ToolStripSeparator2,
					this.m_ToolStripMenuItemClear});
			this.m_ContextMenuStrip.Name = "contextMenuStrip";
			this.m_ContextMenuStrip.ShowItemToolTips = false;
			this.m_ContextMenuStrip.Size = new Size(181, 126);
			#endregion

			// m_ToolStripMenuItemResetOneZoom
			this.m_ToolStripMenuItemResetOneZoom.Name = "m_ToolStripMenuItemResetOneZoom";
			this.m_ToolStripMenuItemResetOneZoom.Size = new Size(180, 22);
			this.m_ToolStripMenuItemResetOneZoom.Text = "Reset one zoom";
			this.m_ToolStripMenuItemResetOneZoom.Click += new EventHandler(this.ToolStripMenuItemResetOneZoom_Click);

			// m_ToolStripMenuItemResetAllZoom
			this.m_ToolStripMenuItemResetAllZoom.Name = "m_ToolStripMenuItemResetAllZoom";
			this.m_ToolStripMenuItemResetAllZoom.Size = new Size(180, 22);
			this.m_ToolStripMenuItemResetAllZoom.Text = "Reset all zoom";
			this.m_ToolStripMenuItemResetAllZoom.Click += new EventHandler(this.ToolStripMenuItemResetAllZoom_Click);

			// m_ToolStripSeparator1
			this.m_ToolStripSeparator1.Name = "m_ToolStripSeparator1";
			this.m_ToolStripSeparator1.Size = new Size(177, 6);

			// m_ToolStripMenuItemFirst
			this.m_ToolStripMenuItemFirst.Name = "m_ToolStripMenuItemFirst";
			this.m_ToolStripMenuItemFirst.Size = new Size(180, 22);
			this.m_ToolStripMenuItemFirst.Text = "Scroll to left end";
			this.m_ToolStripMenuItemFirst.Click += new EventHandler(this.ToolStripMenuItemFirst_Click);

			// m_ToolStripMenuItemLast
			this.m_ToolStripMenuItemLast.Name = "m_ToolStripMenuItemLast";
			this.m_ToolStripMenuItemLast.Size = new Size(180, 22);
			this.m_ToolStripMenuItemLast.Text = "Scroll to right end";
			this.m_ToolStripMenuItemLast.Click += new EventHandler(this.ToolStripMenuItemLast_Click);

			// m_ToolStripSeparator2
			this.m_ToolStripSeparator2.Name = "m_ToolStripSeparator2";
			this.m_ToolStripSeparator2.Size = new Size(177, 6);

			// m_ToolStripMenuItemClear
			this.m_ToolStripMenuItemClear.Name = "m_ToolStripMenuItemClear";
			this.m_ToolStripMenuItemClear.Size = new Size(180, 22);
			this.m_ToolStripMenuItemClear.Text = "Clear data and chart";
			this.m_ToolStripMenuItemClear.Click += new EventHandler(this.ToolStripMenuItemClear_Click);
			
			// TimeBitDataChart
			this.Controls.Add(this.m_Chart);
			this.Name = "TimeBitDataChart";
			this.Size = m_Chart.Size;
			((ISupportInitialize)(this.m_Chart)).EndInit();
			this.m_ContextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
