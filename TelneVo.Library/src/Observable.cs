/*
 * Wraps a value so that assignments that change it raise ValueChanged, with a Tap that can hold
 * notifications back. A set compares the new value through an overridable check and marks the
 * value dirty. The event is raised only if the tap is not suspended; a change made while suspended
 * stays pending and is raised once when the tap resumes. The type converter exposes the wrapped
 * value to TypeConverter-based consumers, and the operators combine two wrappers into a new one.
 * ObservableString swaps in a string comparison that can ignore case.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using TelneVo.Library;

namespace TelneVo.Library
{
    public class ObservableConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object observable, Type destinationType)
        {
            // Reads the public Value property by reflection, so any Observable<TValue> converts
            // the way its inner value would.
            var propertyInfo = observable.GetType().GetProperty("Value");
            var value = propertyInfo.GetValue(observable, null);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    [TypeConverter(typeof(ObservableConverter))]
    public class Observable<TValue> : INameable, INotifyValueChanged
    {
        public event EventHandler ValueChanged;

        public String Name { get; set; }

        private TValue m_Default;
        public TValue Default
        {
            get { return this.m_Default; }
        }

        private TValue m_Value;
        public TValue Value
        {
            get { return this.m_Value; }
            set
            {
                // Compared against the current value before the assignment. A pending flag
                // stays set until the event is raised or discarded.
                this.IsValueDirty = this.CheckIfValueNotEquals(value) || this.IsValueDirty;
                this.m_Value = value;
                this.NotifyValueChanged();
            }
        }

        public bool IsValueDirty { get; private set; }

        public Tap ValueChangedEventTap { get; private set; }

        public Observable(TValue initial = default(TValue), EventHandler onValueChanged = null)
        {
            this.m_Default = initial;
            this.m_Value = initial;
            if (onValueChanged != null) { this.ValueChanged += onValueChanged; }
            // The tap is owned by this instance, so the static resume handler can cast its owner
            // back and flush a pending change.
            this.ValueChangedEventTap = new Tap(this, null, onValueChangedEventTapResumed);
        }

        public void Reset()
        {
            // Goes through the Value setter, so resetting to a different value raises ValueChanged
            // like any other set.
            this.Value = this.Default;
        }

        public void ClearValueChangedListener()
        {
            // Removes every subscriber, including the one given to the constructor.
            this.ValueChanged = null;
        }

        public void DiscardPendingValueChanged()
        {
            // After this, resuming the tap raises nothing for changes made while it was suspended.
            this.IsValueDirty = false;
        }

        public void NotifyValueChanged()
        {
            // While the tap is suspended the dirty flag is left set, so the change is reported on
            // resume.
            if (this.ValueChangedEventTap.IsSuspended) { return; }
            this.notifyValueChanged();
        }

        protected virtual Boolean CheckIfValueNotEquals(TValue value)
        {
            return this.Value.NotEquals(value);
        }

        private void notifyValueChanged()
        {
            if (!this.IsValueDirty) { return; }
            // Cleared before raising, so a value assigned by a handler marks the flag afresh and
            // is reported by its own nested event.
            this.IsValueDirty = false;
            this.ValueChanged.SafeInvoke(this);
        }

        private static void onValueChangedEventTapResumed(Object sender, EventArgs e)
        {
            ((Observable<TValue>)((Tap)sender).Owner).notifyValueChanged();
        }
          
        private static TValue Add(TValue a, TValue b)
        {
            // An expression tree is built and compiled on every call. If TValue has no + operator,
            // Expression.Add throws InvalidOperationException.
            var _a = Expression.Parameter(typeof(TValue), "a");
            var _b = Expression.Parameter(typeof(TValue), "b");
            var _add = Expression.Lambda<Func<TValue, TValue, TValue>>(
                Expression.Add(_a, _b), _a, _b).Compile().Invoke(a, b);
            return _add;
        }

        private static TValue Subtract(TValue a, TValue b)
        {
            var _a = Expression.Parameter(typeof(TValue), "a");
            var _b = Expression.Parameter(typeof(TValue), "b");
            // Same pattern as Add, using the - operator.
            var _add = Expression.Lambda<Func<TValue, TValue, TValue>>(
                Expression.Subtract(_a, _b), _a, _b).Compile().Invoke(a, b);
            return _add;
        }

        public static implicit operator TValue(Observable<TValue> observable)
        {
            // A null observable throws NullReferenceException here.
            return observable.Value;
        }

        public static Observable<TValue> operator +(Observable<TValue> observable1, Observable<TValue> observable2)
        {
            var sum = Observable<TValue>.Add(observable1.Value, observable2.Value);
            // Two Observable<int> values holding 2 and 3 give a new Observable holding 5 as both
            // its default and its value, with no name or subscribers. The operands are left
            // unchanged.
            return new Observable<TValue>(sum);
        }

        public static Observable<TValue> operator -(Observable<TValue> observable1, Observable<TValue> observable2)
        {
            var sum = Observable<TValue>.Subtract(observable1.Value, observable2.Value);
            return new Observable<TValue>(sum);
        }
    }

    public class ObservableString : Observable<string>
    {
        private bool m_IgnoreCase;
        public bool IgnoreCase
        {
            get { return this.m_IgnoreCase; }
            set { this.m_IgnoreCase = value; }
        }

        public ObservableString(bool ignoreCase = false,
            String initial = null, EventHandler onValueChanged = null)
            : base(initial, onValueChanged)
        {
            // The base constructor stores the initial value directly, so no comparison runs before
            // IgnoreCase is set.
            this.IgnoreCase = ignoreCase;
        }

        protected override Boolean CheckIfValueNotEquals(String value)
        {
            // IgnoreCase is read on each set, so changing it affects later comparisons only.
            return this.IgnoreCase ? this.Value.InsensitivelyNotEquals(value) :
                this.Value.SensitivelyNotEquals(value);
        }
    }
}
