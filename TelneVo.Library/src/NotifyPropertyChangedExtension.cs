using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Linq.Expressions;

namespace TelneVo.Library
{
    public static partial class NotifyPropertyChangedExtension
    {
        /// <summary>
        /// Gets a PropertyChangedEventArgs instance from a target collection
        /// The instance composes a PropertyName formed by the merged names split by ','
        /// </summary>
        /// <param name="senseAllChanged">If at least an empty or whitespace name is found, a global PropertyChangedEventArgs instance will be returned</param>
        public static PropertyChangedEventArgs CreatePropertyChangedEventArgs<T>(this T source, IEnumerable<string> propertyNames, bool senseAllChanged = true) where T : INotifyPropertyChanged
        {
            // A null PropertyName is the INotifyPropertyChanged convention for "all properties
            // changed".
            if (propertyNames.NullOrEmpty()) return new PropertyChangedEventArgs(null);

            // With senseAllChanged set, one blank name among several turns the whole notification
            // into the all-properties form.
            if (senseAllChanged && propertyNames.Any(_propertyName => _propertyName.IsNotMeaningful()))
                return new PropertyChangedEventArgs(null);
            // The names are packed into one PropertyName string and split back by PropertyNames. A
            // name that contains a comma would not come back intact.
            return new PropertyChangedEventArgs(propertyNames.JoinWithComma());
        }

        /// <summary>
        /// Create a PropertyChangedEventArgs instance
        /// </summary>
        /// <param name="propertyName">If a null or whitespace string is given, a global PropertyChangedEventArgs instance will be returned</param>
        public static PropertyChangedEventArgs CreatePropertyChangedEventArgs<T>(this T source, string propertyName = null) where T : INotifyPropertyChanged
            { return source.CreatePropertyChangedEventArgs(propertyName.IsMeaningful() ? new[] { propertyName } : null, false); }

        /// <summary>
        /// Create a PropertyChangedEventArgs instance
        /// </summary>
        /// <param name="propertyLambda">Property lambda expression such that: ViewModel => ViewModel.TargetPropertyName</param>
        public static PropertyChangedEventArgs CreatePropertyChangedEventArgs<T, TProperty>(this T source, Expression<Func<TProperty>> propertyLambda) where T : INotifyPropertyChanged
            { return source.CreatePropertyChangedEventArgs(TypeTool.GetPropertyName(propertyLambda)); }

        /// <summary>
        /// Gets property names split by ','
        /// </summary>
        public static string[] PropertyNames(this PropertyChangedEventArgs source)
            { return source.PropertyName.SplitByComma(false); }
    }

    public static partial class NotifyPropertyChangedExtension
    {
        /// <summary>
        /// Add or remove event listeners
        /// </summary>
        public static void AddPropertyChangedEventListener(this IEnumerable<INotifyPropertyChanged> sources, PropertyChangedEventHandler handler)
        {
            // A null handler is ignored rather than subscribed to or removed from each source.
            if (handler == null) return;
            sources.ForEach(_source => _source.PropertyChanged += handler);
        }
        public static void RemovePropertyChangedEventListener(this IEnumerable<INotifyPropertyChanged> sources, PropertyChangedEventHandler handler)
        {
            if (handler == null) return;
            sources.ForEach(_source => _source.PropertyChanged -= handler);
        }

        /// <summary>
        /// A source instance may occasionally implement a custom NotifyPropertyChanged trigger
        /// where it redirects the source property as a null-or-meaningless-string named
        /// PropertyChangedEventArgs to all properties using this source property
        /// Therefore, an additional source property name verification process, in order to see
        /// the possibility of this redirection trick, becomes unignorable
        /// </summary>
        public static bool CheckNullPropertyChanged(this INotifyPropertyChanged source, IEnumerable<string> sourcePropertyNames)
        {
            // A null or empty name list is treated as "everything changed", which matches the null
            // PropertyName produced by CreatePropertyChangedEventArgs.
            if (sourcePropertyNames.NullOrEmpty()) return true;
            if (sourcePropertyNames.Any(_sourcePropertyName => _sourcePropertyName.IsNotMeaningful())) return true;
            return false;
        }

        /// <summary>
        /// Checks if the target property has been changed
        /// </summary>
        public static bool CheckPropertyChanged(this INotifyPropertyChanged source, IEnumerable<string> sourcePropertyNames, params string[] targetPropertyNames)
        {
            // A global notification matches every target, so this returns true before any names
            // are compared.
            if (source.CheckNullPropertyChanged(sourcePropertyNames)) return true;

            // With no targets, only a global notification counts as a change.
            if (targetPropertyNames.NullOrEmpty()) return false;
            // Names are compared case-sensitively.
            return targetPropertyNames.Any(_targetPropertyName => sourcePropertyNames.SensitivelyContains(_targetPropertyName));
        }

        /// <summary>
        /// Same check as above, with the target name taken from the property lambda.
        /// </summary>
        public static bool CheckPropertyChanged<TProperty>(this INotifyPropertyChanged source, IEnumerable<string> sourcePropertyNames, Expression<Func<TProperty>> propertyLambda)
            { return source.CheckPropertyChanged(sourcePropertyNames, TypeTool.GetPropertyName(propertyLambda)); }

        /// <summary>
        /// Get remained property names that are not used to verify a target property changed
        /// </summary>
        /// <returns>sourcePropertyNames without targetPropertyNames</returns>
        public static string[] ConsumePropertyChanged(this INotifyPropertyChanged source, IEnumerable<string> sourcePropertyNames, params string[] targetPropertyNames)
            { return sourcePropertyNames.Except(targetPropertyNames).ToArray(); }

        /// <summary>
        /// Same as above, with the name taken from the lambda. The remainder comes from Except, so
        /// duplicate source names collapse to one.
        /// </summary>
        public static string[] ConsumePropertyChanged<TProperty>(this INotifyPropertyChanged source, IEnumerable<string> sourcePropertyNames, Expression<Func<TProperty>> propertyLambda)
            { return source.ConsumePropertyChanged(sourcePropertyNames, TypeTool.GetPropertyName(propertyLambda)); }
    }
}
