/*
 * Runs event handlers and delegates on the thread that owns a WinForms control.
 * tryAsyncInvokeEvent and tryControlBeginInvoke share one three-way result. Null means the caller
 * runs the delegate itself on its own thread. A completed EmptyAsyncResult means nothing should
 * run (a null handler or a disposed control). Any other result comes from BeginInvoke, which has
 * queued the call on the control's thread. The Raise* and BestInvokeAsync methods only act on the
 * null case, while InvokeEvent and BestInvokeSync also block in waitForAsyncResult until the
 * queued call has run.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Collections.Generic;

namespace TelneVo.Library.GUI
{
    public static class GUIThreading
    {
        public static Thread UIThread { get; set; }

        /// <summary>
        /// An already-finished IAsyncResult that stands for "nothing to run". IsCompleted is true,
        /// so waitForAsyncResult returns before it reaches AsyncWaitHandle, which would throw
        /// NotSupportedException.
        /// </summary>
        private class EmptyAsyncResult : IAsyncResult
        {
          public EmptyAsyncResult(object state = null)
          {
            this.AsyncState = state;
          }

          public object AsyncState { get; private set; }
          public System.Threading.WaitHandle AsyncWaitHandle { get { throw new NotSupportedException(); } }
          public bool CompletedSynchronously { get { return true; } }
          public bool IsCompleted { get { return true; } }
        }

        private static IAsyncResult tryAsyncInvokeEvent(Delegate eventHandler, object sender, EventArgs e)
        {
          // A null handler gives a completed result, not null, so callers skip both the inline
          // call and the wait, and raising an event with no subscribers does not throw
          // NullReferenceException.
          if (eventHandler == null) return new EmptyAsyncResult(null);

          // Only the delegate's Target object decides the thread. A static handler has a null
          // Target, and a handler on a non-Control object also gets null, so both run inline on
          // the raising thread.
          if (!(eventHandler.Target is Control))
          {
            // Sorry we cannot handle those. Use another thread,
            // or design your crippled object better (which implementing Control is NOT crippled in this context)
            return null;
          }

          // The handler's own Control is the marshalling target, and the sender and args are
          // packed into the object[] that BeginInvoke passes to the delegate.
          return tryControlBeginInvoke((Control)eventHandler.Target, eventHandler, new object[] { sender, e });
        }

        public static void RaiseEvent(this EventHandler handler, object sender)
        {
          if (tryAsyncInvokeEvent(handler, sender, EventArgs.Empty) == null)
            handler(sender, EventArgs.Empty);
        }
        public static void RaiseEvent<T>(this EventHandler<T> handler, object sender, T e) where T : EventArgs
        {
          if (tryAsyncInvokeEvent(handler, sender, e) == null)
            handler(sender, e);
        }
        public static void RaisePropertyChangedEvent(this INotifyPropertyChanged sender, PropertyChangedEventHandler handler, PropertyChangedEventArgs e)
        {
          if (tryAsyncInvokeEvent(handler, sender, e) == null)
            handler(sender, e);
        }

        public static void RaisePropertyChangedEvent(this INotifyPropertyChanged sender, PropertyChangedEventHandler handler, IEnumerable<string> propertyNames)
        {
          // Builds the args from the names through CreatePropertyChangedEventArgs, then reuses the
          // args overload so the same thread routing applies.
          RaisePropertyChangedEvent(sender, handler, sender.CreatePropertyChangedEventArgs(propertyNames, true));
        }

        public static void RaisePropertyChangedEvent<TProperty>(this INotifyPropertyChanged sender, PropertyChangedEventHandler handler, System.Linq.Expressions.Expression<Func<TProperty>> propertyLambda)
        {
          // Wraps the single name from GetPropertyName in a one-item array and goes through the
          // names overload.
          RaisePropertyChangedEvent(sender, handler, new[] { propertyLambda.GetPropertyName() });
        }

        /// <summary>
        /// Not an extension method, unlike the overloads above, but it uses the same routing:
        /// inline on null, otherwise left queued with no wait.
        /// </summary>
        public static void RaiseEvent(KeyEventHandler handler, object sender, KeyEventArgs e)
        {
          if (tryAsyncInvokeEvent(handler, sender, e) == null)
            handler(sender, e);
        }

        public static void RaiseEvent(MouseEventHandler handler, object sender, MouseEventArgs e)
        {
          if (tryAsyncInvokeEvent(handler, sender, e) == null)
            handler(sender, e);
        }

        // delay수행 후, 이벤트 핸들러의 리턴후 이벤트 호출한다.
        public static void DelayedRaiseEvent<T>(EventHandler<T> handler, object sender, T e, int ms) where T : EventArgs
        {
          // The delayed lambda goes through RaiseEvent, so the Control check is made when the call
          // fires, on whichever thread Delay runs it.
          Delay.DelayedCall(ms, () => RaiseEvent(handler, sender, e));
        }

        public static void InvokeEvent(EventHandler handler, object sender)
        {
          // Same routing as RaiseEvent, but a queued call is waited for, so the handler has
          // finished before InvokeEvent returns.
          var asyncResult = tryAsyncInvokeEvent(handler, sender, EventArgs.Empty);
          if (asyncResult == null)
          {
            handler(sender, EventArgs.Empty);
            return;
          }
          waitForAsyncResult(asyncResult);
        }

        public static void InvokeEvent<T>(EventHandler<T> handler, object sender, T e) where T : EventArgs
        {
          var asyncResult = tryAsyncInvokeEvent(handler, sender, e);
          if (asyncResult == null)
          {
            handler(sender, e);
            return;
          }
          waitForAsyncResult(asyncResult);
        }

        private static IAsyncResult tryControlBeginInvoke(Control target, Delegate method, params Object[] args)
        {
            // A disposed target gets a completed result, so the delegate is dropped: it is neither
            // queued nor run inline.
            if (target.IsDisposed)
            {
                return new EmptyAsyncResult(null);
            }

            // Null tells the caller it is already on the owning thread (or no handle exists yet, or
            // no more: Mono still answers InvokeRequired for a control whose window was destroyed,
            // and BeginInvoke would throw) and should run the delegate itself.
            if (!target.IsHandleCreated || !target.InvokeRequired)
            {
              return null;
            }

            try
            {
              return target.BeginInvoke(method, args);
            }
            catch (Exception exception)
            {
              throw exception;
            }
        }

        /// <summary>
        /// Blocks until a queued delegate has run on the control's thread, then closes its wait
        /// handle. IsCompleted is checked first, so an EmptyAsyncResult or an already-finished
        /// BeginInvoke result returns without touching AsyncWaitHandle.
        /// </summary>
        private static void waitForAsyncResult(IAsyncResult asyncResult)
        {
          if (asyncResult.IsCompleted)
          {
            return;
          }
          asyncResult.AsyncWaitHandle.WaitOne();
          asyncResult.AsyncWaitHandle.Close();
        }

        /// <summary>
        /// Runs the action and returns only when it has finished. From the control's own thread, or
        /// before its handle exists, the action runs directly. From another thread it is queued
        /// with BeginInvoke and the caller blocks. On a disposed control the action is skipped.
        /// </summary>
        public static void BestInvokeSync(this Control target, Action action)
        {
            if (target == null || action == null) throw Exceptions.New<ArgumentNullException>();

            var asyncResult = tryControlBeginInvoke(target, action);
            if (asyncResult == null)
            {
                action();
                return;
            }
            waitForAsyncResult(asyncResult);
        }
        public static void BestInvokeSync<T>(this Control target, Action<T> action, T arg)
        {
            if (target == null || action == null) throw Exceptions.New<ArgumentNullException>();

            // The argument goes into the params array that BeginInvoke hands to the Action<T>, in
            // the same order as the delegate's parameters.
            var asyncResult = tryControlBeginInvoke(target, action, arg);

            if (asyncResult == null)
            {
                action(arg);
                return;
            }
            waitForAsyncResult(asyncResult);
        }
        public static void BestInvokeSync<T1, T2>(this Control target, Action<T1, T2> action, T1 arg1, T2 arg2)
        {
            if (target == null || action == null) throw Exceptions.New<ArgumentNullException>();

            var asyncResult = tryControlBeginInvoke(target, action, arg1, arg2);

            if (asyncResult == null)
            {
                action(arg1, arg2);
                return;
            }
            waitForAsyncResult(asyncResult);
        }
        public static void BestInvokeSync<T1, T2, T3>(this Control target, Action<T1, T2, T3> action, T1 arg1, T2 arg2, T3 arg3)
        {
            if (target == null || action == null) throw Exceptions.New<ArgumentNullException>();

            var asyncResult = tryControlBeginInvoke(target, action, arg1, arg2, arg3);

            if (asyncResult == null)
            {
                action(arg1, arg2, arg3);
                return;
            }
            waitForAsyncResult(asyncResult);
        }

        /// <summary>
        /// Like BestInvokeSync, but a queued call is not waited for: the method returns as soon as
        /// BeginInvoke has accepted it, and the IAsyncResult is dropped.
        /// </summary>
        public static void BestInvokeAsync(this Control target, Action action)
        {
          if (target == null || action == null) throw Exceptions.New<ArgumentNullException>();

            var asyncResult = tryControlBeginInvoke(target, action);

            if (asyncResult == null)
            {
              action();
              return;
            }
        }
        public static void BestInvokeAsync<T>(this Control target, Action<T> action, T arg)
        {
          if (target == null || action == null) throw Exceptions.New<ArgumentNullException>();

            var asyncResult = tryControlBeginInvoke(target, action, arg);

            if (asyncResult == null)
            {
              action(arg);
              return;
            }
        }
        public static void BestInvokeAsync<T1, T2>(this Control target, Action<T1, T2> action, T1 arg1, T2 arg2)
        {
          if (target == null || action == null) throw Exceptions.New<ArgumentNullException>();

            var asyncResult = tryControlBeginInvoke(target, action, arg1, arg2);

            if (asyncResult == null)
            {
              action(arg1, arg2);
              return;
            }
        }
        public static void BestInvokeAsync<T1, T2, T3>(this Control target, Action<T1, T2, T3> action, T1 arg1, T2 arg2, T3 arg3)
        {
          if (target == null || action == null) throw Exceptions.New<ArgumentNullException>();

            var asyncResult = tryControlBeginInvoke(target, action, arg1, arg2, arg3);

            if (asyncResult == null)
            {
              action(arg1, arg2, arg3);
              return;
            }
        }

        /// <summary>
        /// Waits msec milliseconds while pumping the message loop with Application.DoEvents. Other
        /// handlers, including re-entrant ones, can run during the wait, and the loop spins rather
        /// than blocking. A negative msec puts end before the start time, so the loop ends at once.
        /// </summary>
        public static void Sleep(double msec)
        {
            DateTime now = DateTime.Now;
            DateTime end = now.AddMilliseconds(msec);

            while (DateTime.Now <= end)
                Application.DoEvents();
        }
    }
}
