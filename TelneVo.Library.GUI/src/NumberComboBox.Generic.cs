/*
 * Implements an editable combo box that holds a value of type T, parsed from and formatted to text
 * by two abstract conversions supplied by derived classes. Typed or picked text goes through the
 * hiding Text setter. Text that parses is handed to SelectedNumber, which writes the formatted
 * text, marks the value valid and raises the change event. Text that does not parse switches the
 * control to the error colour. The drop-down list is a bounded input history stored as formatted
 * strings, and DropDownNumbers parses those strings back on demand.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelneVo.Library.GUI {
  #region NumberComboBox

  public abstract class NumberComboBox<T> : NumberComboBox {
    #region Number <-> Text Conversion

    protected abstract string ConvertNumberToString(T number);
    protected abstract bool TryConvertTextToNumber(string text, out T number);

    #endregion Number <-> Text Conversion

    #region Properties

    public override string DisplayFormat {
      get {
        return base.DisplayFormat;
      }
      set {
        // directy compare since DisplayFormat never becomes null
        if (DisplayFormat != null && value != null && DisplayFormat.Equals(value)) {
          return;
        }
        if (value == null) {
          value = string.Empty;
        }
        base.DisplayFormat = value;
        // Take a snapshot before clearing: DropDownNumbers reads base.Items lazily, so enumerating
        // it after Clear would yield nothing. Items whose text no longer parses are dropped here.
        var numbers = DropDownNumbers.ToArray();
        base.Items.Clear();
        foreach (var number in numbers) {
          base.Items.Add(ConvertNumberToString(number));  // invoke overridden method
        }
        // Marking the value invalid defeats the equality guard in the SelectedNumber setter. The
        // current number is then rewritten in the new format and the change event is raised.
        IsValidNumber = false;
        SelectedNumber = SelectedNumber;   // Update internal state 'IsValidNumber'
      }
    }

    /// <override>
    /// Update 'Text' property when Index was changed
    /// </override>
    public override int SelectedIndex {
      get {
        return base.SelectedIndex;
      }
      set {
        base.SelectedIndex = value;
        // Sends the chosen item's string through the hiding Text setter, which parses it and
        // updates SelectedNumber.
        Text = SelectedItem as string;
      }
    }

    public virtual T SelectedNumber {
      // Parses the current text on every read. Unparsable text yields default(T), so only
      // IsValidNumber tells a real default value apart from a parse failure.
      get { return TryConvertTextToNumber(out var result) ? result : default(T); }
      set {
        // ignore if SelectedNumber and the value is the same and already valid
        // otherwise set to value
        if (!IsValidNumber || !SelectedNumber.Equals(value)) {
          // Writes base.Text directly, bypassing the parsing Text setter, and restores the saved
          // normal colour.
          base.Text = ConvertNumberToString(value);
          BackColor = NoErrorBackColor;
          IsValidNumber = true;
          RaiseSelectedNumberChangedEvent(this, EventArgs.Empty);
        }
      }
    }

    /// <summary>
    /// This property hides ComboBox.Text rather than overriding it, so only access through a
    /// reference typed as this class parses and validates; the unparsed text is reached through
    /// base.Text.
    /// </summary>
    [Browsable(false)]
    public string Text {
      get {
        return base.Text;
      }
      set {
        // Empty or unparsable text leaves the displayed text unchanged and only switches state and
        // colour. The event fires only on the valid-to-invalid transition, so repeated bad input
        // raises nothing.
        if (value.IsNotMeaningful() || !TryConvertTextToNumber(value, out var number)) {
          var prev_validflag = IsValidNumber;
          // forcedly state is changed
          IsValidNumber = false;
          // Saves the current colour as the no-error colour before switching, only when leaving
          // the valid state.
          if (prev_validflag) {
            NoErrorBackColor = BackColor;
          }
          BackColor        = ErrorBackColor;
          if (prev_validflag) {
            RaiseSelectedNumberChangedEvent(this, EventArgs.Empty);
          }
        }
        else {
          SelectedNumber = number;
        }
      }
    }

    [DefaultValue(10)]
    public int DropDownNumbersCountMax {
      get { return this.m_DropDownNumbersCountMax; }
      set { this.m_DropDownNumbersCountMax = value; }
    }

    private int m_DropDownNumbersCountMax = 10;

    [Browsable(false)]
    public int DropDownNumbersCount {
      get { return base.Items.Count; }
    }

    [Browsable(false)]
    public IEnumerable<T> DropDownNumbers {
      get {
        // Items are parsed again on each enumeration, and items whose text does not parse are
        // skipped.
        foreach (var n in base.Items) {
          T num;
          if (TryConvertTextToNumber(n.ToString(), out num)) {
            yield return num;
          }
        }
      }
    }

    /// <summary>
    /// Obsolete with error=true makes any compile-time use fail, so list changes go through
    /// AddNumberToDropDownItem and ClearDropDownItem.
    /// </summary>
    [Browsable(false)]
    [Obsolete("Don't use this", true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new ComboBox.ObjectCollection Items {
      get { return null; }
    }

    [Browsable(false)]
    [Obsolete("Don't use this", true)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public T SelectedValue { get; set; }


    #endregion Properties

    #region Methods

    public NumberComboBox() {
      // Runs the parsing setter. A new control starts valid with the number parsed from "0" if the
      // converter accepts it, and in the error state otherwise.
      Text = "0";
    }
    protected bool TryConvertTextToNumber(out T number) {
      return TryConvertTextToNumber(Text, out number);
    }
    public virtual void ClearDropDownItem() {
      base.Text = string.Empty;
      base.Items.Clear();
      // After clearing there is no number, so the state becomes invalid but the normal colour is
      // kept instead of the error colour. Listeners are told only if a valid number was lost.
      var prev_validflag = IsValidNumber;
      IsValidNumber = false;
      BackColor = NoErrorBackColor;
      if (prev_validflag) {
        RaiseSelectedNumberChangedEvent(this, EventArgs.Empty);
      }
    }
    public virtual void AddNumberToDropDownItem(T number) {
      // Duplicates are found by parsing every item and comparing numbers, not strings.
      if (DropDownNumbers.Contains(number)) {
        return;  // do not add 'number' because it has been already left in a list
      }
      // Evicts from the front until there is room. With a maximum of 10 and 10 items, one is
      // removed and the new one appended, keeping 10. A maximum of 0 or less still keeps the new
      // item alone, because the Count > 0 test stops removal at an empty list.
      while (base.Items.Count > 0 && base.Items.Count >= DropDownNumbersCountMax) {
        base.Items.RemoveAt(0);  // remove the oldest one
      }
      // add
      base.Items.Add(ConvertNumberToString(number));
    }
    public virtual void AddNumberToDropDownItem(IEnumerable<T> numbers) {
      foreach (var number in numbers) {
        AddNumberToDropDownItem(number);
      }
    }

    #endregion Methods

    #region Event Handling

    protected override void OnKeyDown(KeyEventArgs e) {
      base.OnKeyDown(e);
      if (e.Handled) {
        return;  // key was handled by base class
      }
      if (e.KeyCode != Keys.Return && e.KeyCode != Keys.Tab) {
        return;  // key is not target
      }
      // Enter and Tab are consumed, SuppressKeyPress also drops the KeyPress that would follow,
      // and focus is passed on through MoveFocusToParent.
      e.Handled = true;
      e.SuppressKeyPress = true;
      this.MoveFocusToParent();
    }
    protected override void OnValidating(CancelEventArgs e) {
      base.OnValidating(e);
      // Only the editable style records history; other styles keep the state that selection set.
      if (DropDownStyle != ComboBoxStyle.DropDown) {
        return;  // do not set input-history
      }
      // Parses what the user typed before focus leaves, then records the value in the history if
      // it is valid and history is enabled.
      Text = base.Text;
      if (IsValidNumber && IsInputHistoryEnabled) {
        AddNumberToDropDownItem(SelectedNumber);  // store the lastest value
      }
    }
    protected override void OnSelectionChangeCommitted(EventArgs e) {
      base.OnSelectionChangeCommitted(e);
      // Runs the committed item through the parsing setter.
      Text = SelectedItem.ToString();
    }

    #endregion Event Handling
  }

  #endregion NumberComboBox
}
