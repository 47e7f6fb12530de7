/*
 * Shows a file path that is shortened with an ellipsis to fit the control's width while unfocused,
 * shown in full while focused, and always shown in full as a tooltip. The Text setter is the one
 * place that stores the full path, computes the compact form with Ellipsis.Compact and picks which
 * form to display. The resize and lost-focus handlers route back through that setter. Compact
 * keeps the root and the file name and binary-searches for the longest tail of the directory part
 * that still fits.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace TelneVo.Library.GUI {
  #region PathTextBox

  public partial class PathTextBox : TextBox {
    #region Properties

    [Browsable(false)]
    public virtual string FullPath {
      get { return this.longText; }
    }
    [Browsable(false)]
    public virtual string FileName {
      get { return Path.GetFileName(FullPath); }
    }

    override public string Text {
      set {
        this.longText  = value;
        this.shortText = Ellipsis.Compact(this.longText, this);
        tooltip.SetToolTip(this, this.longText);
        // The full path is shown while focused, so the user edits the real value rather than the
        // shortened one.
        base.Text      = (Focused ? this.longText : this.shortText);
      }
    }

    #endregion Properties

    #region Methods

    protected override void OnResize(EventArgs e) {
      base.OnResize(e);
      if (!Focused) {
        // The width changed, so the compact form is recomputed from the stored full path.
        Text = FullPath;
      }
    }

    #endregion Methods

    #region Event Handling

    protected override void OnGotFocus(System.EventArgs e)  {
      // Sets base.Text directly so the full path appears without recomputing the compact form.
      base.Text = FullPath;
      base.OnGotFocus(e);
    }
    protected override void OnLostFocus(System.EventArgs e) {
      base.OnLostFocus(e);
      // Feeds the edited text back through the setter, making it the new full path and compacting
      // it again.
      Text = base.Text;
    }

    #endregion Event Handling

    #region Fields

    private ToolTip tooltip = new ToolTip();

    private string longText;
    private string shortText;

    #endregion Fields
  }

  #endregion PathTextBox
}
namespace TelneVo.Library.GUI {
  partial class PathTextBox {
    private class Ellipsis {
      #region Fields

      private static readonly string ELLIPSIS_CHARS = "...";
      private static Regex prevWord = new Regex(@"\W*\w*$");
      private static Regex nextWord = new Regex(@"\w*\W*");

      #endregion Fields

      #region Methods

      public static string Compact(string text, Control ctrl) {
        // Empty text is returned as it is, before ctrl is checked.
        if (text.IsNotMeaningful()) {
          return text;
        }
        if (ctrl == null) {
          throw Exceptions.New<ArgumentNullException>("ctrl");
        }
        using (var g = ctrl.CreateGraphics()) {
          var size = TextRenderer.MeasureText(g, text, ctrl.Font);
          if (size.Width <= ctrl.Width) {
            return text;  // OK: Already fit in this Control
          }

          string root = "";
          string path = text;
          string name = "";
          root = Path.GetPathRoot(text);
          path = Path.GetDirectoryName(text).Substring(root.Length);
          name = Path.GetFileName(text);

          // Binary search
          var minlen  = 0;
          var maxlen  = path.Length;
          var result  = "";
          // maxlen halves, rounding up, on each pass and is added to minlen. Each candidate keeps
          // the last minlen+maxlen characters of path after the ellipsis. For a 10-character path,
          // maxlen runs 5, 3, 2, 1. If keeping 5 fits, minlen becomes 5 and the next candidates
          // keep 8, then 7 or 8, and so on; the last fitting candidate is kept in result.
          while (1<maxlen) {
            maxlen -= maxlen/2;  // divide by 2 and round up
            int left = minlen+maxlen;
            int right = path.Length;
            // Skips candidates longer than the whole directory part.
            if (right < left) {
              continue;
            }
            right -= left;
            left = 0;
            string shortpath = path.Substring(0, left) + ELLIPSIS_CHARS + path.Substring(right);
            shortpath = Path.Combine(Path.Combine(root, shortpath), name);

            size = TextRenderer.MeasureText(g, shortpath, ctrl.Font);
            if (size.Width <= ctrl.Width) {
              minlen += maxlen;
              result = shortpath;  // OK: Fit in this Control
            }
          }

          // 縮小
          if (minlen == 0) {
            // No tail fitted. With neither a root nor a directory only the name is returned;
            // otherwise root\...\name is tried, and if even that is too wide, ...\name is
            // returned.
            if (root.Length == 0 && path.Length == 0) {
              return name;
            }
            result = Path.Combine(Path.Combine(root, ELLIPSIS_CHARS), name);
            size   = TextRenderer.MeasureText(g, result, ctrl.Font);
            if (size.Width > ctrl.Width) {
              result = Path.Combine(ELLIPSIS_CHARS, name);
            }
          }
          return result;
        }
      }

      #endregion Methods
    }
  }
}
