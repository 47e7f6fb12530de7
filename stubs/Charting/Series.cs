// Stand-in for System.Windows.Forms.DataVisualization.Charting (see ChartTypes.cs): a series
// keeps its points; any change to them redraws its chart. The named collections of the chart.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        internal Chart Chart { get; set; }

        public string Name { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color Color { get; set; } = Color.Empty;
        public Color LabelForeColor { get; set; } = Color.Black;
        public string LegendText { get; set; } = "";
        public string Legend { get; set; } = "";
        public string ToolTip { get; set; } = "";
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public AxisType YAxisType { get; set; }
        public DataPointCollection Points { get; private set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series m_Series;

        internal DataPointCollection(Series series)
        {
            m_Series = series;
        }

        /// <summary>
        /// Adds a point: a DateTime becomes its OLE automation date, a text is read as a number
        /// in the current culture. Only the first Y value is kept. Returns the point's index.
        /// </summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            Add(new DataPoint(toDouble(xValue), yValue.Length == 0 ? double.NaN : toDouble(yValue[0])));
            return Count - 1;
        }

        static double toDouble(object value)
        {
            if (value is DateTime) return ((DateTime)value).ToOADate();
            if (value is string) return double.Parse((string)value, NumberStyles.Float, CultureInfo.CurrentCulture);
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            changed();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            base.SetItem(index, item);
            changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            changed();
        }

        void changed()
        {
            if (m_Series.Chart != null) m_Series.Chart.Invalidate();
        }
    }

    /// <summary>
    /// Elements in the order added, also found by name.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T>
    {
        readonly Func<T, string> m_NameOf;

        internal ChartNamedElementCollection(Func<T, string> nameOf)
        {
            m_NameOf = nameOf;
        }

        public T this[string name]
        {
            get
            {
                T element = FindByName(name);
                if (element == null) throw new ArgumentException("No chart element is named \"" + name + "\".", "name");
                return element;
            }
        }

        public T FindByName(string name)
        {
            return this.FirstOrDefault(_element => m_NameOf(_element) == name);
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        readonly Chart m_Chart;

        internal ChartAreaCollection(Chart chart)
            : base(_area => _area.Name)
        {
            m_Chart = chart;
        }

        protected override void InsertItem(int index, ChartArea item)
        {
            item.Chart = m_Chart;
            base.InsertItem(index, item);
            m_Chart.Invalidate();
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        readonly Chart m_Chart;

        internal SeriesCollection(Chart chart)
            : base(_series => _series.Name)
        {
            m_Chart = chart;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = m_Chart;
            base.InsertItem(index, item);
            m_Chart.Invalidate();
        }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection()
            : base(_legend => _legend.Name)
        {
        }
    }
}
