// A number edited two ways: a text box showing it (through ValueToTextCallback, with Unit after
// it) and a horizontal track bar beside it. Value is the number as the caller keeps it; the track
// bar shows it as ConvTypes reads it: SignBit takes a ConvBits-wide Value as a signed number (so
// Minimum and Maximum are signed), ReverseDirection runs the bar from Maximum on the left to
// Minimum on the right. TextBoxHTrackBarRW also takes typed text back into Value.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    public class TextBoxHTrackBar : UserControl
    {
        [Flags]
        public enum ConvType
        {
            None = 0,
            ReverseDirection = 1 << 0,
            SignBit = 1 << 1,
        }

        #region Fields

        protected System.Windows.Forms.TableLayoutPanel m_TableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        protected TextBox m_TextBox = new TextBox();
        protected TrackBar m_TrackBar = new TrackBar();
        private int m_Value;
        private int m_Minimum;
        private int m_Maximum = 10;
        private int m_ConvBits = 32;
        private ConvType m_ConvTypes = ConvType.None;
        private string m_Unit;
        private bool m_IsUnitHidden;
        private Tap m_TrackBarEventTap = new Tap();
        private Func<TextBoxHTrackBar, int, string> m_ValueToTextCallback;

        #endregion

        public event EventHandler ValueChanged;

        public TextBoxHTrackBar()
        {
            SuspendLayout();
            m_TableLayoutPanel.SuspendLayout();
            m_TableLayoutPanel.ColumnCount = 2;
            m_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            m_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            m_TableLayoutPanel.RowCount = 1;
            m_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            m_TableLayoutPanel.Dock = DockStyle.Fill;
            m_TableLayoutPanel.Margin = Padding.Empty;
            m_TableLayoutPanel.AutoSize = true;
            m_TextBox.Dock = DockStyle.Fill;
            m_TextBox.ReadOnly = true;
            m_TrackBar.AutoSize = false;
            m_TrackBar.Height = m_TextBox.PreferredHeight;
            m_TrackBar.Dock = DockStyle.Fill;
            m_TrackBar.TickStyle = TickStyle.None;
            m_TrackBar.ValueChanged += TrackBar_ValueChanged;
            m_TableLayoutPanel.Controls.Add(m_TextBox, 0, 0);
            m_TableLayoutPanel.Controls.Add(m_TrackBar, 1, 0);
            Controls.Add(m_TableLayoutPanel);
            updateTrackBarRange();
            m_TableLayoutPanel.ResumeLayout(false);
            m_TableLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
            UpdateText();
        }

        #region Properties

        /// <summary>
        /// A change raises ValueChanged and shows the new value in both parts. It is kept within the
        /// track bar's range: 1100 in a 0..500 box becomes 500.
        /// </summary>
        [DefaultValue(0)]
        public int Value
        {
            get { return m_Value; }
            set
            {
                value = PositionToValue(ValueToPosition(value).Limit(m_TrackBar.Minimum, m_TrackBar.Maximum));
                if (m_Value == value)
                    return;
                m_Value = value;
                updateTrackBarValue();
                UpdateText();
                ValueChanged.SafeInvoke(this);
            }
        }

        /// <summary>
        /// The lowest track bar position, in the track bar's reading of Value.
        /// </summary>
        [DefaultValue(0)]
        public int Minimum
        {
            get { return m_Minimum; }
            set { m_Minimum = value; updateTrackBarRange(); }
        }

        [DefaultValue(10)]
        public int Maximum
        {
            get { return m_Maximum; }
            set { m_Maximum = value; updateTrackBarRange(); }
        }

        [DefaultValue(1)]
        public int SmallChange
        {
            get { return m_TrackBar.SmallChange; }
            set { m_TrackBar.SmallChange = value; }
        }

        [DefaultValue(5)]
        public int LargeChange
        {
            get { return m_TrackBar.LargeChange; }
            set { m_TrackBar.LargeChange = value; }
        }

        /// <summary>
        /// The width of Value that SignBit reads as signed.
        /// </summary>
        [DefaultValue(32)]
        public int ConvBits
        {
            get { return m_ConvBits; }
            set { m_ConvBits = value; updateTrackBarRange(); }
        }

        [DefaultValue(ConvType.None)]
        public ConvType ConvTypes
        {
            get { return m_ConvTypes; }
            set { m_ConvTypes = value; updateTrackBarRange(); }
        }

        /// <summary>
        /// Shown after the value's text unless IsUnitHidden.
        /// </summary>
        [DefaultValue(null)]
        public string Unit
        {
            get { return m_Unit; }
            set { m_Unit = value; UpdateText(); }
        }

        [DefaultValue(false)]
        public bool IsUnitHidden
        {
            get { return m_IsUnitHidden; }
            set { m_IsUnitHidden = value; UpdateText(); }
        }

        /// <summary>
        /// The text of a value; null (or a null text) shows the value as a decimal number. Setting it
        /// shows Value through it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<TextBoxHTrackBar, int, string> ValueToTextCallback
        {
            get { return m_ValueToTextCallback; }
            set { m_ValueToTextCallback = value; UpdateText(); }
        }

        [Browsable(true)]
        public override string Text
        {
            get { return m_TextBox.Text; }
            set { m_TextBox.Text = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows Value in the text box again, e.g. after what the callback reads has changed.
        /// </summary>
        public void UpdateText()
        {
            string text = (ValueToTextCallback != null ? ValueToTextCallback(this, Value) : null) ?? Value.ToString();
            if (!IsUnitHidden && Unit.IsMeaningful())
                text = text + " " + Unit;
            m_TextBox.Text = text;
        }

        /// <summary>
        /// The track bar position of a value.
        /// </summary>
        protected int ValueToPosition(int value)
        {
            if ((m_ConvTypes & ConvType.SignBit) != 0)
                value = value.ForceToSigned(m_ConvBits);
            if ((m_ConvTypes & ConvType.ReverseDirection) != 0)
                value = m_Minimum + m_Maximum - value;
            return value;
        }

        /// <summary>
        /// The value of a track bar position.
        /// </summary>
        protected int PositionToValue(int position)
        {
            if ((m_ConvTypes & ConvType.ReverseDirection) != 0)
                position = m_Minimum + m_Maximum - position;
            if ((m_ConvTypes & ConvType.SignBit) != 0 && m_ConvBits < 32)
                position &= (int)BitTool.UIntMaskOf(m_ConvBits);
            return position;
        }

        private void updateTrackBarRange()
        {
            using (m_TrackBarEventTap.GetOneTimeFlag())
            {
                m_TrackBar.Minimum = Math.Min(m_Minimum, m_Maximum);
                m_TrackBar.Maximum = Math.Max(m_Minimum, m_Maximum);
            }
            updateTrackBarValue();
            Value = m_Value;
        }

        private void updateTrackBarValue()
        {
            int position = ValueToPosition(m_Value);
            using (m_TrackBarEventTap.GetOneTimeFlag())
            {
                m_TrackBar.Value = Math.Max(m_TrackBar.Minimum, Math.Min(m_TrackBar.Maximum, position));
            }
        }

        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Positions set here from Value are not taken back.
            if (m_TrackBarEventTap.IsSuspended)
                return;
            Value = PositionToValue(m_TrackBar.Value);
        }

        #endregion
    }

    /// <summary>
    /// The text box takes typed text too: on Enter or when it is validated the text goes through
    /// TextToValueCallback into Value.
    /// </summary>
    public class TextBoxHTrackBarRW : TextBoxHTrackBar
    {
        public event EventHandler TextBoxEnter;
        public event EventHandler TextBoxLeave;
        public event EventHandler TextBoxValidated;
        public event MouseEventHandler HTrackBarMouseUp;
        public event KeyEventHandler HTrackBarKeyDown;

        public TextBoxHTrackBarRW()
        {
            m_TextBox.ReadOnly = false;
            m_TextBox.KeyDown += TextBox_KeyDown;
            m_TextBox.Enter += (_sender, _e) => TextBoxEnter.SafeInvoke(this);
            m_TextBox.Leave += (_sender, _e) => TextBoxLeave.SafeInvoke(this);
            m_TextBox.Validated += TextBox_Validated;
            m_TrackBar.MouseUp += (_sender, _e) => { if (HTrackBarMouseUp != null) HTrackBarMouseUp(this, _e); };
            m_TrackBar.KeyDown += (_sender, _e) => { if (HTrackBarKeyDown != null) HTrackBarKeyDown(this, _e); };
        }

        [DefaultValue(false)]
        public bool ReadOnlyText
        {
            get { return m_TextBox.ReadOnly; }
            set { m_TextBox.ReadOnly = value; }
        }

        /// <summary>
        /// The value of a typed text (without the unit); null reads a decimal number and keeps
        /// Value for text that is none.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<TextBoxHTrackBar, string, int> TextToValueCallback { get; set; }

        /// <summary>
        /// Takes the text box's text into Value, then shows Value again.
        /// </summary>
        public void UpdateValue()
        {
            string text = m_TextBox.Text.Trim();
            if (Unit.IsMeaningful() && text.EndsWith(Unit))
                text = text.Substring(0, text.Length - Unit.Length).Trim();
            int value;
            if (TextToValueCallback != null)
                value = TextToValueCallback(this, text);
            else if (!int.TryParse(text, out value))
                value = Value;
            Value = value;
            UpdateText();
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || m_TextBox.ReadOnly)
                return;
            UpdateValue();
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void TextBox_Validated(object sender, EventArgs e)
        {
            if (!m_TextBox.ReadOnly)
                UpdateValue();
            TextBoxValidated.SafeInvoke(this);
        }
    }
}
