/*
 * Draws a round dial control with tick marks, tick labels, a title and two hands, each with a
 * value label. Every visual element is a layer object kept in an ordered list. OnPaint maps the
 * control onto a unit circle around its center and asks each layer, in list order, to draw itself,
 * so later layers paint over earlier ones. Layers read the gauge's start angle, sweep and value
 * range through the parent they are given, and cache their pen or brush until its color or width
 * changes. After range, sweep or label format change, ResetTicks rebuilds tick counts and labels;
 * hands are placed through HandLayer.SetAngle, which uses the same range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using TelneVo.Resources;

namespace TelneVo.Library.GUI
{
    public class RadialGauge : UserControl
    {
        //heights on a unit circle for objects layers
        private const float TICKSTART_RADIUS = 0.8f;
        private const float MAJORTICK_RADIUS = 0.925f;
        private const float MINORTICK_RADIUS = 0.9f;
        private const float ACCENTTICK_RADIUS = 0.84f;
        private const float MAJORTICK_WIDTH = .015f;
        private const float MINORTICK_WIDTH = .01f;
        private const float ACCENTTICK_WIDTH = .005f;

        private const float PRIHAND_RADIUS = 0.95f;
        private const float SECHAND_RADIUS = 0.75f;

        private const float TITLE_LABEL_RADIUS = 0.2f;
        private const float MAJORTICK_LABEL_RADIUS = 0.75f;
        private const float PRIHAND_LABEL_RADIUS = 0.6f;
        private const float SECHAND_LABEL_RADIUS = 0.8f;

        /// <summary>
        /// Floor in points for every FontLayer size, enforced by FontLayer.FontSize.
        /// </summary>
        private const float FONT_SIZE_MIN = 6f;

        #region Layers

        private ArcLayer m_InnerArc;
        private ArcLayer m_AccentArc;
        private ArcLayer m_MinorArc;
        private TicksLayer m_AccentTicks;
        private TicksLayer m_MinorTicks;
        private TicksLayer m_MajorTicks;
        private TicksLabelLayer m_MajorTickLabel;
        private LabelLayer m_TitleLabel;
        private HandLayer m_PrimaryHand;
        private HandLayer m_SecondaryHand;
        private ValueLabelLayer m_PrimaryValueLabel;
        private ValueLabelLayer m_SecondaryValueLabel;
        private EllipseLayer m_OuterEllipse;

        /// <summary>
        /// Give derived gauges direct access to the hand and value-label layers, so they can set
        /// hand angles and displayed values.
        /// </summary>
        protected HandLayer PrimaryHand
        {
            get { return m_PrimaryHand; }
        }

        protected HandLayer SecondaryHand
        {
            get { return m_SecondaryHand; }
        }

        protected ValueLabelLayer PrimaryValueLabel
        {
            get { return m_PrimaryValueLabel; }
        }

        protected ValueLabelLayer SecondaryValueLabel
        {
            get { return m_SecondaryValueLabel; }
        }

        /// <summary>
        /// The hand and its value label are shown or hidden together, and the getter reports the
        /// hand alone.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Boolean PrimaryHandVisible
        {
            get { return m_PrimaryHand.Visible; }
            set
            {
                m_PrimaryHand.Visible = value;
                m_PrimaryValueLabel.Visible = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Boolean SecondaryHandVisible
        {
            get { return m_SecondaryHand.Visible; }
            set
            {
                m_SecondaryHand.Visible = value;
                m_SecondaryValueLabel.Visible = value;
            }
        }
    
        [ReadOnly(true)]
        public String PrimaryHandName
        {
            get { return m_PrimaryHand.Name; }
        }

        [ReadOnly(true)]
        public String SecondaryHandName
        {
            get { return m_SecondaryHand.Name; }
        }

        public enum HandName { Primary = 0, Secondary = 1 }

        #endregion

        #region Properties

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Color BackColor
        {
            get { return base.BackColor; }
            private set { base.BackColor = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color PrimaryHandColor
        {
            get { return m_PrimaryHand.PenColor; }
            set { m_PrimaryHand.PenColor = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color SecondaryHandColor
        {
            get { return m_SecondaryHand.PenColor; }
            set { m_SecondaryHand.PenColor = value; }
        }

        /// <summary>
        /// A single color drives all three tick rings, all three arcs and the tick labels; reading
        /// it returns the major-tick brush color.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color TickColor
        {
            get { return m_MajorTicks.BrushColor; }
            set
            {
                m_MajorTicks.BrushColor = value;
                m_MinorTicks.BrushColor = value;
                m_AccentTicks.BrushColor = value;
                m_AccentArc.PenColor = value;
                m_MinorArc.PenColor = value;
                m_InnerArc.PenColor = value;
                m_MajorTickLabel.FontColor = value;
            }
        }

        /// <summary>
        /// Sets the title and both value labels to one color; the getter reads the title.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color LabelColor
        {
            get { return m_TitleLabel.FontColor; }
            set
            {
                m_TitleLabel.FontColor = value;
                m_PrimaryValueLabel.FontColor = value;
                m_SecondaryValueLabel.FontColor = value;
            }
        }

        /// <summary>
        /// Read by TicksLabelLayer at the moment each label is added, so changing it does not
        /// reformat labels already present until ResetTicks rebuilds them.
        /// </summary>
        [DefaultValue("F1")]
        public String TickLabelFormat
        {
            get { return m_MajorTickLabel.Format; }
            set { m_MajorTickLabel.Format = value; }
        }

        /// <summary>
        /// Both value labels share one format, which they apply the next time their Value is set.
        /// </summary>
        [DefaultValue("F3")]
        public String ValueLabelFormat
        {
            get { return m_PrimaryValueLabel.Format; }
            set
            {
                m_PrimaryValueLabel.Format = value;
                m_SecondaryValueLabel.Format = value;
            }
        }

        [DefaultValue("Percentage")]
        public String Title
        {
            get { return m_TitleLabel.Text; }
            set { m_TitleLabel.Text = value; }
        }

        [DefaultValue("%")]
        public String PrimaryHandUnit
        {
            get { return m_PrimaryValueLabel.Unit; }
            set { m_PrimaryValueLabel.Unit = value; }
        }

        [DefaultValue("%")]
        public String SecondaryHandUnit
        {
            get { return m_SecondaryValueLabel.Unit; }
            set { m_SecondaryValueLabel.Unit = value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Double MinimumValue { get; set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Double MaximumValue { get; set; }

        /// <summary>
        /// Angles use the math convention, counter-clockwise from the 3 o'clock direction; the
        /// radian value is the stored one and the degree property converts it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float StartAngleRad { get; set; }

        /// <summary>
        /// For example 225 degrees is stored as about 3.927 radians and puts the start of the scale
        /// at the lower left.
        /// </summary>
        [DefaultValue(225.0f), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float StartAngleDeg
        {
            get { return (float)((StartAngleRad * 180.0) / Math.PI); }
            set { StartAngleRad = (float)((Math.PI * value) / 180.0); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float SweepAngleRad { get; set; }

        /// <summary>
        /// With the defaults the scale runs clockwise from 225 to 225 - 270 = -45 degrees, the
        /// lower right.
        /// </summary>
        [DefaultValue(270.0f), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float SweepAngleDeg
        {
            get { return (float)((SweepAngleRad * 180.0) / Math.PI); }
            set { SweepAngleRad = (float)((Math.PI * value) / 180.0); }
        }

        #endregion

        /// <summary>
        /// Draw order of the layers: index 0 is painted first and therefore lies underneath
        /// everything else.
        /// </summary>
        private List<ILayer> m_Layers = new List<ILayer>();
        /// <summary>
        /// Pixel center and radius of the largest circle fitting in the control, refreshed by
        /// HandlePathChanged and read by the label layers.
        /// </summary>
        private PointF m_Center = PointF.Empty;
        private float m_PhysicalRadius;

        public RadialGauge()
        {
            // Custom double-buffered painting, with a full repaint on resize so the dial rescales
            // with the control.
            SetStyle(ControlStyles.FixedHeight, true);
            SetStyle(ControlStyles.FixedWidth, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            InitializeComponent();

            #region Create layers
            
            // Each layer's geometry is set here in unit-circle terms; pen widths also scale with
            // the control, e.g. a hand width of 0.06 on a 100-pixel radius is 6 pixels.
            m_InnerArc = new ArcLayer();
            m_InnerArc.Radius = TICKSTART_RADIUS;
            m_InnerArc.PenWidth = 2.0f * MINORTICK_WIDTH;
            m_AccentArc = new ArcLayer();
            m_AccentArc.Radius = ACCENTTICK_RADIUS;
            m_AccentArc.PenWidth = MINORTICK_WIDTH;
            m_MinorArc = new ArcLayer();
            m_MinorArc.Radius = MINORTICK_RADIUS;
            m_MinorArc.PenWidth = ACCENTTICK_WIDTH; 
            m_AccentTicks = new TicksLayer();
            m_AccentTicks.InnerRadius = TICKSTART_RADIUS;
            m_AccentTicks.OuterRadius = ACCENTTICK_RADIUS;
            m_AccentTicks.Width = ACCENTTICK_WIDTH;
            m_AccentTicks.Count = 50; 
            m_MinorTicks = new TicksLayer();
            m_MinorTicks.InnerRadius = TICKSTART_RADIUS;
            m_MinorTicks.OuterRadius = MINORTICK_RADIUS;
            m_MinorTicks.Width = MINORTICK_WIDTH;
            m_MinorTicks.Count = 10; 
            m_MajorTicks = new TicksLayer();
            m_MajorTicks.InnerRadius = TICKSTART_RADIUS;
            m_MajorTicks.OuterRadius = MAJORTICK_RADIUS;
            m_MajorTicks.Width = MAJORTICK_WIDTH;
            m_MajorTicks.Count = 5;
            m_MajorTickLabel = new TicksLabelLayer();
            m_MajorTickLabel.Radius = MAJORTICK_LABEL_RADIUS;
            m_TitleLabel = new LabelLayer();
            m_TitleLabel.Radius = TITLE_LABEL_RADIUS;
            m_TitleLabel.AngleDeg = 270.0f;
            m_PrimaryHand = new HandLayer();
            m_PrimaryHand.Radius = PRIHAND_RADIUS;
            m_PrimaryHand.PenWidth = 0.06f;
            m_SecondaryHand = new HandLayer();
            m_SecondaryHand.Radius = SECHAND_RADIUS;
            m_SecondaryHand.PenWidth = 0.02f;
            m_PrimaryValueLabel = new ValueLabelLayer();
            m_PrimaryValueLabel.Radius = PRIHAND_LABEL_RADIUS;
            m_PrimaryValueLabel.AngleDeg = 270.0f;
            m_SecondaryValueLabel = new ValueLabelLayer();
            m_SecondaryValueLabel.Radius = SECHAND_LABEL_RADIUS;
            m_SecondaryValueLabel.AngleDeg = 270.0f;
            m_OuterEllipse = new EllipseLayer();
            m_OuterEllipse.Radius = 0.99f;
            m_OuterEllipse.PenWidth = 2.0f * MINORTICK_WIDTH;  

            #endregion

            #region Addlayers
            
            // Tick labels go first so that arcs, ticks, hands and value labels paint over them,
            // and the outer ellipse is added last so it lies on top.
            m_Layers.Add(m_MajorTickLabel);
            m_Layers.Add(m_InnerArc);
            m_Layers.Add(m_AccentArc);
            m_Layers.Add(m_MinorArc); 
            m_Layers.Add(m_AccentTicks);
            m_Layers.Add(m_MinorTicks);
            m_Layers.Add(m_MajorTicks);
            m_Layers.Add(m_TitleLabel);
            m_Layers.Add(m_PrimaryHand);
            m_Layers.Add(m_SecondaryHand);
            m_Layers.Add(m_PrimaryValueLabel);
            m_Layers.Add(m_SecondaryValueLabel); 
            m_Layers.Add(m_OuterEllipse);

            #endregion

            #region Layer values
            
            // These run before the initial tick labels are added below, because AddValueMember
            // formats each value with the Format present at that moment.
            this.ResetPropertyDefault(() => TickLabelFormat);
            this.ResetPropertyDefault(() => ValueLabelFormat);
            this.ResetPropertyDefault(() => Title);
            this.ResetPropertyDefault(() => PrimaryHandUnit);
            this.ResetPropertyDefault(() => SecondaryHandUnit);
            this.ResetPropertyDefault(() => StartAngleDeg);
            this.ResetPropertyDefault(() => SweepAngleDeg); 

            BackColor = Color.White;
            LabelColor = BradaTec.MainText;
            PrimaryHandColor = BradaTec.Chart0;
            SecondaryHandColor = BradaTec.Chart1;
            TickColor = BradaTec.InactiveSelection;  

            // FontScale multiplies the layer's 9-point default: 0.5 gives 4.5, which FontSize
            // raises to the 6-point floor; 0.8 gives 7.2 for the value labels.
            this.m_MajorTickLabel.FontScale = 0.5f; 
            this.m_TitleLabel.FontScale = 1.0f;
            this.m_PrimaryValueLabel.FontScale = 0.8f;
            this.m_SecondaryValueLabel.FontScale = 0.8f;
            this.MinimumValue = 0.0;
            this.MaximumValue = 100.0;

            #endregion

            // Hands are shown in the designer as a preview and hidden at run time until a caller
            // turns them on; the LicenseManager check covers the constructor, where DesignMode is
            // not yet reliable.
            PrimaryHandVisible = this.DesignMode || LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Designtime;
            SecondaryHandVisible = this.DesignMode || LicenseManager.CurrentContext.UsageMode == LicenseUsageMode.Designtime;

            // Initial labels for Count = 5 use unsigned integer math: i*100/5 gives 0, 20, 40, 60,
            // 80 and 100, six labels for six tick positions.
            for (uint i = 0; i <= m_MajorTicks.Count; ++i)
            {
                m_MajorTickLabel.AddValueMember(((i*100)/m_MajorTicks.Count));
            }

            // Preview angles that match the sample values on the default scale: 225 - 0.33*270 is
            // about 136 degrees and 225 - 0.66*270 is about 47 degrees.
            m_PrimaryHand.AngleDeg = 135.0f;
            m_PrimaryValueLabel.Value = 33.0;
            m_SecondaryHand.AngleDeg = 45.0f;
            m_SecondaryValueLabel.Value = 66.0;
            // Any change in size, position or visibility recomputes the center, radius and round
            // clip region.
            this.SizeChanged += (_sender, _e) => this.HandlePathChanged();
            this.ClientSizeChanged += (_sender, _e) => this.HandlePathChanged();
            this.Move += (_sender, _e) => this.HandlePathChanged();
            this.VisibleChanged += (_sender, _e) => this.HandlePathChanged();
            this.HandlePathChanged();
        }

        /// <summary>
        /// The background is cleared even when the control is hidden, and nothing else is drawn in
        /// that case.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;
            graphics.Clear(BackColor);

            if (!Visible)
                return;

            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            // Translating to the center and then scaling by the pixel radius lets layers draw in
            // unit coordinates, with (0,0) at the center and 1 at the edge.
            graphics.TranslateTransform(m_Center.X, m_Center.Y);
            graphics.ScaleTransform(m_PhysicalRadius, m_PhysicalRadius);
            m_Layers.ForEach(
                (_layer) =>
                    {
                        // Each layer may rotate or reset the transform, so the state is saved and
                        // restored around every layer to give the next one a clean unit-circle
                        // frame.
                        GraphicsState _graphicsState = graphics.Save();
                        _layer.Draw(this, graphics);
                        graphics.Restore(_graphicsState);
                    }
            );
        }

        /// <summary>
        /// For a 200x100 control this gives center (100, 50) and radius 50.
        /// </summary>
        private void HandlePathChanged()
        {
            this.m_Center = new PointF((this.Width/2.0f), (this.Height/2.0f));
            this.m_PhysicalRadius = Math.Min(this.Width, this.Height)/2.0f;

            using (GraphicsPath _path = new GraphicsPath())
            {
                // Setting the Region to this circle makes the control round: the corners outside
                // the dial are neither painted nor hit-tested.
                _path.AddEllipse((float) (m_Center.X - m_PhysicalRadius), (float) (m_Center.Y - m_PhysicalRadius),
                                 (2.0f*m_PhysicalRadius), (2.0f*m_PhysicalRadius));
                Region = new Region(_path);
            }

            Invalidate();
        }

        /// <summary>
        /// Picks how many major ticks the sweep should carry from the value range and label format,
        /// then rebuilds the minor and accent counts and the label list before repainting.
        /// </summary>
        public void ResetTicks()
        {
            // Starts at the largest int, so the first candidate count is always accepted.
            Int32 minWidthInChars = int.MaxValue;
            // Used when the loop below does not run, i.e. a sweep under 135 degrees, which leaves
            // one tick interval labeled only with the minimum and maximum.
            m_MajorTicks.Count= 1;
            // Here we try to determine the optimal number of ticks
            // That is the number of majors ticks (and thus labels),
            // knowing that gauge has a certain angular span
            // and each tick, should not have a too long string
            // So we try to maximize the number of ticks (hence make it readable)
            // while minimizing the size of the string
            for (uint noticks=3; noticks <= (SweepAngleDeg / 45.0f);++noticks)
            {
                // For this number of ticks
                // We now look the maximum string widths
  
                Int32 maxWidthInChars = int.MinValue;
                // Uses Count + 1 label positions, because both ends of the scale carry a label.
                for (uint j=0; j <= noticks ;++j)
                {
                    maxWidthInChars = Math.Max(maxWidthInChars, ((MinimumValue+(j*(MaximumValue-MinimumValue))/noticks).ToString(TickLabelFormat)).Length);
                }
                
                // Using <= means ties go to the larger count: with 0 to 100 and "F1", every count
                // from 3 to 6 has a widest label of "100.0" (5 chars), so 6 is kept.
                if (maxWidthInChars <= minWidthInChars)
                {
                    minWidthInChars = maxWidthInChars;
                    m_MajorTicks.Count=noticks;
                }
                
            }

            // Two minor ticks for each major interval, e.g. 6 majors give 12 minors.
            m_MinorTicks.Count = m_MajorTicks.Count*2;
            // Multiplying and dividing by the same nonzero count leaves 50, e.g. (50*12)/12 = 50.
            m_AccentTicks.Count = (50*m_MinorTicks.Count)/m_MinorTicks.Count;
            m_MajorTickLabel.ClearValueMembers();
            for (Int32 i = 0; i <= m_MajorTicks.Count; ++i)
            {
                // Evenly spaced from minimum to maximum inclusive, e.g. 0 to 100 with 6 ticks
                // gives 0, 16.67, ..., 100.
                double value = MinimumValue +
                           i*(MaximumValue - MinimumValue)/m_MajorTicks.Count;
                m_MajorTickLabel.AddValueMember(value);
            }
            Invalidate();
        }

        #region Layers Definitions

        /// <summary>
        /// Contract for everything in the layer list; Draw gets the gauge so a layer can read its
        /// angles, range and pixel geometry.
        /// </summary>
        protected interface ILayer : IDisposable
        {
            void Draw(RadialGauge parent, Graphics graphics);
        }

        /// <summary>
        /// Base for layers that draw with a disposable GDI+ tool (a pen or a brush), which is
        /// created on demand and cached.
        /// </summary>
        protected abstract class Layer<T> : ILayer where T : IDisposable
        {
            public virtual Boolean Visible { get; set; }

            public virtual float Radius { get; set; }

            /// <summary>
            /// Stored in radians; the degree property converts in both directions.
            /// </summary>
            protected float RotAngleRad { get; set; }

            protected float RotAngleDeg
            {
                get { return (float)((RotAngleRad * 180.0)/Math.PI); }
                set { RotAngleRad = (float)((value * Math.PI)/180.0); }
            }

            protected abstract T CreateDrawTool();

            private T m_DrawTool;

            /// <summary>
            /// Created on first access and kept until DisposeObject drops it, so one pen or brush
            /// is reused across paints.
            /// </summary>
            protected T DrawTool
            {
                get
                {
                    if (m_DrawTool == null)
                        m_DrawTool = CreateDrawTool();

                    return m_DrawTool;
                }
            }

            /// <summary>
            /// Width and color are wrapped in observables so that any reported change discards the
            /// cached tool, and the next access rebuilds it with the new values.
            /// </summary>
            private Observable<Single> m_DrawToolWidth = new Observable<Single>(0.0f);

            protected Single DrawToolWidth
            {
                get { return m_DrawToolWidth.Value; }
                set { m_DrawToolWidth.Value = value; }
            }

            private Observable<Color> m_DrawToolColor = new Observable<Color>(Color.Black);

            protected Color DrawToolColor
            {
                get { return m_DrawToolColor.Value; }
                set { m_DrawToolColor.Value = value; }
            }

            protected Layer()
            {
                Visible = true;
                Radius = 0;
                m_DrawToolWidth.ValueChanged += (_sender, _e) => DisposeObject();
                m_DrawToolColor.ValueChanged += (_sender, _e) => DisposeObject();
            }

            public abstract void Draw(RadialGauge parent, Graphics graphics);

            /// <summary>
            /// Resets the field to null after disposing, which is what makes the DrawTool getter
            /// create a fresh tool next time.
            /// </summary>
            protected void DisposeObject()
            {
                if (m_DrawTool != null)
                {
                    m_DrawTool.Dispose();
                    m_DrawTool = default(T);
                }
            }

            public virtual void Dispose()
            {
                DisposeObject();
            }
        }

        /// <summary>
        /// Brush-based layer; only the color matters here, so a color change is what rebuilds the
        /// SolidBrush.
        /// </summary>
        protected abstract class BrushLayer : Layer<Brush>
        {
            public Color BrushColor
            {
                get { return DrawToolColor; }
                set { DrawToolColor = value; }
            }

            public Brush Brush
            {
                get { return DrawTool; }
            }

            protected override Brush CreateDrawTool()
            {
                return new SolidBrush(BrushColor);
            }
        }

        /// <summary>
        /// Adds a font to a brush layer, whose brush color doubles as the font color.
        /// </summary>
        protected abstract class FontLayer : BrushLayer
        {
            private Observable<Single> m_FontSize = new Observable<float>(9.0f);
            private Observable<FontStyle> m_FontStyle = new Observable<FontStyle>(FontStyle.Regular);

            protected Font Font { get; private set; }

            private const TelneVoFontType DefaultFontType = TelneVoFontType.NORMAL_FONT; 

            public FontFamily FontFamily {
                // Always the normal font family, whatever FontStyle or FontSize say; LabelLayer
                // uses it to build text paths.
                get { return FontManager.GetFontFamily(TelneVoFontType.NORMAL_FONT); }
            }

            /// <summary>
            /// Write-only and relative: each assignment multiplies the current size, so setting 0.5
            /// twice on a 9-point font gives 4.5 and then 3, both raised to 6.
            /// </summary>
            public Single FontScale
            {
                set { FontSize = value*FontSize; }
            }

            public Single FontSize
            {
                get { return m_FontSize.Value; } 
                // Values below FONT_SIZE_MIN are raised to it before being stored, and storing
                // triggers a font rebuild.
                set { m_FontSize.Value = Math.Max(RadialGauge.FONT_SIZE_MIN, value); }
            }

            public FontStyle FontStyle 
            { 
                get { return m_FontStyle.Value; } 
                set { m_FontStyle.Value = value; }
            }

            public Color FontColor
            {
                get { return BrushColor; }
                set { BrushColor = value; }
            }

            /// <summary>
            /// The font is built once up front with the default 9-point regular size, and again
            /// whenever size or style changes.
            /// </summary>
            protected FontLayer()
            {
                m_FontSize.ValueChanged += (_sender, _e) => createFont();
                m_FontStyle.ValueChanged += (_sender, _e) => createFont();
                createFont();
            }

            private void createFont()
            {
                 Font = FontManager.GetFont(TelneVoFontType.NORMAL_FONT, FontSize, FontStyle);
            }
        }

        /// <summary>
        /// Pen-based layer; both color and width feed the cached Pen, so changing either rebuilds
        /// it.
        /// </summary>
        protected abstract class PenLayer : Layer<Pen>
        {
            public Color PenColor
            {
                get { return DrawToolColor; }
                set { DrawToolColor = value; }
            }

            public Single PenWidth
            {
                get { return DrawToolWidth; }
                set { DrawToolWidth = value; }
            }

            public virtual Pen Pen
            {
                get { return DrawTool; }
            }

            protected override Pen CreateDrawTool()
            {
                return new Pen(PenColor, PenWidth);
            }
        }

        /// <summary>
        /// Sets the line caps on every access, so a pen rebuilt after a color or width change still
        /// gets them.
        /// </summary>
        protected abstract class CapPenLayer : PenLayer
        {
            public override Pen Pen
            {
                get
                {
                    base.Pen.EndCap = LineCap.Triangle;
                    base.Pen.StartCap = LineCap.RoundAnchor;
                    return base.Pen;
                }
            }
        }

        protected class HandLayer : CapPenLayer
        {
            public String Name { get; set; }

            public float AngleRad
            {
                get { return RotAngleRad; }
                set { RotAngleRad = value; }
            }

            public float AngleDeg
            {
                get { return RotAngleDeg; }
                set { RotAngleDeg = value; }
            }

            /// <summary>
            /// Maps a value onto the scale as a fraction of the range, clamped to -10%..110% so the
            /// hand can point slightly past either end, then turns clockwise from the start angle.
            /// </summary>
            public void SetAngle(RadialGauge parent, Double value)
            {
                Double hvalue = (value - parent.MinimumValue)/(parent.MaximumValue - parent.MinimumValue);
                // Example with range 0..100, start 225 and sweep 270: value 50 gives 225 - 0.5*270
                // = 90 degrees, straight up; value 120 is clamped to 1.1 and gives -72 degrees.
                AngleDeg = (float) (parent.StartAngleDeg - Math.Max(Math.Min(hvalue, 1.10f), -0.10f) * parent.SweepAngleDeg);
            }

            public HandLayer()
            {
                // Hands start hidden; the gauge's visibility properties turn them on.
                Visible = false;
            }

            public override void Draw(RadialGauge parent, Graphics graphics)
            {
                if (!Visible)
                    return;

                // Y is negated because screen y grows downward while the angle is
                // counter-clockwise from 3 o'clock.
                float x = (float) (Radius*Math.Cos(AngleRad));
                float y = (float) (-Radius*Math.Sin(AngleRad));
                graphics.DrawLine(Pen, new PointF(0.00f, 0.00f), new PointF(x, y));
            }
        }

        protected class EllipseLayer : PenLayer
        {
            public EllipseLayer()
            {
                
            }

            public override void Draw(RadialGauge parent, Graphics graphics)
            {
                if (!Visible)
                    return;

                // Centered on the origin in unit coordinates, so a radius of 0.99 sits just inside
                // the round clip region.
                graphics.DrawEllipse(Pen, (-Radius), (-Radius), (2.0f * Radius), (2.0f * Radius));
            }
        }

        protected class ArcLayer : PenLayer
        {
            public ArcLayer()
            {
            }

            public override void Draw(RadialGauge parent, Graphics graphics)
            {
                if (!Visible)
                    return;

                // GDI+ measures arc angles clockwise, so the start is negated; with defaults the
                // arc begins at -225 (lower left) and runs 270 degrees clockwise to the lower
                // right.
                graphics.DrawArc(Pen, (-Radius), (-Radius), (2.0f*Radius), (2.0f*Radius), -parent.StartAngleDeg, parent.SweepAngleDeg);
            }
        }

        /// <summary>
        /// Ring of evenly spaced rectangular ticks drawn from InnerRadius outward to OuterRadius,
        /// which is the layer's Radius.
        /// </summary>
        protected class TicksLayer : BrushLayer
        {
            public float InnerRadius { get; set; }

            public float OuterRadius
            {
                get { return Radius; }
                set { Radius = value; }
            }

            public float Width { get; set; }

            public UInt32 Count { get; set; }

            public TicksLayer()
            {
                Width = 0.0f;
                Count = 0;
            }

            public override void Draw(RadialGauge parent, Graphics graphics)
            {
                // A zero count would make the slice angle a division by zero, and a zero width
                // would draw nothing.
                if (!Visible || Count == 0 || Width <= 0.0f)
                    return;

                // Each tick is drawn pointing along +y (straight down, -90 degrees); rotating
                // counter-clockwise by start + 90 moves that direction onto the start angle.
                float angle = parent.StartAngleDeg + 90.0f;
                float sliceAngle = (parent.SweepAngleDeg / Count);
                graphics.RotateTransform(-angle);

                // Count + 1 ticks are drawn so both ends of the sweep get one, e.g. Count = 5 over
                // 270 degrees gives six ticks 54 degrees apart, each step turning clockwise.
                for (UInt32 i = 0; i <= Count; ++i)
                {
                    graphics.FillRectangle(Brush, (-Width / 2.0f), InnerRadius, Width,
                                                                (OuterRadius - InnerRadius));
                    graphics.RotateTransform(sliceAngle);
                }
            }
        }

        /// <summary>
        /// Single text placed at a polar position (Radius, Angle) around the center, with the text
        /// kept upright.
        /// </summary>
        protected class LabelLayer : FontLayer
        {
            public virtual String Text { get; set; }

            public float AngleRad
            {
                get { return RotAngleRad; }
                set { RotAngleRad = value; }
            }

            public float AngleDeg
            {
                get { return RotAngleDeg; }
                set { RotAngleDeg = value; }
            }

            public LabelLayer()
            {
            }

            public override void Draw(RadialGauge parent, Graphics graphics)
            {
                // Blank or whitespace text draws nothing.
                if (!Visible || String.IsNullOrWhiteSpace(Text))
                    return;

                PointF center = parent.m_Center;
                float physicalRadius = parent.m_PhysicalRadius;
                SizeF textSize = graphics.MeasureString(Text, Font);
                // Drops the unit-circle scaling so the text is laid out in pixels, where font
                // sizes are meaningful.
                graphics.ResetTransform();
                // Offsetting by half the measured size centers the text on its anchor point; with
                // AngleDeg 270 the anchor is straight below the center, e.g. 0.2 of the radius for
                // the title.
                graphics.TranslateTransform((-textSize.Width) / 2.0f, (-textSize.Height) / 2.0f);
                graphics.TranslateTransform((float)(center.X + physicalRadius * Radius * Math.Cos(AngleRad)),
                                            (float)(center.Y - physicalRadius * Radius * Math.Sin(AngleRad)));
                using (GraphicsPath _path = new GraphicsPath())
                {
                    // The path's size is given in pixels, so points are converted by DpiY/72: 9
                    // points at 96 dpi becomes 12 pixels.
                    _path.AddString(Text, FontFamily, (Int32)FontStyle, (FontSize * graphics.DpiY) / 72.0f,
                                    new PointF(0.0f, 0.0f), StringFormat.GenericTypographic);
                    // A 3-pixel white outline is stroked before the fill so the text stays
                    // readable where it crosses ticks or hands.
                    using (Pen _optpen = new Pen(Brushes.White, 3.0f))
                        graphics.DrawPath(_optpen, _path);
                    graphics.FillPath(Brush, _path);
                }
            }
        }
        
        /// <summary>
        /// Label whose text comes from a number: Value formats it with Format and appends Unit, so
        /// both must be set before Value, e.g. 33.0 with "F3" and "%" gives "33.000%" under a
        /// period-decimal culture.
        /// </summary>
        protected class ValueLabelLayer : LabelLayer
        {
            public String Unit { get; set; }
            public String Format { get; set; }
            public double Value
            {
                set { base.Text = value.ToString(Format) + Unit; }
            }

            // Hides the setter of the base class property, the text is set through Value.
            public new String Text
            {
                get { return base.Text; }
            }    
        }

        /// <summary>
        /// Ring of tick labels, one per stored string, spread evenly over the sweep and rotated to
        /// follow the dial.
        /// </summary>
        protected class TicksLabelLayer : FontLayer
        {
            private List<String> m_Labels = new List<string>();

            public String Format { get; set; }

            public TicksLabelLayer()
            {
            }

            public void ClearValueMembers()
            {
                m_Labels.Clear();
            }

            /// <summary>
            /// The value is formatted immediately, so the stored string keeps the Format in effect
            /// at this call.
            /// </summary>
            public void AddValueMember(double value)
            {
                m_Labels.Add(value.ToString(Format));
            }

            public override void Draw(RadialGauge parent, Graphics graphics)
            {
                if (!Visible || m_Labels.Count <= 0)
                    return;

                PointF center = parent.m_Center;
                float physicalRadius = parent.m_PhysicalRadius;
                // Text is drawn upward from the center (90 degrees); rotating counter-clockwise by
                // start + 270 puts the first label on the start angle, since 90 + start + 270 is
                // start modulo 360.
                float angle = parent.StartAngleDeg + 270.0f;
                // Labels mark both ends, so n labels give n - 1 intervals, e.g. 6 labels over 270
                // degrees are 54 degrees apart.
                float sliceAngle = (parent.SweepAngleDeg / (m_Labels.Count - 1));
                // Near line alignment puts the top of each label at the label radius, so the text
                // extends inward toward the center.
                StringFormat format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
                // Works in pixels around the center, so label size follows the font rather than
                // the dial radius.
                graphics.ResetTransform();
                graphics.TranslateTransform(center.X, center.Y);
                graphics.RotateTransform(-angle);
                foreach (String label in m_Labels)
                {
                    graphics.DrawString(label, Font, Brush, 0.0f, -(physicalRadius * Radius), format);
                    graphics.RotateTransform(sliceAngle);
                }
            }
        }

        #endregion

        /// <summary>
        /// Releases the designer component container before the base control cleans up.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// AutoScaleMode None keeps the form's font or DPI scaling from resizing the gauge; its
        /// size comes only from the control's own bounds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }

        #endregion
    }
}
