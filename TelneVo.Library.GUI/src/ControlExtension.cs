/*
 * Helpers for WinForms controls: font changes, text assignment, focus navigation, disposal of a
 * control tree, hit-testing by point, and bulk property or layout calls over a sequence of
 * controls. The recursive helpers walk Controls depth first, handling a control's children before
 * or after the control itself as each method needs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;

using TelneVo;

namespace TelneVo.Library.GUI
{
    /// <summary>
    /// Algorithmic extensions for Control
    /// </summary>
    public static class ControlExtension
    {
        public static void ScaleFont(this Control control, float scale)
        {
            // Only family and scaled size carry over, so the style falls back to regular; a scale
            // of 1.5 turns a size of 8 into 12.
            control.Font = new Font(control.Font.FontFamily, scale*control.Font.Size);
        }

        public static void SetFontStyle(this Control control, FontStyle fontStyle)
        {
            // Family and size are kept, and the given style replaces the old one rather than
            // adding to it.
            control.Font = new Font(control.Font, fontStyle);
        }

        /// <summary>
        /// Set font to the control and its children recursively
        /// </summary>
        /// <param name="control"></param>
        /// <param name="font"></param>
        public static void SetFontGlobally(this Control control, Font font)
        {
            // Set font
            control.Font = font;

            // Effect on all children
            foreach (Control childControl in control.Controls)
            {
                childControl.SetFontGlobally(font);
            }
        }

        public static void VerbatimText(this Control control, string text)
        {
            // The stored text is the result of VerbatimToRegular, not the argument as given; the
            // parameterless overload rewrites the control's current text the same way.
            control.Text = text.VerbatimToRegular();
        }

        public static void VerbatimText(this Control control)
        {
            control.VerbatimText(control.Text);
        }

        /// <summary>
        /// Find the thorough focused control of this control
        /// </summary>
        public static Control FindFocused(this Control control)
        {
            // Follows ActiveControl down through nested containers; a plain control is returned as
            // is, and a container with no active control ends the walk with null.
            IContainerControl container = control as IContainerControl;
            while (container != null)
            {
                control = container.ActiveControl;
                container = control as IContainerControl;
            }
            return control;
        }

        // Focus to this control's parent recursively until a focusable ancestor is found
        public static void MoveFocusToParent(this Control control)
        {
            for (var parent = control.Parent; parent != null; parent = parent.Parent)
            {
                // Ancestors that cannot take focus are skipped; when none can, focus does not
                // move.
                if (!parent.CanFocus) { continue; }

                parent.Focus();
                return;
            }
        }

        public static void DestroyChildren(this Control control)
        {
            // The list is copied first because disposing a child removes it from its parent's
            // Controls.
            foreach (Control childControl in control.Controls.Cast<Control>().ToList())
            {
                childControl.DestroyFamily();
            }
        }

        public static void DestroyFamily(this Control control)
        {
            foreach (Control childControl in control.Controls)
            {
                childControl.DestroyFamily();
            }

            // The control is disposed only after its whole subtree.
            control.Dispose();
        }

        /// <summary> Find a control in this control family whose display area covers the specified position </summary>
        public static Control FindControlAtPoint(this Control control, Point pos)
        {
            foreach(Control ctrl in control.Controls)
            {
                // pos is in this control's coordinates; the first visible child containing it is
                // searched with pos shifted into the child's own coordinates, e.g. (50,30) over a
                // child at (10,10) becomes (40,20). The deepest match is returned, or null when no
                // child contains pos, never the control itself.
                if(!ctrl.Visible || !ctrl.Bounds.Contains(pos)){ continue; }
                var c = FindControlAtPoint(ctrl, new Point(pos.X - ctrl.Left, pos.Y - ctrl.Top));
                return c ?? ctrl;
            }
            return null;
        }

        #region System.Collections.Generic.IEnumerable<Control> extensions

        public static void Visible(this IEnumerable<Control> controls, bool visible)
        {
            controls.ForEach(i_control => i_control.Visible = visible);
        }
        
        public static void Enabled(this IEnumerable<Control> controls, bool enabled)
        {
            controls.ForEach(i_control => i_control.Enabled = enabled);
        }

        public static void Text(this IEnumerable<Control> controls, string text)
        {
            controls.ForEach(i_control => i_control.Text = text);
        }

        public static void SuspendLayout(this IEnumerable<Control> controls)
        {
            controls.ForEach(i_control => i_control.SuspendLayout());
        }
        
        public static void ResumeLayout(this IEnumerable<Control> controls, bool performLayout = true)
        {
            controls.ForEach(i_control => i_control.ResumeLayout(performLayout));
        }

        public static void PerformLayout(this IEnumerable<Control> controls)
        {
            controls.ForEach(i_control => i_control.PerformLayout());
        }

        #endregion
    }
}
