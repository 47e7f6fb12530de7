// Stand-in for System.Windows.Forms.DataVisualization.Charting (see ChartTypes.cs): the chart
// area with its four axes. An axis maps values to pixels of the plot its chart last drew; a
// minimum or maximum left unset (NaN) follows the data of the series on that axis.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Axis
    {
        readonly ChartArea m_Area;
        readonly bool m_Vertical;

        internal Axis(ChartArea area, bool vertical, bool secondary)
        {
            m_Area = area;
            m_Vertical = vertical;
            IsSecondary = secondary;
            ScaleView = new AxisScaleView(this);
        }

        internal bool IsSecondary { get; private set; }

        public AxisEnabled Enabled { get; set; }
        public bool IsStartedFromZero { get; set; } = true;
        public bool IsLabelAutoFit { get; set; } = true;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid { Enabled = true };
        public Grid MinorGrid { get; } = new Grid();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleView ScaleView { get; private set; }
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; }
        public TextOrientation TextOrientation { get; set; }
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;

        /// <summary>
        /// Distance between labels; NaN or 0 gives four steps over the range.
        /// </summary>
        public double Interval { get; set; } = double.NaN;
        public DateTimeIntervalType IntervalType { get; set; }

        /// <summary>
        /// The series whose values this axis shows.
        /// </summary>
        internal IEnumerable<Series> Series
        {
            get
            {
                if (m_Area.Chart == null) return Enumerable.Empty<Series>();
                // Only YAxisType splits the series here, so both horizontal axes take every series
                // of the area, and AxisX2 on Auto is shown as soon as there is one; the framework
                // chart puts a series on the secondary X axis only by its XAxisType.
                return m_Area.Chart.SeriesOf(m_Area)
                    .Where(_series => !m_Vertical || (_series.YAxisType == AxisType.Secondary) == IsSecondary);
            }
        }

        IEnumerable<double> dataValues
        {
            get
            {
                return Series.SelectMany(_series => _series.Points)
                    .Select(_point => m_Vertical ? _point.YValues[0] : _point.XValue)
                    .Where(_value => !double.IsNaN(_value) && !double.IsInfinity(_value));
            }
        }

        internal double ActualMinimum
        {
            get
            {
                if (!double.IsNaN(Minimum)) return Minimum;
                double[] values = dataValues.ToArray();
                if (values.Length == 0) return 0;
                double min = values.Min();
                return IsStartedFromZero && min > 0 ? 0 : min;
            }
        }

        internal double ActualMaximum
        {
            get
            {
                double max = Maximum;
                if (double.IsNaN(max))
                {
                    double[] values = dataValues.ToArray();
                    max = values.Length == 0 ? 0 : values.Max();
                    if (IsStartedFromZero && max < 0) max = 0;
                }
                // An empty range is widened so that values still map to pixels.
                return max > ActualMinimum ? max : ActualMinimum + 1;
            }
        }

        public double ValueToPixelPosition(double axisValue)
        {
            RectangleF plot = m_Area.PlotRectangle;
            double ratio = (axisValue - ActualMinimum) / (ActualMaximum - ActualMinimum);
            return m_Vertical ? plot.Bottom - ratio * plot.Height : plot.Left + ratio * plot.Width;
        }

        public double PixelPositionToValue(double position)
        {
            RectangleF plot = m_Area.PlotRectangle;
            double ratio = m_Vertical ? (plot.Bottom - position) / plot.Height : (position - plot.Left) / plot.Width;
            return ActualMinimum + ratio * (ActualMaximum - ActualMinimum);
        }

        /// <summary>
        /// The label of <paramref name="value"/>: a time when the axis shows OLE automation dates.
        /// </summary>
        internal string Label(double value)
        {
            string format = LabelStyle.Format ?? "";
            bool dates = !m_Vertical && Series.Any(_series => _series.XValueType == ChartValueType.DateTime);
            if (dates && value >= -657435.0 && value <= 2958465.99999999)
                return DateTime.FromOADate(value).ToString(format);
            return value.ToString(format);
        }

        /// <summary>
        /// The values that get a label, from the minimum up. On a time axis the interval counts
        /// in IntervalType units (the values are days).
        /// </summary>
        internal IEnumerable<double> LabelValues()
        {
            double min = ActualMinimum, max = ActualMaximum;
            double step = Interval * daysOf(IntervalType);
            // An unset interval gives four equal steps from the minimum, thinned to at most twenty
            // labels, where the framework chart picks rounded intervals itself; for example 0 to
            // 10 gives labels 0, 2.5, 5, 7.5 and 10.
            if (double.IsNaN(step) || step <= 0)
                step = (max - min) / 4;
            if ((max - min) / step > 20) step = (max - min) / 20;
            for (int i = 0; min + i * step <= max + step / 1000; i++)
                yield return min + i * step;
        }

        static double daysOf(DateTimeIntervalType type)
        {
            switch (type)
            {
                case DateTimeIntervalType.Days: return 1;
                case DateTimeIntervalType.Hours: return 1 / 24.0;
                case DateTimeIntervalType.Minutes: return 1 / 1440.0;
                case DateTimeIntervalType.Seconds: return 1 / 86400.0;
                default: return 1;
            }
        }

        internal bool IsShown
        {
            get
            {
                if (Enabled == AxisEnabled.False) return false;
                if (!IsSecondary) return true;
                return Enabled == AxisEnabled.True || Series.Any();
            }
        }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis(this, false, false);
            AxisX2 = new Axis(this, false, true);
            AxisY = new Axis(this, true, false);
            AxisY2 = new Axis(this, true, true);
        }

        internal Chart Chart { get; set; }

        /// <summary>
        /// Where the chart last drew the plot, in the chart's pixels.
        /// </summary>
        internal RectangleF PlotRectangle { get; set; } = new RectangleF(0, 0, 1, 1);

        public string Name { get; set; } = "";
        public Axis AxisX { get; private set; }
        public Axis AxisX2 { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public Cursor CursorX { get; } = new Cursor();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public int BorderWidth { get; set; } = 1;
        public bool IsSameFontSizeForAllAxes { get; set; }
        public Color ShadowColor { get; set; }
    }
}
