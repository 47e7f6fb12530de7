/*
 * Draws a bar chart by itself: OnPaint lays the AxisX values out as labels along the bottom edge,
 * and draws the AxisY values as coloured bars scaled against the largest Y value, each with its
 * value label above it. A derived chart fills both axes through the protected AxisX and AxisY
 * properties. The constructor is protected, so only a subclass can be created. Every change of
 * size, client size, position or visibility forces a full repaint, because all positions are
 * computed from Width and Height at paint time.
 */
namespace TelneVo.Library.GUI
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class BarChart : TelneVoUserControlBase
    {
        /// <summary>
        /// Entries are ordered by Value alone. Comparing with a null entry throws
        /// NullReferenceException.
        /// </summary>
        public abstract class AxisData : IComparable<AxisData>
        {
            public Double Value
            {
                get;
                set;
            }

            protected AxisData()
            {
            }

            public int CompareTo(AxisData data)
            {
                return Value.CompareTo(data.Value);
            }
        }

        public class XData : AxisData
        {
            public XData()
                : base()
            {
            }
        }

        public class YData : AxisData
        {
            public Color Color
            {
                get;
                private set;
            }

            /// <summary>
            /// The colour is fixed at construction and fills this entry's bar.
            /// </summary>
            public YData(Color color)
                : base()
            {
                Color = color;
            }
        }

        /// <summary>
        /// Holds one axis's entries, plus the number format and unit that DataLabel uses to turn
        /// each Value into text.
        /// </summary>
        protected class Axis<TAxisData> where TAxisData : AxisData
        {
            public string ValueFormat
            {
                get
                {
                    return m_ValueFormat;
                }
                // Null is stored as an empty string, so DataLabel then formats with the general
                // number format.
                set
                {
                    m_ValueFormat = value ?? "";
                }
            }

            public string ValueUnit
            {
                get
                {
                    return m_ValueUnit;
                }
                // Null is stored as an empty string, so no unit text is appended.
                set
                {
                    m_ValueUnit = value ?? "";
                }
            }

            public PublicStringIndexedDictionaryType<TAxisData> Data
            {
                get
                {
                    return m_Data;
                }
            }

            public TAxisData MinData
            {
                get
                {
                    return Data.Min(_y => _y.Value);
                }
            }

            public TAxisData MaxData
            {
                get
                {
                    return Data.Max(_y => _y.Value);
                }
            }

            private string m_ValueFormat = "";
            private string m_ValueUnit = "";
            private PublicStringIndexedDictionaryType<TAxisData> m_Data = new PublicStringIndexedDictionaryType<TAxisData>();

            public Axis()
                : base()
            {
            }

            /// <summary>
            /// Formats the entry at position index: for Value 12.5, ValueFormat "0.0" and ValueUnit
            /// "V", the result is "12.5V".
            /// </summary>
            public string DataLabel(int index)
            {
                return Data[index].Value.ToString(ValueFormat) + ValueUnit;
            }
        }

        protected BarChart()
            : base()
        {
            // FixedHeight and FixedWidth keep auto-scaling from resizing the control. UserPaint
            // lets OnPaint do all the drawing, and SupportsTransparentBackColor permits a
            // transparent BackColor.
            SetStyle(ControlStyles.FixedHeight, true);
            SetStyle(ControlStyles.FixedWidth, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        private Axis<XData> m_AxisX = new Axis<XData>();
        protected Axis<XData> AxisX { get { return m_AxisX; } }

        private Axis<YData> m_AxisY = new Axis<YData>();
        protected Axis<YData> AxisY { get { return m_AxisY; } }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Refresh();
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            Refresh();
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            Refresh();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!Visible) return;

            Graphics graphics = e.Graphics;
            graphics.Clear(BackColor);
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

            // Tracks the tallest X label seen. It stays 0 when AxisX is empty, so the bars then
            // reach down to the bottom edge.
            float labelBoxHeight = 0;

            for (int i = 0; i < AxisX.Data.Count; i++)
            {
                string label = AxisX.DataLabel(i);
                SizeF labelSize = graphics.MeasureString(label, Font);
                labelBoxHeight = Math.Max(labelBoxHeight, labelSize.Height);
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    float x;
                    if (AxisX.Data.Count > 1)
                    {
                        // Spreads the labels evenly, so the first is centred on the left edge and
                        // the last on the right. Integer division truncates: Width 301 with 3
                        // labels centres the middle one at 150. A label that would cross an edge
                        // is pushed back inside.
                        x = i * Width / (AxisX.Data.Count - 1) - labelSize.Width / 2;
                        if (x <= 0)
                        {
                            x = 0;
                        }
                        else if (x + labelSize.Width >= Width)
                        {
                            x = Width - labelSize.Width;
                        }
                    }
                    else
                    {
                        x = 0;
                    }

                    graphics.DrawString(label, Font, brush, x, Height - labelSize.Height);
                }
            }

            // Leaves room for one label height at the bottom for the X labels, one above the
            // tallest bar for its value label, and 3 pixels. For example, Height 200 and a label
            // height of 15 give 167.
            Single barMaximumHeight = Height - (labelBoxHeight * 2 + 3);
            // This check comes before MaxData is read, so the maximum is never taken over an empty
            // axis.
            if (AxisY.Data.Count == 0) return;
            YData maxValue = AxisY.MaxData;

            for (int i = 0; i < AxisY.Data.Count; i++)
            {
                // Bars scale linearly against the largest value: with a maximum of 50 and a value
                // of 25, the bar is half of 167, i.e. 83.5. A maximum of 0 draws every bar with
                // height 0.
                double barHeight = maxValue.Value == 0 ? 0 : barMaximumHeight * AxisY.Data[i].Value / maxValue.Value;
                // Integer division: Width 100 with 3 bars gives 33-pixel bars and leaves the last
                // pixel column empty.
                int barWidth = Width / AxisY.Data.Count;
                int barPositionX = i * barWidth;
                // Each bar stands on the top of the X label band.
                double barPositionY = Height - labelBoxHeight - barHeight;

                using (SolidBrush brush = new SolidBrush(AxisY.Data[i].Color))
                {
                    graphics.FillRectangle(brush, barPositionX, (float)barPositionY, barWidth, (float)barHeight);
                }

                string label = AxisY.DataLabel(i);
                SizeF labelSize = graphics.MeasureString(label, Font);

                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    // The value label is centred over its bar, with its bottom edge on the bar's
                    // top.
                    float x = (i + 0.5f) * barWidth;
                    graphics.DrawString(label, Font, brush, x - labelSize.Width / 2, (float)barPositionY - labelSize.Height);
                }
            }
        }
    }
}
