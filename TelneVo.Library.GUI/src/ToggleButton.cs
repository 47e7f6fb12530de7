/*
 * Panel that hosts a private MaximToggleButton subclass and exposes its AutoCheck, Checked and
 * Text properties. The inner button's Click and CheckedChanged are raised again as this panel's
 * own events, with the panel as sender. Its text switches between TextOnChecked and
 * TextOnUnchecked whenever the check state or either string changes. The top padding keeps the
 * fixed-height button vertically centred, and CheckedChanged can be muted through
 * CheckedChangedEventLock.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelneVo.Resources;

using MaximStyle;


namespace TelneVo.Library.GUI
{
    // Why don't I use <see cref="WelrevexToggleButton"/>.CheckedChanged and Click events?
    // - Because <see cref="WelrevexToggleButton"/> inherits <see cref="CheckBox"/>. It has internal <see cref="ButtonBase"/> object to handle Click event and <see cref="CheckBox"/> uses it.
    // - So if you call <see cref="WelrevexToggleButton"/>.PerformClick method, it'll occur not <see cref="WelrevexToggleButton"/>.Click event but <see cref="ButtonBase"/>.Click on <see cref="WelrevexToggleButton"/> object.
    // - To prevent the above issue, I've made Click event arrangement, from inside object to outside object.
    public class ToggleButton : System.Windows.Forms.Panel
    {
        /// <summary>
        /// The only child control; it is created here and added to Controls in the constructor.
        /// </summary>
        private WelrevexToggleButton m_WelrevexToggleButton = new WelrevexToggleButton();
        /// <summary>
        /// Both observable strings run updateTextOnCheckState on ValueChanged, so a new label shows
        /// at once if it matches the current state.
        /// </summary>
        private ObservableString m_TextOnChecked = new ObservableString();
        private ObservableString m_TextOnUnchecked = new ObservableString();

        #region + Events

        /// <summary>
        /// Hides the inherited Click; it is raised only from WelrevexToggleButton_Click, with this
        /// panel as sender.
        /// </summary>
        public event EventHandler Click;
        /// <summary>
        /// Raised after the text update, and skipped while m_CheckedChangedEventTap is suspended.
        /// </summary>
        public event EventHandler CheckedChanged;

        #endregion

        #region + Properties

        [DefaultValue(true)]
        public bool AutoCheck
        {
            get
            {
                return m_WelrevexToggleButton.AutoCheck;
            }
            set
            {
                m_WelrevexToggleButton.AutoCheck = value;
            }
        }

        [DefaultValue(false)]
        public bool Checked
        {
            get
            {
                return m_WelrevexToggleButton.Checked;
            }
            set
            {
                m_WelrevexToggleButton.Checked = value;
            }
        }

        /// <summary>
        /// Applied to Text only while checked and only when IsMeaningful returns true for it;
        /// otherwise Text keeps its previous value.
        /// </summary>
        [DefaultValue(null)]
        public string TextOnChecked
        {
            get
            {
                return m_TextOnChecked.Value;
            }
            set
            {
                m_TextOnChecked.Value = value;
            }
        }

        [DefaultValue(null)]
        public string TextOnUnchecked
        {
            get
            {
                return m_TextOnUnchecked.Value;
            }
            set
            {
                m_TextOnUnchecked.Value = value;
            }
        }

        #endregion

        #region + Fixed properties

        /// <summary>
        /// Reads and writes the inner button's text, so a value set here is replaced at the next
        /// check change when a matching state text passes IsMeaningful.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            get
            {
                return m_WelrevexToggleButton.Text;
            }
            set
            {
                m_WelrevexToggleButton.Text = value;
            }
        }

        /// <summary>
        /// The setter is private so that only OnClientSizeChanged positions the inner button.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public Padding Padding
        {
            get
            {
                return base.Padding;
            }
            private set
            {
                base.Padding = value;
            }
        }

        #endregion

        #region + Hidden properties

        /// <summary>
        /// Reading CheckedChangedEventLock returns a fresh flag from GetOneTimeFlag each time; the
        /// CheckedChanged re-raise checks IsSuspended on this tap.
        /// </summary>
        private Tap m_CheckedChangedEventTap = new Tap();

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DisposableFlag CheckedChangedEventLock
        {
            get
            {
                return m_CheckedChangedEventTap.GetOneTimeFlag();
            }
        }
        #endregion

        public ToggleButton()
        {
            // Initialize custom styles for drawing.

            SetStyle(ControlStyles.ResizeRedraw, true);

            SuspendLayout();
            m_WelrevexToggleButton.SuspendLayout();
            // With AutoSize on and no docking, the inner button sizes itself to its text and sits
            // at the panel's padding offset.
            m_WelrevexToggleButton.AutoSize = true;
            m_WelrevexToggleButton.Dock = DockStyle.None;
            m_WelrevexToggleButton.Click += WelrevexToggleButton_Click;
            m_WelrevexToggleButton.CheckedChanged += WelrevexToggleButton_CheckedChanged;

            Controls.Add(m_WelrevexToggleButton);

            m_TextOnChecked.ValueChanged += (_sender, _e) => updateTextOnCheckState();
            m_TextOnUnchecked.ValueChanged += (_sender, _e) => updateTextOnCheckState();
            // Applies the label for the initial check state before layout resumes.
            updateTextOnCheckState();

            m_WelrevexToggleButton.ResumeLayout(false);
            m_WelrevexToggleButton.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private class WelrevexToggleButton : MaximStyle.MaximToggleButton
        {
            /// <summary>
            /// This fixed height serves both as the preferred height and as the basis for vertical
            /// centring.
            /// </summary>
            public const int PreferredHeight = 17;
            public const int TextLocationX = 28;
            public const int TextHorizontalMargin = 8;

            /// <summary>
            /// Width is the measured text width plus 2 plus 28 plus 8, truncated to int; for
            /// example, text measuring 50.6 px gives (int)88.6 = 88, so the size is 88 x 17.
            /// </summary>
            public Size GetPreferredSize( string text )
            {
                Size preferredSize;

                // Reading Handle creates the window handle if it does not exist yet.
                using(Graphics g = Graphics.FromHwnd(Handle))
                {
                    SizeF size = g.MeasureString(text, Font);
                    preferredSize = new Size((int)(size.Width + 2 + TextLocationX + TextHorizontalMargin), PreferredHeight);
                }

                return preferredSize;
            }

            /// <summary>
            /// Ignores proposedSize; the result depends only on the current Text.
            /// </summary>
            public override Size GetPreferredSize( Size proposedSize )
            {
                return GetPreferredSize(Text);
            }
        }

        /// <summary>
        /// Returns the inner button's size unchanged; the panel's own padding is not added.
        /// </summary>
        public override Size GetPreferredSize( Size proposedSize )
        {
            return m_WelrevexToggleButton.GetPreferredSize(proposedSize);
        }

        public Size GetPreferredSize( string text )
        {
            return m_WelrevexToggleButton.GetPreferredSize(text);
        }

        #region OnEvents

        /// <summary>
        /// Top padding is (height - 17) / 2 with integer division: a client height of 30 gives 6
        /// and a height of 10 gives -3. Left and right are kept and bottom is set to 0.
        /// </summary>
        protected override void OnClientSizeChanged( EventArgs e )
        {
            base.OnClientSizeChanged(e);

            //  Center aligning
            Padding = new Padding(Padding.Left, (ClientSize.Height - WelrevexToggleButton.PreferredHeight) / 2, Padding.Right, 0);
        }

        #endregion

        /// <summary>
        /// If the text for the current state fails IsMeaningful, the old label stays, even if it
        /// belonged to the other state.
        /// </summary>
        private void updateTextOnCheckState()
        {
            if(m_WelrevexToggleButton.Checked)
            {
                if(TextOnChecked.IsMeaningful())
                    Text = TextOnChecked;
            }
            else
            {
                if(TextOnUnchecked.IsMeaningful())
                    Text = TextOnUnchecked;
            }
        }

        private void WelrevexToggleButton_Click( object sender, EventArgs e )
        {
            // Re-raises the inner click as this panel's Click event through ThreadTool.SafeInvoke.
            ThreadTool.SafeInvoke(Click, this);
        }

        private void WelrevexToggleButton_CheckedChanged( object sender, EventArgs e )
        {
            // Runs before the lock check, so the label follows the check state even while the
            // event is muted.
            updateTextOnCheckState();

            if( !m_CheckedChangedEventTap.IsSuspended )
                ThreadTool.SafeInvoke(CheckedChanged, this);
        }
    }
}
