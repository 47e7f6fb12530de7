/*
 * Plots up to two bound Bit values over time, Left against the primary Y axis and Right against
 * the secondary. Callers bind bits with BindSeriesBit, then call SyncUpBindedBits repeatedly; each
 * call samples bits whose register is online through addPoint, which thins by MinutesPerPoint and
 * trims to MaxPointCount, after which updateChartArea stretches the X range and updateAxisX picks
 * label format and grid spacing. The placeholder state set by initializeSeries lasts until the
 * first sync with an online register. Mouse moves show the interpolated Y value near the cursor;
 * right click opens the zoom, scroll and clear menu.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.ComponentModel;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;

namespace TelneVo.Extensions
{
	public partial class TimeBitDataChart :
		TelneVoUserControlBase
	{
		#region Private Constant and custom field

		private const TelneVoFontType TitleFontType = TelneVoFontType.TelneVo;
		private const float TitleFontScale = 1.2f;
		private const FontStyle TitleFontStyle = FontStyle.Bold;

		private const TelneVoFontType LabelFontType = TelneVoFontType.TelneVo;
		private const float LabelFontScale = 0.8f;
		private const FontStyle LabelFontStyle = FontStyle.Regular;

		/// <summary>
		/// Bit bound to each series slot; a slot with no entry is never sampled.
		/// </summary>
		private readonly Dictionary<SeriesName, Bit> m_BindedBits = new Dictionary<SeriesName, Bit>();
		private readonly CursorTipPopUp m_DataValueTip = new CursorTipPopUp();
		/// <summary>
		/// Mouse position of the visible tip, or null when hidden; repeated move events at that
		/// spot leave the tip alone.
		/// </summary>
		private Point? m_DataValueTipPoint;
		/// <summary>
		/// True from initializeSeries until updateSeries first sees an online register; while set,
		/// no tips show and Clear stays disabled.
		/// </summary>
		private Boolean m_OfflineDrawing;
		#endregion

		#region Component type and fields

		/// <summary>
		/// Primary/Left share value 0 and Secondary/Right value 1; the value indexes
		/// m_Chart.Series, which holds Left before Right.
		/// </summary>
		public enum SeriesName
		{
			Primary = 0,		Left = 0,
			Secondary = 1,		Right = 1,
		}

		[Browsable(false)]
		public UInt32 PointsCollected
		{
			get { return (UInt32)this.AllSeries.Sum(_series => _series.Points.Count); }
		}

		[Browsable(false)]
		public Double SecondsCollected
		{
			// Only series with more than 5 points count. X values are OLE Automation dates in
			// days, so a span of 1/1440 gives 60 seconds; no qualifying series or a non-positive
			// span yields 0.
			get
			{
				var _seriesCollection = this.AllSeries
					.Where(_series => _series.Points.Count > 5);
				if (!_seriesCollection.Any())
					return 0;

				var _seriesXMin = _seriesCollection.Min(_series => _series.Points.First().XValue);
				var _seriesXMax = _seriesCollection.Max(_series => _series.Points.Last().XValue);

				if (_seriesXMin >= _seriesXMax)
					return 0;

				return (DateTime.FromOADate(_seriesXMax) - DateTime.FromOADate(_seriesXMin)).TotalSeconds;
			}
		}

		/// <summary>
		/// Minimum gap in minutes between consecutive points of a series; addPoint drops any sample
		/// closer than this to the previous point.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Double MinutesPerPoint
		{
			get;
			set;
		}

		[DefaultValue(typeof(UInt32), "100000")]
		public UInt32 MaxPointCount
		{
			get;
			set;
		}

		[DefaultValue(typeof(UInt32), "60")]
		public UInt32 PointsPerMinute
		{
			// The cast truncates the reciprocal of MinutesPerPoint.
			get { return (UInt32)(1 / this.MinutesPerPoint); }
			set
			{
				// Values of 0 or 1000 and above are ignored and keep the current rate; 60 gives a
				// gap of 1/60 minute, one point per second.
				if (value > 0 && value < 1000)
					this.MinutesPerPoint = 1.0 / value;
			}
		}
		#endregion

		#region Ctor and overriden methods

		public TimeBitDataChart()
		{
			// Must come first: every axis and series accessor below reads m_Chart, and the rate
			// must be set before initializeSeries adds points.
			this.InitializeComponent();
			this.ResetPropertyDefault(() => this.MaxPointCount);
			this.ResetPropertyDefault(() => this.PointsPerMinute);

			#region 自定义设置
			// X 轴特性
			this.CursorX.IntervalType = DateTimeIntervalType.Days;
			this.CursorX.Interval = 0;
			this.CursorX.AutoScroll = true;
			this.AxisX.ScaleView.SmallScrollMinSize = this.CursorX.Interval;
			this.AxisX.LabelStyle.Font = FontManager.InheritFont(LabelFontType, LabelFontScale, LabelFontStyle);

			// Left Axis Y 特性
			this.AxisY1.TitleFont = FontManager.InheritFont(TitleFontType, TitleFontScale, TitleFontStyle);
			this.AxisY1.LabelStyle.Font = FontManager.InheritFont(LabelFontType, LabelFontScale, LabelFontStyle);
			this.AxisY1.LabelStyle.Format = "0";

			// Right Axis Y 特性
			this.AxisY2.TitleFont = FontManager.InheritFont(TitleFontType, TitleFontScale, TitleFontStyle);
			this.AxisY2.LabelStyle.Font = FontManager.InheritFont(LabelFontType, LabelFontScale, LabelFontStyle);
			this.AxisY2.LabelStyle.Format = "0";

			// Left series 颜色
			this.SetSeriesColor(SeriesName.Left, BradaTec.Chart0);
			this.SetSeriesColor(SeriesName.Right, BradaTec.Chart1);
			#endregion

			// 初始化 chart series
			this.initializeSeries();
		}
		#endregion

		#region Part of Interfaces

		/// <summary>
		/// Clears all points and sets the X range to one minute from now, which updateChartArea
		/// widens as data arrives; Y ranges and zoom are untouched.
		/// </summary>
		public void Reset()
		{
			foreach (Series _series in this.AllSeries)
				_series.Points.Clear();

			this.AxisX.Minimum = DateTime.Now.ToOADate();
			this.AxisX.Maximum = DateTime.Now.AddMinutes(1).ToOADate();
		}

		/// <summary>
		/// Gives the curve, its labels and its Y axis line one color so each axis can be matched to
		/// its curve.
		/// </summary>
		public void SetSeriesColor(SeriesName seriesName,
		                           Color color)
		{
			var _series = this.seriesNamedAs(seriesName);
			var _axisY = this.seriesAxisY(seriesName);

			// 曲线颜色
			_series.Color = color;
			_series.LabelForeColor = color;
			// Y 轴线本身的颜色
			_axisY.LineColor = color;
		}

		/// <summary>
		/// Parses case-insensitively, so "left" and "primary" pick the same slot; a name matching
		/// no member makes Enum.Parse throw.
		/// </summary>
		public void BindSeriesBit(String seriesName, Bit bit)
		{
			this.BindSeriesBit(
				(SeriesName)Enum.Parse(
					typeof(SeriesName),
					seriesName,
					true),
				bit);
		}

		public void BindSeriesBit(String seriesName, String titleName, Bit bit)
		{
			this.BindSeriesBit(
				(SeriesName)Enum.Parse(
					typeof(SeriesName),
					seriesName,
					true),
				titleName,
				bit);
		}

		public void BindSeriesBit(SeriesName seriesName, Bit bit)
		{
			this.BindSeriesBit(seriesName, "", bit);
		}

		/// <summary>
		/// Sets the legend to the bit's name, titles the Y axis with titleName (the bit's name when
		/// empty) and takes a first sample at once. m_BindedBits.Add throws if the slot is already
		/// bound.
		/// </summary>
		public void BindSeriesBit(SeriesName seriesName, String titleName, Bit bit)
		{
			this.SuspendLayout();
			this.m_Chart.BeginInit();

			// 绑定 <-> 颜色 & 名称
			this.seriesNamedAs(seriesName).LegendText = bit.Name;

			// 绑定 <-> 坐标轴 & 名称
			this.m_BindedBits.Add(seriesName, bit);
			if (String.IsNullOrEmpty(titleName))
				this.updateAxisY(seriesName);
			else
				this.updateAxisY(seriesName, titleName);

			this.updateSeries();

			this.m_Chart.EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public void SyncUpBindedBits()
		{
			this.updateSeries();
			this.Refresh();
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			this.handleMouseClick(e);
			base.OnMouseClick(e);
		}
		#endregion

		#region Private internal utils

		private ChartArea ChartArea
		{
			get { return this.m_Chart.ChartAreas[0]; }
		}

		private Axis AxisX
		{
			get { return this.ChartArea.AxisX; }
		}

		private Axis AxisY1
		{
			get { return this.ChartArea.AxisY; }
		}

		private Axis AxisY2
		{
			get { return this.ChartArea.AxisY2; }
		}

		private IEnumerable<Series> AllSeries
		{
			get { return this.m_Chart.Series.Cast<Series>(); }
		}

		private System.Windows.Forms.DataVisualization.Charting.Cursor CursorX
		{
			get { return this.ChartArea.CursorX; }
		}

		private Series seriesNamedAs(SeriesName seriesName)
		{
			return m_Chart.Series[(Int32)seriesName];
		}

		private Axis seriesAxisY(SeriesName seriesName)
		{
			return seriesName == SeriesName.Primary ? AxisY1 : AxisY2;
		}
		private Bit seriesBit(SeriesName seriesName)
		{
			if (!m_BindedBits.ContainsKey(seriesName))
				return null;
			else
				return m_BindedBits[seriesName];
		}
		/// <summary>
		/// Null when the slot is unbound or its bit has no value formula.
		/// </summary>
		private String seriesUnit(SeriesName seriesName)
		{
			Bit _bit = seriesBit(seriesName);
			if (_bit != null && _bit.ValueFormulaAvailable())
				return _bit.ValueFormulaUnit();
			else
				return null;
		}

		/// <summary>
		/// Titles the axis with titleName plus the unit in parentheses; the range comes from the
		/// human value limits when descriptions exist, else from the raw describable bit range.
		/// Unbound slots are left alone.
		/// </summary>
		private void updateAxisY(SeriesName seriesName,
		                         String titleName)
		{
			var _axisY = seriesAxisY(seriesName);

			// 绑定 <-> 坐标轴
			var _bit = seriesBit(seriesName);
			if (_bit == null)
				return;

			// 绑定 <-> 坐标轴
			_axisY.Title = titleName;
			if (seriesUnit(seriesName).IsMeaningful())
				_axisY.Title += (" (" + seriesUnit(seriesName) + ")");

			if (_bit.ValueDescriptionAvailable())
			{
				var _limits = _bit.FindHumanValueLimits();
				_axisY.Minimum = _limits.Min();
				_axisY.Maximum = _limits.Max();
			}
			else
			{
				_axisY.Minimum = _bit.MinBitValueDescriptable();
				_axisY.Maximum = _bit.MaxBitValueDescriptable();
			}

			// Four equal steps give five labels: a range of 0 to 100 gets an interval of 25.
			_axisY.Interval = (_axisY.Maximum - _axisY.Minimum) / 4;
		}
		private void updateAxisY(SeriesName seriesName)
		{
			// 绑定 <-> 坐标轴
			var _bit = seriesBit(seriesName);
			if (_bit == null)
				return;

			updateAxisY(seriesName, _bit.Name);
		}

		/// <summary>
		/// Fits X labels to the visible span (the zoomed view if any, else the whole axis); spans
		/// of a day or more add the date to the format.
		/// </summary>
		private void updateAxisX()
		{
			Double _minimum, _maximum;
			if (this.AxisX.ScaleView.IsZoomed)
			{
				_minimum = this.AxisX.ScaleView.ViewMinimum;
				_maximum = this.AxisX.ScaleView.ViewMaximum;
			}
			else
			{
				_minimum = this.AxisX.Minimum;
				_maximum = this.AxisX.Maximum;
			}

			#region 规则化 X 轴显示区间
			String    _format;
			DateTimeIntervalType _label;
			Double    _label_interval;

			var _range = DateTime.FromOADate(_maximum) - DateTime.FromOADate(_minimum);
			if (_range.TotalHours >= 24) // 间距大于一天.. 秒
			{
				_format = "MM-dd HH:mm:ss";
				_label = DateTimeIntervalType.Hours;
				_label_interval = _range.TotalHours / 10;
			}
			else
			if (_range.TotalHours >= 10) // 间距在[10 ~ 24)小时.. 秒
			{
				_format = "HH:mm:ss";
				_label = DateTimeIntervalType.Hours;
				_label_interval = _range.TotalHours / 10;
			}
			else
			if (_range.TotalMinutes >= 10) // 间距在 10 分钟 ~ 10 小时.. 秒
			{
				_format = "HH:mm:ss";
				_label = DateTimeIntervalType.Minutes;
				_label_interval = _range.TotalMinutes / 10;
			}
			else
			{
				_format = "HH:mm:ss";
				_label = DateTimeIntervalType.Seconds;
				_label_interval = _range.TotalSeconds / 10;
			}

			// Minor grid step is a fifth of a tenth of the span, at least 1 unit, and labels fall
			// every five steps. 300 seconds gives 30, floor(6) = 6 s grid, 30 s labels; 30 minutes
			// gives floor(0.6) = 0, raised to 1.
			_label_interval = Math.Max(1, Math.Floor(_label_interval / 5));

			this.AxisX.LabelStyle.Format = _format;
			this.AxisX.IntervalType = _label;
			this.AxisX.Interval = _label_interval * 5;
			this.AxisX.MinorGrid.IntervalType = _label;
			this.AxisX.MinorGrid.Interval = _label_interval;
			#endregion
			
			this.m_Chart.Invalidate();
		}
		/// <summary>
		/// Only series with at least 2 points count. When data fills more than 90% of the X axis or
		/// falls outside it, the axis restarts at the earliest point and spans twice the data span:
		/// data 10:00–10:09.5 on a 10:00–10:10 axis gives 10:00–10:19.
		/// </summary>
		private void updateChartArea()
		{
			// 取所有具有点列集合的系列
			var _seriesCollection = this.AllSeries
				.Where(_series => _series.Points.Count > 1)
				.ToArray();

			if (_seriesCollection.NotEmpty())
			{
				var _chartXMin = this.AxisX.Minimum;
				var _chartXMax = this.AxisX.Maximum;

				// 系列 X 轴坐标的范围
				var _seriesXMin = _seriesCollection.Min(_series => _series.Points.First().XValue);
				var _seriesXMax = _seriesCollection.Max(_series => _series.Points.Last().XValue);

				// 系列 X 轴坐标范围 大于 配置上限的 90% 
				// 表示 图表绘制已经接近 X 轴边缘
				if ((_seriesXMax - _seriesXMin) > 0.9 * (_chartXMax - _chartXMin) ||
				    (_seriesXMin < _chartXMin) ||
				    (_seriesXMax > _chartXMax))
				{
					// 重新设定 X 轴的显示显示区间
					AxisX.Minimum = _seriesXMin;
					AxisX.Maximum = _seriesXMin + 2 * (_seriesXMax - _seriesXMin);
				}
			}
			
			// 应用改变
			updateAxisX();
		}

		/// <summary>
		/// Does nothing unless some bound register is online; the first such call drops the
		/// placeholder points via Reset and turns the cursor on.
		/// </summary>
		private void updateSeries()
		{
			if (this.m_BindedBits.NullOrEmpty() ||
			    !this.m_BindedBits.Values.Any(_bit => _bit.Register.Online))
				return;

			// 切换在线绘制模式和离线绘制模式
			if (this.m_OfflineDrawing)
			{
				this.Reset();
				this.m_OfflineDrawing = false;
				this.CursorX.IsUserEnabled = true;
				this.CursorX.IsUserSelectionEnabled = true;
			}

			// 添加新的数据点
			EnumTool.ForEach<SeriesName>(this.addPoint);

			// 更新图表坐标轴
			this.updateChartArea();
		}
		/// <summary>
		/// Clears data, disables the cursor, and plants one zero-valued point at the current time
		/// in each series.
		/// </summary>
		private void initializeSeries()
		{
			this.Reset();
			this.m_OfflineDrawing = true;
			this.CursorX.IsUserEnabled = false;
			this.CursorX.IsUserSelectionEnabled = false;

			// 初始化系列集合
			EnumTool.ForEach<SeriesName>(
				_seriesName => this.addPoint(_seriesName, DateTime.Now, 0));

			// 更新图表坐标轴
			this.updateChartArea();
		}
		/// <summary>
		/// X is the register's buffer write time, so a sync with no newer write is dropped by the
		/// spacing check. Y is the formula-decoded value, skipped when null, else the raw IntValue.
		/// </summary>
		private void addPoint(SeriesName seriesName)
		{
			var _bit = this.seriesBit(seriesName);
			if (_bit == null || !_bit.Register.Online)
				return;

			if (_bit.ValueFormulaAvailable())
			{
				var _value = _bit.DecodedBitValueToHumanValue();
				if (_value.HasValue)
					addPoint(seriesName, _bit.Register.BufferWriteTimeStamp, _value.Value);
			}
			else
				addPoint(seriesName, _bit.Register.BufferWriteTimeStamp, _bit.IntValue);
		}
		/// <summary>
		/// Trims before the spacing check, so even a rejected sample can drop the oldest point.
		/// Samples earlier than the last point's time plus MinutesPerPoint, out-of-order ones
		/// included, are dropped; an empty series compares against DateTime.MinValue.
		/// </summary>
		private void addPoint(SeriesName seriesName, DateTime x, Double y)
		{
			var _series = this.seriesNamedAs(seriesName);
			var _axisY = this.seriesAxisY(seriesName);

			if (_series.Points == null)
				return;

			// Bulk trim only past MaxPointCount plus a tenth (110000 for 100000), e.g. after
			// MaxPointCount was lowered; otherwise the single removal below caps the series before
			// each add.
			if (_series.Points.Count > (MaxPointCount + MaxPointCount / 10))
			{
				while (_series.Points.Count > MaxPointCount)
					_series.Points.RemoveAt(0);
			}

			if (_series.Points.Count > MaxPointCount)
				_series.Points.RemoveAt(0);

			// 取最后一个点的 X 轴坐标
			var _lastTime = _series.Points.Count < 1 ? DateTime.MinValue :
				DateTime.FromOADate(_series.Points.Last().XValue);

			// 每 MinutesPerPoint 分钟只取一个点
			if (x < _lastTime.AddMinutes(MinutesPerPoint))
				return;

			// 判断是否需要调整 Y 轴
			if (y < _axisY.Minimum || y > _axisY.Maximum)
			{
				// The Y range only grows to take in the new value, never shrinks; the interval is
				// redone in quarters.
				_axisY.Maximum = Math.Max(y, _axisY.Maximum);
				_axisY.Minimum = Math.Min(y, _axisY.Minimum);
				_axisY.Interval = (_axisY.Maximum - _axisY.Minimum) / 4;
			}

			// 添加点
			_series.Points.AddXY(x, y);
		}

		/// <summary>
		/// Right click enables zoom and scroll items only while X is zoomed, and Clear only once
		/// real data exists.
		/// </summary>
		private void handleMouseClick(MouseEventArgs e)
		{
			m_Chart.Focus();

			// 弹起右键菜单
			if (e.Button == MouseButtons.Right)
			{
				// 是否是初始化状态
				var _initial = m_OfflineDrawing || PointsCollected == 0;
				// X 轴方向是否有缩放
				var _zoomed = AxisX.ScaleView.IsZoomed;

				m_ToolStripMenuItemResetOneZoom.Enabled = _zoomed;
				m_ToolStripMenuItemResetAllZoom.Enabled = _zoomed;
				m_ToolStripMenuItemFirst.Enabled = _zoomed;
				m_ToolStripMenuItemLast.Enabled = _zoomed;

				m_ToolStripMenuItemClear.Enabled = !_initial;
				m_ContextMenuStrip.Show(m_Chart, e.Location);
			}
		}

		#pragma warning disable 168, 219, 414
		private void Chart_MouseClick(Object sender, MouseEventArgs e)
		{
			this.handleMouseClick(e);
		}

		/// <summary>
		/// Shows the X time and the Y value of any curve within 4 pixels, by hit-testing at the X
		/// clamped to the plotted range and interpolating along the segment toward the mouse's
		/// side. With no button pressed, spots off the range or away from curves show nothing; a
		/// left drag still shows the time. Any exception leaves the tip hidden.
		/// </summary>
		private void Chart_MouseMove(Object sender, MouseEventArgs e)
		{
			// cursor 未移动
			if (m_DataValueTipPoint.HasValue &&
			    (m_DataValueTipPoint.HasValue && m_DataValueTipPoint.Value == e.Location))
			{
				return;
			}
			
			m_DataValueTip.Hide();
			m_DataValueTipPoint = null;

			// cursor 拖动, 缩放 时跳过
			if (e.Button != MouseButtons.None)
			{
				// Double clicks and presses of buttons other than left get no tip.
				if (e.Clicks > 1 || e.Button != MouseButtons.Left)
					return;
			}

			// context menu 显示时 跳过
			if (m_ContextMenuStrip.Visible)
				return;

			// initial 状态 跳过
			if (m_OfflineDrawing)
				return;

			try
			{
				#region 计算鼠标位置的坐标
				var _pixelXMin = this.AxisX.ValueToPixelPosition(
					this.AxisX.ScaleView.IsZoomed ?
					this.AxisX.ScaleView.ViewMinimum :
					this.AxisX.Minimum);
				var _pixelXMax = this.AxisX.ValueToPixelPosition(
					this.AxisX.ScaleView.IsZoomed ?
					this.AxisX.ScaleView.ViewMaximum :
					this.AxisX.Maximum);

				// Chart 上显示数据标识的 cursor 坐标
				int _dataTipPixelX = (int)(Math.Max(_pixelXMin, Math.Min(_pixelXMax, e.Location.X)));
				double _dataTipTimeX = this.AxisX.PixelPositionToValue(_dataTipPixelX);

				// 无按键时, 鼠标在绘图区外则跳过
				if (e.Button == MouseButtons.None)
				{
					if (_dataTipPixelX != e.Location.X)
						return;
				}
				#endregion
				
				#region 格式化 Y1, Y2 显示
				StringBuilder _str = new StringBuilder();
				Double? _value1 = null, _value2 = null;
				foreach (HitTestResult _result in m_Chart.HitTest(_dataTipPixelX, e.Location.Y, false, ChartElementType.DataPoint))
				{
					if (_result.ChartElementType == ChartElementType.DataPoint &&
					    _result.Object is DataPoint)
					{
						var _tappedPoint = _result.Object as DataPoint;
						var _tappedSeriesName = _result.Series.Name == SeriesName.Left.ToString() ? SeriesName.Left : SeriesName.Right;
						var _tappedAxisY = this.seriesAxisY(_tappedSeriesName);
						var _tappedPoints = this.seriesNamedAs(_tappedSeriesName).Points;

						var _tappedPointPixelX = this.AxisX.ValueToPixelPosition(_tappedPoint.XValue);
						var _tappedPointPixelY = _tappedAxisY.ValueToPixelPosition(_tappedPoint.YValues[0]);

						// The neighbor is the previous point when the mouse is left of the hit
						// point, else the next; at a series end the hit is skipped.
						var _tapPointIndex = (e.Location.X < _tappedPointPixelX) ?
							_result.PointIndex - 1 : _result.PointIndex + 1;
						if (_tapPointIndex >= 0 && _tapPointIndex < _tappedPoints.Count)
						{
							var _twinPoint = _tappedPoints[_tapPointIndex];

							var _twinPointPixelX = this.AxisX.ValueToPixelPosition(_twinPoint.XValue);
							var _twinPointPixelY = _tappedAxisY.ValueToPixelPosition(_twinPoint.YValues[0]);

							var _pixelDeltaX = _twinPointPixelX - _tappedPointPixelX;
							// Differences under one pixel count as 0, and a vertical segment gets
							// slope 0, a horizontal line through the hit point.
							_pixelDeltaX = -1 < _pixelDeltaX && _pixelDeltaX < 1 ? 0 : _pixelDeltaX;

							var _pixelDeltaY = _twinPointPixelY - _tappedPointPixelY;
							_pixelDeltaY = -1 < _pixelDeltaY && _pixelDeltaY < 1 ? 0 : _pixelDeltaY;
							
							var _pixelSlope = _pixelDeltaX == 0 ? 0 : _pixelDeltaY / _pixelDeltaX;
							// Example: hit at pixel (100, 200), neighbor (110, 180): slope -2,
							// intercept 400, so mouse X 104 maps to pixel Y 192.
							var _pixelIntercept = _tappedPointPixelY - _pixelSlope * _tappedPointPixelX;

							if (Mathematics.DistancePointAndLine(
							    e.Location.X, e.Location.Y, _pixelSlope, _pixelIntercept) > 4)
								continue;
							
							var _yValue = _tappedAxisY.PixelPositionToValue(
								_pixelSlope * e.Location.X + _pixelIntercept);

							if (_tappedSeriesName == SeriesName.Primary)
								_value1 = _yValue;
							else
								_value2 = _yValue;
						}
					}
				}

				if (e.Button == MouseButtons.None && !_value1.HasValue && !_value2.HasValue)
					return;

				_str.AppendLine("X\t" + DateTime.FromOADate(_dataTipTimeX).ToString(this.AxisX.LabelStyle.Format));
				if (_value1.HasValue)
				{
					_str.AppendFormat("Y1\t{0:F3}", _value1.Value);
					_str.AppendLine(seriesUnit(SeriesName.Primary));
				}
				if (_value2.HasValue)
				{
					_str.AppendFormat("Y2\t{0:F3}", _value2.Value);
					_str.AppendLine(seriesUnit(SeriesName.Secondary));
				}
				#endregion
				
				#region 显示 data tip
				m_DataValueTipPoint = e.Location;
				m_DataValueTip.Show(m_Chart, e.Location.X, e.Location.Y, _str.ToString());
				#endregion
			}
			catch
			{
			}
		}

		private void Chart_MouseUp(Object sender, MouseEventArgs e)
		{
			m_DataValueTip.Hide();
			m_DataValueTipPoint = null;
		}

		private void Chart_AxisViewChanged(Object sender, ViewEventArgs e)
		{
			// Re-fits label format and grid spacing to the new zoomed or scrolled view.
			this.updateAxisX();
		}

		private void ToolStripMenuItemResetOneZoom_Click(Object sender, EventArgs e)
		{
			m_Chart.SuspendLayout();
			// ZoomReset() undoes one zoom step, while ZoomReset(0) below restores the unzoomed
			// view.
			this.AxisX.ScaleView.ZoomReset();
			this.updateAxisX();
			m_Chart.ResumeLayout(false);
			m_Chart.PerformLayout();
		}

		private void ToolStripMenuItemResetAllZoom_Click(Object sender, EventArgs e)
		{
			m_Chart.SuspendLayout();
			this.AxisX.ScaleView.ZoomReset(0);
			this.updateAxisX();
			m_Chart.ResumeLayout(false);
			m_Chart.PerformLayout();
		}

		private void ToolStripMenuItemFirst_Click(Object sender, EventArgs e)
		{
			this.AxisX.ScaleView.Scroll(ScrollType.First);
		}

		private void ToolStripMenuItemLast_Click(Object sender, EventArgs e)
		{
			this.AxisX.ScaleView.Scroll(ScrollType.Last);
		}
		/// <summary>
		/// Bindings stay, so the next sync with an online register starts a fresh plot.
		/// </summary>
		private void ToolStripMenuItemClear_Click(Object sender, EventArgs e)
		{
			this.initializeSeries();
		}
		#pragma warning restore 168, 219, 414
		#endregion
	}
}
