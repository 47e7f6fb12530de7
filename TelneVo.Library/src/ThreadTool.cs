using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;

namespace TelneVo.Library
{
    public static class ThreadTool
    {
        /// <summary>
        /// Sets UI and general cultures for a thread
        /// </summary>
        public static void SetDefaultLocale(Thread thread)
            { thread.CurrentUICulture = new CultureInfo("en-US", false); thread.CurrentCulture = new CultureInfo("en-US", false); }

        /// <summary>
        /// Safely invokes an event handler which may not have a listener
        /// </summary>
        public static void SafeInvoke(this EventHandler handler, object sender)
        {
            // The delegate arrives as a parameter copy, so a listener removed elsewhere after the
            // null check cannot make this call fail.
            if (handler != null) handler(sender, System.EventArgs.Empty);
        }

        /// <summary>
        /// Safely invokes an event handler which may not have a listener
        /// </summary>
        public static void SafeInvoke<T>(this EventHandler<T> handler, object sender, T e) where T : EventArgs
        {
            if (handler != null) handler(sender, e);
        }

        /// <summary>
        /// Safely invokes an event handler which may not have a listener
        /// </summary>
        /// <returns>A cancel property whether if the cancel action has been triggered as a result from the invokation</returns>
        public static bool SafeInvokeCancelable(CancelEventHandler handler, object sender)
        {
            // Starts uncancelled, so with no listener the result is false. All listeners share one
            // args object, so any of them can set Cancel.
            var e = new CancelEventArgs(false);
            if (handler != null) handler(sender, e);
            return e.Cancel;
        }

        /// <summary>
        /// Safely invokes a property-changed-event handler which may not have a listener
        /// </summary>
        public static void SafeInvokePropertyChanged(this PropertyChangedEventHandler handler, object sender, PropertyChangedEventArgs e)
        {
            if (handler != null) handler(sender, e);
        }
    }
}
