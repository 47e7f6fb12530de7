/*
 * Text box for int values that formats numbers with DisplayFormat and parses typed text with
 * TryConvertSigned.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
  public class IntegerTextBox : NumberTextBox<int>
  {
    #region Properties

    /// <summary>
    /// An empty format string makes int.ToString use the general format, so 1234 appears as 1234
    /// with no grouping.
    /// </summary>
    [DefaultValue("")]
    public override string DisplayFormat
    {
      get { return base.DisplayFormat; }
      set { base.DisplayFormat = value; }
    }

    #endregion

    #region Number / String Conversion

    protected override string ConvertNumberToString(int number) { return number.ToString(DisplayFormat); }

    protected override bool TryConvertTextToNumber(string text, out int number) { return text.TryConvertSigned(out number); }

    #endregion
  }
}
