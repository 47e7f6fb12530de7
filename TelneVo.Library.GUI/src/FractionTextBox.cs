/*
 * Text box for double values that renders numbers through DisplayFormat, three decimals with
 * thousands grouping by default, and reads typed text back with TryConvertSignedOrDouble.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
  public class FractionTextBox : NumberTextBox<double>
  {
    #region Properties

    [DefaultValue("#,0.000")]
    public override string DisplayFormat
    {
      get { return base.DisplayFormat; }
      set { base.DisplayFormat = value; }
    }

    #endregion

    public FractionTextBox() { }

    protected override string ConvertNumberToString(double number) { return number.ToString(DisplayFormat); }

    protected override bool TryConvertTextToNumber(string text, out double number) { return text.TryConvertSignedOrDouble(out number); }
  }
}
