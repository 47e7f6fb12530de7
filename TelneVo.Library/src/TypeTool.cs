/*
 * Reflection helpers with three jobs. One turns a property lambda into its member name. Others
 * read or write a public instance property found by a case-insensitive name. The last binds a
 * named instance method to a delegate type. The name-based lookups return false or null when no
 * member has the name.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;


namespace TelneVo.Library
{
    public static class TypeTool
    {
        public static String GetPropertyName<T>(this Expression<Func<T>> propertyLambda)
        {
            // The lambda () => person.Name gives "Name". A field access also passes, since it is a
            // MemberExpression too, while a method call or a converted body throws.
            MemberExpression _me = propertyLambda.Body as MemberExpression;
            if (_me == null)
            {
                throw Exceptions.New<ArgumentException>("A lambda of the form should be '() => Class.Property' or '() => object.Property'");
            }
            return _me.Member.Name;
        }

        /// <param name="bindingFlags">Note that BingingFlags.Instance must be included inside.</param>
        private static PropertyInfo getPropertyInfo(Object instance,
            String propertyName, BindingFlags bindingFlags)
        {
            // Instance is always added, so static properties are never found.
            var properties = instance.GetType().GetProperties(bindingFlags | BindingFlags.Instance);
            // Names are matched with InsensitivelyEquals. More than one match, such as two
            // properties differing only in case, makes SingleOrDefault throw
            // InvalidOperationException.
            var propertyInfo = properties.SingleOrDefault(_propertyInfo => _propertyInfo.Name.InsensitivelyEquals(propertyName));
            return propertyInfo;
        }

        public static Boolean ReadPublicProperty(Object instance, String propertyName, out Object value)
        {
            var propertyInfo = getPropertyInfo(instance, propertyName, BindingFlags.Public | BindingFlags.GetProperty);
            // When nothing matches, value is set to null and false is returned.
            if (propertyInfo == default(PropertyInfo)) { value = null; return false; }
            value = propertyInfo.GetValue(instance, null);
            return true;
        }

        public static Boolean WritePublicProperty(Object instance, String propertyName, Object value)
        {
            var propertyInfo = getPropertyInfo(instance, propertyName, BindingFlags.Public | BindingFlags.SetProperty);
            if (propertyInfo == default(PropertyInfo)) { return false; }
            // Exceptions from SetValue itself, such as a value of the wrong type, reach the
            // caller.
            propertyInfo.SetValue(instance, value, null);
            return true;
        }

        private static Delegate createDelegate<TDelegate>(Object instance,
            String methodName, BindingFlags bindingFlags)
        {
            // A null instance gives null rather than an exception.
            if (instance == null) { return null; }
            var candidates = instance.GetType().GetMethods(bindingFlags | BindingFlags.Instance).
                Where(_methodInfo => 
                    _methodInfo.Name.InsensitivelyEquals(methodName)).ToArray();
            // If no method has that name, the result is null.
            if (candidates.Length == 0) { return null; }
            // The first overload whose signature fits TDelegate is bound. When none fits,
            // CreateDelegate throws ArgumentException for the first one.
            return candidates.Select(_methodInfo => Delegate.CreateDelegate(typeof(TDelegate), instance, _methodInfo, false)).
                FirstOrDefault(_delegate => _delegate != null) ?? Delegate.CreateDelegate(typeof(TDelegate), instance, candidates[0]);
        }

        public static Delegate CreateNonPublicDelegate<TDelegate>(Object instance, String methodName)
        {
            // The result is typed as Delegate, so callers cast it to TDelegate.
            return createDelegate<TDelegate>(instance, methodName, BindingFlags.NonPublic);
        }

        public static Delegate CreatePublicDelegate<TDelegate>(Object instance, String methodName)
        {
            return createDelegate<TDelegate>(instance, methodName, BindingFlags.Public);
        }
    }
}
