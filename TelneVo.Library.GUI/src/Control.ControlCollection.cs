/*
 * Lets the non-generic Control.ControlCollection be queried like a sequence by casting each entry
 * to Control and handing it to the matching IEnumerable<Control> method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    public static class ControlCollectionExtension
    {
        #region System.Collections.Generic.IEnumerable interface

        public static IEnumerable<Control> Where(this Control.ControlCollection controlCollection, Func<Control, bool> predicate)
        {
            // The result is lazy, so children added or removed before it is enumerated are
            // reflected in what it yields.
            return controlCollection.Cast<Control>().Where(predicate);
        }

        public static Control FirstOrDefault(this Control.ControlCollection controlCollection, Func<Control, bool> predicate)
        {
            return controlCollection.Cast<Control>().FirstOrDefault(predicate);
        }

        public static void ForEach(this Control.ControlCollection controlCollection, Action<Control> action)
        {
            controlCollection.Cast<Control>().ForEach(action);
        }

        #endregion
    }
}
