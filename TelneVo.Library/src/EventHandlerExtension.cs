using System;

namespace TelneVo.Library
{
    /// <summary>
    /// Raises an event on the calling thread; an event with no listener is skipped.
    /// </summary>
    public static class EventHandlerExtension
    {
        public static void Raise(this EventHandler handler, object sender)
        {
            handler.SafeInvoke(sender);
        }

        public static void Raise<T>(this EventHandler<T> handler, object sender, T e) where T : EventArgs
        {
            handler.SafeInvoke(sender, e);
        }
    }
}
