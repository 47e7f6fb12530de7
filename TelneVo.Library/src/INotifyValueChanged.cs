/*
 * Declares a value-changed event, a dirty flag, a Tap, and members that raise or discard pending
 * changes.
 */
using System;

namespace TelneVo.Library
{
    public interface INotifyValueChanged
    {
        event EventHandler ValueChanged;

        bool IsValueDirty { get; }
        Tap ValueChangedEventTap { get; }
        void DiscardPendingValueChanged();
        void NotifyValueChanged();
    }
}
