/*
 * An LEDButton variant with no hover effect: its hover color always reports BackColor, ignores
 * assignments and is hidden from the designer and serialization.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
  [ToolboxBitmap(typeof(PictureBox))]
  public class LEDBox : LEDButton
  {
    #region Properties

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Color HoverBackColor
    {
      get { return BackColor; }
      set { }
    }

    #endregion

    public LEDBox() { }
  }
}
