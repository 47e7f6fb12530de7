/*
 * Draws a flat, owner-painted button as a round LED centred in its client area. The LED's colours
 * come from the palette entry at index LEDState. OnPaint clears to the normal or the hover
 * background, using the flags set by the mouse overrides, then draws the LED into an LEDSize
 * bitmap and copies it to the centre. Setting LEDState or HoverBackColor goes through an
 * Observable whose ValueChanged repaints the button. Several inherited Button properties are
 * redeclared getter-only and hidden from the designer, so they cannot be set through an LEDButton
 * reference.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    #region LEDButton

    [ToolboxBitmap(typeof(Button))]
    public partial class LEDButton
      : Button
    {
        /// <summary>
        /// Read once when the type is initialised; each new button starts its m_HoverBackColor from
        /// this value.
        /// </summary>
        public static readonly Color DefaultHoverBackColor = BradaTec.MouseOverBackColor;

        #region LEDButton Public methods

        public LEDButton()
          : base()
        {
          this.SetStyle(ControlStyles.DoubleBuffer, true);
          this.SetStyle(ControlStyles.UserPaint, true);

          // FlatStyle, FlatAppearance and UseVisualStyleBackColor are redeclared getter-only
          // below, so the constructor sets them through base.
          base.FlatStyle = FlatStyle.Flat;
          this.FlatAppearance.BorderSize = 0;
          this.FlatAppearance.BorderColor = Color.White;
          // These copy HoverBackColor only once, at construction; OnPaint reads HoverBackColor
          // afresh on every paint.
          this.FlatAppearance.MouseOverBackColor = HoverBackColor;
          this.FlatAppearance.MouseDownBackColor = HoverBackColor;
          this.FlatAppearance.CheckedBackColor = HoverBackColor;

          base.UseVisualStyleBackColor = true;

          // Each change of the hover colour or the LED state invalidates the button, so the next
          // paint shows the new value.
          m_HoverBackColor.ValueChanged += (_sender, _e) => this.Invalidate();
          m_LEDState.ValueChanged += (_sender, _e) => this.Invalidate();
        }

        #endregion

        #region LEDButton Public method overridings

        /// <summary>
        /// The base is always told false, whatever value the form passes, so the button is never
        /// marked as the form's default button.
        /// </summary>
        public override void NotifyDefault(bool value)
        {
            base.NotifyDefault(false);
        }

        /// <summary>
        /// Ignores proposedSize and the text: the preferred size is a square of LEDSize, which is
        /// 16×16 unless a subclass overrides LEDSize.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
          return new Size(LEDSize, LEDSize);
        }

        /// <summary>
        /// m_Pressed and m_Hover are read only in OnPaint, to choose the background colour.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
          m_Pressed = false;
          base.OnMouseUp(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
          m_Pressed = true;
          base.OnMouseDown(e);
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
          m_Hover = true;
          base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
          m_Hover = false;
          base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
          Graphics g = e.Graphics;
          g.SmoothingMode = SmoothingMode.AntiAlias;

          Color backColor;
          {
            // Disabled buttons always get BackColor. Hovered or pressed buttons get
            // HoverBackColor, unless it is Color.Empty, in which case BackColor is used.
            if (!this.Enabled) backColor = this.BackColor;
            else if (m_Hover || m_Pressed) backColor = (HoverBackColor.IsEmpty) ? this.BackColor : HoverBackColor;
            else backColor = this.BackColor;
          }
          // base.OnPaint is never called, so the button's text is not drawn and Paint event
          // handlers are not raised.
          g.Clear(backColor);

          // The LED is drawn into an LEDSize bitmap, so DrawLED takes its size from the bitmap's
          // clip bounds and not from the control's size.
          Bitmap bmp = new Bitmap(LEDSize, LEDSize);
          using (Graphics _g = Graphics.FromImage(bmp))
          {
            _g.SmoothingMode = SmoothingMode.HighQuality;
            DrawLED(_g);

            // Centres the LED with integer division. For example, a 24×20 client area gives diffs
            // of 8 and 4, so the LED is drawn at (4, 2). A client smaller than LEDSize gives
            // negative offsets, and the LED is clipped on both sides.
            int wDiff = this.ClientSize.Width - LEDSize;
            int hDiff = this.ClientSize.Height - LEDSize;
            g.DrawImage(bmp, wDiff / 2, hDiff / 2, LEDSize, LEDSize);
          }
        }

        #endregion

        #region LEDButton Public props

        protected virtual int LEDSize { get { return 16; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LEDColorSet[] LEDColorPalette { get { return LEDColorPaletteDefault.ColorSet; } }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LEDState { get { return m_LEDState.Value; } set { m_LEDState.Value = value; } }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color LEDColor { get { return this.LEDColorPalette[LEDState].Color; } }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color LEDDarkColor { get { return this.LEDColorPalette[LEDState].DarkColor; } }

        private Observable<Color> m_HoverBackColor = new Observable<Color>(DefaultHoverBackColor);
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color HoverBackColor { get { return m_HoverBackColor.Value; } set { m_HoverBackColor.Value = value; } }

        /// <summary>
        /// These new getter-only declarations stop an LEDButton reference from setting the values,
        /// but a reference typed as Button still reaches the base setters.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Image Image { get { return base.Image; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ContentAlignment ImageAlign { get { return base.ImageAlign; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new TextImageRelation TextImageRelation { get { return base.TextImageRelation; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FlatStyle FlatStyle { get { return base.FlatStyle; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FlatButtonAppearance FlatAppearance { get { return base.FlatAppearance; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool UseVisualStyleBackColor { get { return base.UseVisualStyleBackColor; } }

        #endregion

        #region LEDButton Private fields

        private bool m_Hover;
        private bool m_Pressed;

        private Observable<int> m_LEDState = new Observable<int>(0);

        #endregion

        #region LEDButton Private methods
        
        private void DrawLED(Graphics g)
        {
          float size;
          {
            // The square is the smaller side of the bitmap, less one pixel so the 1-pixel outline
            // stays inside the bitmap, and never below 1. A 16×16 bitmap gives 15.
            size = System.Math.Min(g.VisibleClipBounds.Width, g.VisibleClipBounds.Height);
            size = System.Math.Max(size - 1, 1);
          }
          RectangleF rect = new RectangleF(0, 0, size, size);

          // The LED is built in layers: a solid dark disc, a radial gradient from LEDColor at the
          // centre to transparent at the rim, a white highlight, then the outline.
          using (SolidBrush darkBrush = new SolidBrush(LEDDarkColor))
          {
            g.FillEllipse(darkBrush, rect);
          }

          using (GraphicsPath path = new GraphicsPath())
          {
            path.AddEllipse(rect);
            using (PathGradientBrush pathBrush = new PathGradientBrush(path))
            {
              pathBrush.CenterColor = LEDColor;
              pathBrush.SurroundColors = new Color[] { Color.FromArgb(0, pathBrush.CenterColor) };
              g.FillEllipse(pathBrush, rect);
            }
          }

          using (GraphicsPath path = new GraphicsPath())
          {
            // The highlight sits up and to the left. With size 15, the offset is 2.25 and the
            // highlight is 12 wide, so its ellipse spans −2.25 to 9.75 and the part outside the
            // bitmap is clipped.
            float glowSizeOver = size * 0.15f;
            float glowSize = rect.Width * 0.8f;
            RectangleF glowRect = new RectangleF(
              rect.X - glowSizeOver,
              rect.Y - glowSizeOver,
              glowSize,
              glowSize);

            path.AddEllipse(glowRect);
            using (PathGradientBrush pathBrush = new PathGradientBrush(path))
            {
              // Semi-opaque white at the centre (alpha 180), fading to fully transparent white at
              // the ellipse edge.
              pathBrush.CenterColor = Color.FromArgb(180, 255, 255, 255);
              pathBrush.SurroundColors = new Color[] { Color.FromArgb(0, 255, 255, 255) };
              g.FillEllipse(pathBrush, glowRect);
            }
          }

          using (Pen outline = new Pen(Color.FromArgb(85, Color.Black), 1))
          {
            g.DrawEllipse(outline, rect);
          }
        }

        #endregion
    }

    #endregion
}
