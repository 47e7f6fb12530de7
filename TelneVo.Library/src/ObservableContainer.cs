/*
 * Keeps named Observable values and turns their changes into PropertyChanged events, using a queue
 * that holds notifications while its tap is suspended. Each stored Observable is created here and
 * wired to OnObservableValueChanged, which queues its name; explicit NotifyPropertyChanged calls
 * also queue a set of names. Every enqueue is followed by a flush. Unless the tap is suspended,
 * the flush raises one combined event or one event per queued set, depending on the two dequeue
 * flags. Resuming the tap flushes whatever was held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using TelneVo.Library;

namespace TelneVo.Library
{
    public class ObservableContainer : INotifyPropertyChanged
    {
        /// <summary>
        /// Each entry holds the names from one NotifyPropertyChanged call, or null for a call made
        /// without names.
        /// </summary>
        private Queue<string[]> m_PendingChangedPropertyNames
            = new Queue<string[]>();
        
        public event PropertyChangedEventHandler PropertyChanged;

        public object Owner { get; private set; }
        /// <summary>
        /// Defaults to true, in which case a flush raises a single event covering all queued names.
        /// </summary>
        public bool DequeuePendingAtOnce { get; private set; }
        public bool DequeuePendingInOrder { get; private set; }

        public Tap PropertyChangedEventTap { get; private set; }

        private PublicStringIndexedDictionaryType<Object>
            m_Observables = new PublicStringIndexedDictionaryType<Object>(true);

        /// <summary>
        /// True while notifications are being held, for example while the tap is suspended.
        /// </summary>
        public bool IsPropertyChangedPended
        {
            get { return m_PendingChangedPropertyNames.Count > 0; }
        }

        public ObservableContainer(
            Object owner = null, PropertyChangedEventHandler onPropertyChanged = null,
            bool dequeuePendingAtOnce = true, bool dequeuePendingInOrder = false)
        {
            this.Owner = owner;
            this.DequeuePendingAtOnce = dequeuePendingAtOnce;
            this.DequeuePendingInOrder = dequeuePendingInOrder;
            this.PropertyChangedEventTap = new Tap(this, null, onPropertyChangedEventTapResumed);
            if (onPropertyChanged != null) { this.PropertyChanged += onPropertyChanged; }
        }

        public void NotifyPropertyChanged(params String[] keys)
        {
            // Keys for which NullOrEmpty holds are queued as null, which the flush treats as an
            // unnamed change.
            this.m_PendingChangedPropertyNames.Enqueue(keys.NullOrEmpty() ? null : keys.DeepClone());
            this.flushPendingPropertyChanged();
        }

        public void NotifyPropertyChanged<TValue>(Expression<Func<TValue>> propertyLambda)
        {
            this.NotifyPropertyChanged(new[] { TypeTool.GetPropertyName(propertyLambda) });
        }

        public bool ContainsKey(String key)
        {
            return this.m_Observables.ContainsKey(key);
        }

        public bool ContainsKey<TValue>(Expression<Func<TValue>> propertyLambda)
        {
            return this.ContainsKey(TypeTool.GetPropertyName(propertyLambda));
        }

        public void AddKey<TValue>(String key, Observable<TValue> observable, bool quitely = true)
        {
            // A key that is already present throws, so updates must go through SetObservable.
            if (this.ContainsKey(key)) { throw Exceptions.New<ArgumentException>(); }
            // Only observable.Value is kept. A new Observable is stored under the key, so later
            // changes to the passed instance are not seen here.
            this.addObservable(key, observable.Value);
            if (!quitely) { this.NotifyPropertyChanged(key); }
        }

        public void AddKey<TValue>(String key, TValue value, bool quitely = true)
        {
            this.AddKey(key, new Observable<TValue>(value), quitely);
        }

        public void AddKey<TValue>(Expression<Func<TValue>> propertyLambda,
            TValue value, bool quitely = true)
        {
            this.AddKey(TypeTool.GetPropertyName(propertyLambda),
                new Observable<TValue>(value), quitely);
        }

        protected virtual void OnObservableValueChanged(Object sender, EventArgs e)
        {
            // Stored observables carry their key as Name, and that name is what gets queued here.
            this.NotifyPropertyChanged(((INameable)sender).Name);
        }

        private Observable<TValue> addObservable<TValue>(String key, TValue value)
        {
            // This subscription is what links later Value sets to PropertyChanged.
            var result = new Observable<TValue>(value, this.OnObservableValueChanged);
            result.Name = key;
            this.m_Observables.SetValue(key, result, true);
            return result;
        }

        public void RemoveKey(String key, bool quitely = true)
        {
            // Removing an absent key does nothing and raises nothing, even when quitely is false.
            if (!this.ContainsKey(key)) { return; }
            this.m_Observables.RemoveKey(key);
            if (!quitely) { this.NotifyPropertyChanged(key); }
        }

        public void RemoveKey<TValue>(Expression<Func<TValue>> propertyLambda,
            bool quitely = true)
        {
            this.RemoveKey(TypeTool.GetPropertyName(propertyLambda), quitely);
        }

        public Observable<TValue> GetObservable<TValue>(String key)
        {
            // Reading a missing key adds it with default(TValue), wired like any other key, and
            // raises no notification.
            if (!this.ContainsKey(key)) {  return this.addObservable(key, default(TValue)); }
            // A key stored with a different type argument throws InvalidCastException, for example
            // one stored as Observable<int> and read as Observable<long>.
            return (Observable<TValue>)this.m_Observables[key];
        }

        public Observable<TValue> GetObservable<TValue>(Expression<Func<TValue>> propertyLambda)
        {
            return this.GetObservable<TValue>(TypeTool.GetPropertyName(propertyLambda));
        }

        public void SetObservable<TValue>(String key, Observable<TValue> observable)
        {
            // A new key is added with notification on. An existing key has its value assigned,
            // which notifies only when the value differs: setting "Count" from 3 to 5 queues
            // "Count", while setting 5 again queues nothing.
            if (!this.ContainsKey(key)) { this.AddKey(key, observable, false); }
            else { ((Observable<TValue>)this.m_Observables[key]).Value = observable.Value; }
        }

        public void SetObservable<TValue>(String key, TValue value)
        {
            this.SetObservable<TValue>(key, new Observable<TValue>(value));
        }

        public void SetObservable<TValue>(Expression<Func<TValue>> propertyLambda,
            TValue value)
        {
            this.SetObservable(TypeTool.GetPropertyName(propertyLambda), value);
        }

        public void DiscardPendingPropertyChanged()
        {
            // Names held while the tap was suspended are dropped, so resuming raises nothing for
            // them.
            this.m_PendingChangedPropertyNames.Clear();
        }

        private void flushPendingPropertyChanged()
        {
            // If nothing is queued or the tap is suspended, the queue is left as it is for a later
            // flush.
            if (this.m_PendingChangedPropertyNames.Count <= 0) { return; }
            if (this.PropertyChangedEventTap.IsSuspended) { return; }
            // The flag from GetOneTimeFlag is disposed when the block ends, even if a handler
            // throws.
            using(this.PropertyChangedEventTap.GetOneTimeFlag())
            {
            if (this.DequeuePendingAtOnce)
            {
                // A queue of [{"A"}, null, {"B", "C"}] flattens to {"A", null, "B", "C"}; each
                // null entry becomes a single null name.
                var _all = this.m_PendingChangedPropertyNames.SelectMany(
                    _propertyNames => _propertyNames ?? new String[] { null }).ToArray();
                this.m_PendingChangedPropertyNames.Clear();
                // One event covers everything, with !DequeuePendingInOrder passed as the second
                // argument.
                this.OnPropertyChanged(this.CreatePropertyChangedEventArgs(_all, !this.DequeuePendingInOrder));
                return;
            }
            if (this.DequeuePendingInOrder == false)
            {
                // In unordered mode, a single unnamed entry or meaningless name collapses the
                // whole queue into one event with no names.
                if (this.m_PendingChangedPropertyNames.Any(_propertyNames => _propertyNames == null ||
                    _propertyNames.Any(_propertyName => _propertyName.IsNotMeaningful())))
                {
                    this.m_PendingChangedPropertyNames.Clear();
                    this.OnPropertyChanged(this.CreatePropertyChangedEventArgs(null));
                    return;
                }
            }
            // The count is taken once, so the loop dequeues exactly the entries present when it
            // starts and raises one event per entry, in queue order.
            for (Int32 n = this.m_PendingChangedPropertyNames.Count; n > 0; n--)
            {
                var _propertyNames = this.m_PendingChangedPropertyNames.Dequeue();
                this.OnPropertyChanged(this.CreatePropertyChangedEventArgs(
                    _propertyNames, true));
            }
            } // using PropertyChangedEventTap.GetOneTimeFlag()
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Overridable point at which each built event args object is raised.
            this.PropertyChanged.SafeInvokePropertyChanged(this, e);
        }

        private static void onPropertyChangedEventTapResumed(Object sender, EventArgs e)
        {
            ((ObservableContainer)((Tap)sender).Owner).flushPendingPropertyChanged();
        }
    }
}
