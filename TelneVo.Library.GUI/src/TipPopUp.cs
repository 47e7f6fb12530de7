// Pop-up tips the register views and panels show on hover or focus: a title and a text at a
// control (TipPopUp, ControlTipPopUp) or under the mouse pointer (CursorTipPopUp). Only one tip
// of a pop-up shows at a time; Hide takes it away.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    public class TipPopUp : IDisposable
    {
        private ToolTip m_ToolTip = new ToolTip();
        private Control m_ShownOn;

        public TipPopUp()
        {
            m_ToolTip.UseAnimation = false;
            m_ToolTip.UseFading = false;
            m_ToolTip.ShowAlways = true;
        }

        /// <summary>
        /// Shown in bold above the text; null or empty shows no title.
        /// </summary>
        public string TipTitle
        {
            get { return m_ToolTip.ToolTipTitle; }
            set { m_ToolTip.ToolTipTitle = value ?? ""; }
        }

        /// <summary>
        /// Shows the formatted text just below the control.
        /// </summary>
        public void Show(Control control, string format, params object[] args)
        {
            Show(control, 0, control.Height, MyString.Format(format, args));
        }

        /// <summary>
        /// Shows the text just below the rectangle, given in the control's client coordinates.
        /// </summary>
        public void Show(Control control, Rectangle rectangle, string text)
        {
            Show(control, rectangle.Left, rectangle.Bottom, text);
        }

        /// <summary>
        /// An empty text hides the tip instead.
        /// </summary>
        public virtual void Show(Control control, int x, int y, string text)
        {
            Hide();
            if (text.IsNotMeaningful())
                return;
            m_ShownOn = control;
            m_ToolTip.Show(text, control, x, y);
        }

        public void Hide()
        {
            if (m_ShownOn == null)
                return;
            m_ToolTip.Hide(m_ShownOn);
            m_ShownOn = null;
        }

        public void Dispose()
        {
            Hide();
            m_ToolTip.Dispose();
        }
    }

    /// <summary>
    /// The tip of an input control, shown below it while it has focus.
    /// </summary>
    public class ControlTipPopUp : TipPopUp
    {
    }

    /// <summary>
    /// The tip of a point on a control, shown just under the mouse pointer there.
    /// </summary>
    public class CursorTipPopUp : TipPopUp
    {
        /// <summary>
        /// x and y are the pointer position in the control's client coordinates.
        /// </summary>
        public override void Show(Control control, int x, int y, string text)
        {
            Cursor cursor = Cursor.Current ?? Cursors.Default;
            base.Show(control, x, y + cursor.Size.Height / 2 - cursor.HotSpot.Y, text);
        }
    }
}
