// Stand-in for System.Windows.Forms.DataVisualization.Charting (the framework's chart control;
// Mono's copy throws on ChartAreas.Add): the enums and small setting types its callers use
// (TimeBitDataChart, CL40_PROFILE). The chart itself is in Chart.cs.
using System;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartColorPalette { None }

    /// <summary>
    /// Every type is drawn as straight lines between the points.
    /// </summary>
    public enum SeriesChartType { Line, FastLine, Spline }

    /// <summary>
    /// DateTime X values are OLE automation dates; the X labels then show as times.
    /// </summary>
    public enum ChartValueType { Auto, Double, DateTime }

    public enum AxisType { Primary, Secondary }

    /// <summary>
    /// Auto shows a secondary axis only when a series uses it.
    /// </summary>
    public enum AxisEnabled { Auto, True, False }

    public enum TextOrientation { Auto, Rotated90, Rotated270 }

    public enum DateTimeIntervalType { NotSet, Days, Hours, Minutes, Seconds }

    public enum ChartDashStyle { Solid, Dash }

    public enum ChartElementType { Nothing, DataPoint }

    public enum ScrollType { First, Last }

    public class ViewEventArgs : EventArgs
    {
    }

    public class LabelStyle
    {
        /// <summary>
        /// .NET format of the axis labels; empty gives the general format.
        /// </summary>
        public string Format { get; set; } = "";
        public Font Font { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public double Interval { get; set; } = double.NaN;
        public double IntervalOffset { get; set; } = double.NaN;
        public DateTimeIntervalType IntervalOffsetType { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class AxisScrollBar
    {
        public Color BackColor { get; set; }
        public Color ButtonColor { get; set; }
        public Color LineColor { get; set; }
        public double Size { get; set; } = 14;
    }

    /// <summary>
    /// The plain chart does not zoom: the view is always the whole axis, so resetting or scrolling
    /// it changes nothing.
    /// </summary>
    public class AxisScaleView
    {
        readonly Axis m_Axis;

        internal AxisScaleView(Axis axis)
        {
            m_Axis = axis;
        }

        public double SmallScrollMinSize { get; set; } = 1;
        public bool IsZoomed { get { return false; } }
        public double ViewMinimum { get { return m_Axis.ActualMinimum; } }
        public double ViewMaximum { get { return m_Axis.ActualMaximum; } }

        public void ZoomReset()
        {
            ZoomReset(1);
        }

        public void ZoomReset(int numberOfViews)
        {
        }

        public void Scroll(ScrollType scrollType)
        {
        }
    }

    public class Cursor
    {
        public DateTimeIntervalType IntervalType { get; set; }
        public double Interval { get; set; } = 1;
        public bool AutoScroll { get; set; } = true;
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    /// <summary>
    /// Position of the plot within the chart, in percent of the chart's size; Auto leaves room
    /// for the labels by itself.
    /// </summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class BorderSkin
    {
        public Color BorderColor { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; } = "";
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public int BorderWidth { get; set; } = 1;
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }
        public object Object { get; internal set; }
        public Series Series { get; internal set; }
        public int PointIndex { get; internal set; } = -1;
    }
}
