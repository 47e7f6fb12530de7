/*
 * Gives forms and user controls a shared setup: full double buffering, redraw on resize, no
 * automatic scaling and a white background. Each class holds three Observable font parameters
 * (type, scale and style). The constructor applies them once, then subscribes so that every later
 * change rebuilds the font with FontManager.InheritFont and stores it through base.Font. The
 * inherited Font, AutoScaleMode, BackColor and DoubleBuffered, and the form's Icon, are redeclared
 * getter-only, so subclasses change the font only through FontType, FontScale and FontStyle.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelneVo.Library.GUI.Properties;
using TelneVo.Resources;

namespace TelneVo.Library.GUI
{
    #region TelneVoFormBase

    public class TelneVoFormBase
      : Form
      , ITelneVoControl
    {
        #region TelneVoFormBase Public methods

        /// <summary>
        /// Protected, so only derived forms can be created from this class.
        /// </summary>
        protected TelneVoFormBase()
          : base()
        {
          // AllPaintingInWmPaint with OptimizedDoubleBuffer paints into an off-screen buffer to
          // avoid flicker; ResizeRedraw repaints the whole form whenever its size changes.
          this.SetStyle(
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer |
            ControlStyles.ResizeRedraw,
            true);

          // AutoScaleMode.None turns off WinForms automatic scaling; the font comes from
          // FontManager instead.
          base.AutoScaleMode = AutoScaleMode.None;
          base.BackColor = Color.White;
          base.Icon = Properties.Resources.WELREVEX;
          base.DoubleBuffered = true;

          // Called before the subscriptions, so the defaults (BITMAP_DEFAULT, scale 1, Regular)
          // are applied once here. The field initializers have already created the Observables by
          // this point.
          handleFontParamChanged();
          
          // Each parameter change rebuilds the font, so setting all three properties in a row can
          // call InheritFont up to three times.
          m_FontType.ValueChanged += (_sender, _e) => this.handleFontParamChanged();
          m_FontScale.ValueChanged += (_sender, _e) => this.handleFontParamChanged();
          m_FontStyle.ValueChanged += (_sender, _e) => this.handleFontParamChanged();
        }
        #endregion

        #region TelneVoFormBase Public props

        /// <summary>
        /// Getter only: the font is changed through FontType, FontScale and FontStyle. A font set
        /// through a base Form reference is replaced on the next parameter change.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Font Font { get { return base.Font; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TelneVoFontType FontType
        {
            get { return m_FontType.Value; }
            set { m_FontType.Value = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float FontScale
        {
            get { return m_FontScale.Value; }
            set { m_FontScale.Value = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FontStyle FontStyle
        {
            get { return m_FontStyle.Value; }
            set { m_FontStyle.Value = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new AutoScaleMode AutoScaleMode { get { return base.AutoScaleMode; } }
        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Color BackColor { get { return base.BackColor; } }
        /// <summary>
        /// Visible in the property grid but getter only; the icon is fixed by the constructor.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Icon Icon { get { return base.Icon; } }

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected new bool DoubleBuffered { get { return base.DoubleBuffered; } }
        #endregion

        #region TelneVoFormBase Private fields
        /// <summary>
        /// Initial font parameters, read by the first handleFontParamChanged call in the
        /// constructor.
        /// </summary>
        private Observable<TelneVoFontType> m_FontType = new Observable<TelneVoFontType>(TelneVoFontType.BITMAP_DEFAULT);
        private Observable<float> m_FontScale = new Observable<float>(1f);
        private Observable<FontStyle> m_FontStyle = new Observable<FontStyle>(FontStyle.Regular);
        #endregion

        #region TelneVoFormBase Private methods
        /// <summary>
        /// Writes through base.Font because the redeclared Font property has no setter.
        /// </summary>
        private void handleFontParamChanged()
        {
            base.Font = FontManager.InheritFont(this.FontType, this.FontScale, this.FontStyle);
        }
        #endregion
    }

    #endregion

    #region TelneVoUserControlBase

    /// <summary>
    /// Panel counterpart of TelneVoFormBase with the same font and painting rules but no icon.
    /// </summary>
    [ToolboxItem(false)]
    public class TelneVoUserControlBase
      : UserControl
      , ITelneVoControl
    {
        #region TelneVoUserControlBase Public methods

        /// <summary>
        /// Same setup as TelneVoFormBase, including the font applied once before subscribing.
        /// </summary>
        protected TelneVoUserControlBase()
          : base()
        {

          this.SetStyle(
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.OptimizedDoubleBuffer |
              ControlStyles.ResizeRedraw,
            true);

          base.AutoScaleMode = AutoScaleMode.None;
          base.BackColor = Color.White;
          base.DoubleBuffered = true;

          handleFontParamChanged();

          m_FontType.ValueChanged += (_sender, _e) => this.handleFontParamChanged();
          m_FontScale.ValueChanged += (_sender, _e) => this.handleFontParamChanged();
          m_FontStyle.ValueChanged += (_sender, _e) => this.handleFontParamChanged();
        }

        #endregion

        #region TelneVoUserControlBase Public props

        [Browsable(false)]
        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Font Font { get { return base.Font; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TelneVoFontType FontType
        {
          get { return m_FontType.Value; }
          set { m_FontType.Value = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float FontScale
        {
          get { return m_FontScale.Value; }
          set { m_FontScale.Value = value; }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FontStyle FontStyle
        {
          get { return m_FontStyle.Value; }
          set { m_FontStyle.Value = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new AutoScaleMode AutoScaleMode { get { return base.AutoScaleMode; } }
        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Color BackColor { get { return base.BackColor; } }

        [ReadOnly(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected new bool DoubleBuffered { get { return base.DoubleBuffered; } }
        #endregion

        #region TelneVoUserControlBase Private fields
        /// <summary>
        /// Same defaults as the form class, so a user control and a form with no settings changed
        /// get the same font.
        /// </summary>
        private Observable<TelneVoFontType> m_FontType = new Observable<TelneVoFontType>(TelneVoFontType.BITMAP_DEFAULT);
        private Observable<float> m_FontScale = new Observable<float>(1f);
        private Observable<FontStyle> m_FontStyle = new Observable<FontStyle>(FontStyle.Regular);
        #endregion

        #region TelneVoUserControlBase Private methods
        /// <summary>
        /// Writes through base.Font, as the hiding Font property here is getter-only as well.
        /// </summary>
        private void handleFontParamChanged()
        {
          base.Font = FontManager.InheritFont(this.FontType, this.FontScale, this.FontStyle);
        }
        #endregion
    }

    #endregion
}
