/*
 * Provides a text box holding a value of type T, parsed from and formatted to text by two abstract
 * conversions. The number, the display format and the validity flag live in observable fields with
 * ValueChanged handlers. A number change marks the value valid, reformats the shown text and
 * raises NumberChanged unless the Tap reports suspension. A validity change recolours the
 * background. Assigned text is parsed at once and again on Validating; text that fails to parse
 * stays on screen in ErrorBackColor, and Number keeps its last valid value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace TelneVo.Library.GUI {
  #region NumberTextBox

  public abstract class NumberTextBox<T> : TextBox {
    #region Number <-> Text Conversion

    protected abstract string ConvertNumberToString(T number);
    protected abstract bool TryConvertTextToNumber(string text, out T number);
    protected string ConvertNumberToString() {
      return ConvertNumberToString(Number);
    }
    protected bool TryConvertTextToNumber(out T number) {
      return TryConvertTextToNumber(Text, out number);
    }

    #endregion Number <-> Text Conversion

    #region Properties

    [Browsable(false)]
    public DisposableFlag NumberChangedEventLock {
      get {
        // Each read returns a flag obtained from the same Tap whose IsSuspended is checked in
        // Number_ValueChanged before NumberChanged is raised.
        return this.m_NumberChangedEventSuspendResumeControl.GetOneTimeFlag();
      }
    }

    [DefaultValue(typeof(Color), "Pink")]
    public Color ErrorBackColor { get; set; }

    [Browsable(false)]
    public bool IsValidNumber {
      get { return (bool)this.m_IsValidNumber; }
      protected set { this.m_IsValidNumber.Value = value; }
    }

    [DefaultValue("")]
    public virtual string DisplayFormat {
      get {
        // Null is stored as empty and read back as empty, so callers never see null.
        return this.m_DisplayFormat.Value ?? string.Empty;
      }
      set {
        this.m_DisplayFormat.Value = value ?? string.Empty;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual T Number {
      get {
        return this.m_Number.Value;
      }
      set {
        this.m_Number.Value = value;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override string Text {
      get {
        return base.Text;
      }
      set {
        // regard as valid if 'value' can be converted to number correctly
        var isValid = TryConvertTextToNumber(value, out var number);
        if (isValid) {
          // for DisplayFormat
          DisplayingText = ConvertNumberToString(number);
          // The formatted text is written before Number changes. The Number handler then applies
          // the same formatted text again through UpdateDisplayingText.
          IsValidNumber = true;
          Number = number;
        }
        else {
          // The rejected text stays visible and Number keeps its last valid value; the validity
          // handler paints ErrorBackColor.
          IsValidNumber = false;
        }
      }
    }

    protected string DisplayingText {
      get { return base.Text; }
      set { base.Text = value; }
    }

    #endregion Properties

    #region Methods

    public NumberTextBox() {
      // TextBox does not prepare DoubleBuffer by default
      this.SetStyle(ControlStyles.DoubleBuffer, true);
      // Default
      this.ResetPropertyDefault<Color>(() => this.ErrorBackColor);
      // Handlers are wired before the initial colour and text are applied, so the box starts valid
      // and shows default(T) formatted.
      this.m_Number.ValueChanged += this.Number_ValueChanged;
      this.m_DisplayFormat.ValueChanged += this.DisplayFormat_ValueChanged;
      this.m_IsValidNumber.ValueChanged += (_sender, _e) => {
        this.SetBackColor();
      };
      this.SetBackColor();
      this.UpdateDisplayingText();
    }

    #endregion Methods

    #region Fields

    private Observable<T> m_Number = new Observable<T>(default(T));
    private ObservableString m_DisplayFormat = new ObservableString(false, null);
    private Observable<bool> m_IsValidNumber = new Observable<bool>(true);
    private Tap m_NumberChangedEventSuspendResumeControl = new Tap(null, null, null);

    private static readonly Color NoErrorBackColorRW = SystemColors.Window;
    private static readonly Color NoErrorBackColorRO = SystemColors.Control;

    #endregion Fields

    #region Event

    public event EventHandler NumberChanged;

    #endregion Event

    #region Event Handling

    protected override void OnReadOnlyChanged(EventArgs e) {
      base.OnReadOnlyChanged(e);
      SetBackColor();
    }

    protected override void OnKeyDown(KeyEventArgs e) {
      base.OnKeyDown(e);
      if (e.Handled) {
        return;  // key was handled by base class
      }
      if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab) {
        return;  // key is not target
      }
      e.Handled = true;
      e.SuppressKeyPress = true;
      this.MoveFocusToParent();
    }
    protected override void OnValidating(CancelEventArgs e) {
      base.OnValidating(e);
      // Parses whatever the user typed, so leaving the box validates and reformats it.
      Text = DisplayingText;
    }
    private void UpdateDisplayingText() {
      if (!IsValidNumber) {
        return;  // don't update Text since Number is invalid
      }
      DisplayingText = ConvertNumberToString(Number);
    }
    private void SetBackColor() {
      // The error colour takes precedence over read-only; otherwise the system colours for
      // read-only and editable text apply.
      if (!IsValidNumber) {
        BackColor = ErrorBackColor;
      }
      else if (ReadOnly) {
        this.BackColor = NumberTextBox<T>.NoErrorBackColorRO;
      }
      else {
        this.BackColor = NumberTextBox<T>.NoErrorBackColorRW;
      }
    }

    #endregion Event Handling

    #region Observable Event Handler

    private void Number_ValueChanged(object sender, EventArgs e) {
      // Assigning Number from code clears any error state, so the formatted number replaces
      // rejected text on screen.
      IsValidNumber = true;
      UpdateDisplayingText();
      if (!m_NumberChangedEventSuspendResumeControl.IsSuspended) {
        NumberChanged.RaiseEvent(this);
      }
    }
    private void DisplayFormat_ValueChanged(object sender, EventArgs e) {
      // Reformats only while the value is valid, so invalid text typed by the user is left
      // untouched.
      UpdateDisplayingText();
    }

    #endregion Observable Event Handler
  }

  #endregion NumberTextBox
}
