/*
 * Resets a Component property to the value of its DefaultValueAttribute. The property is found
 * through TypeDescriptor by an exact, case-sensitive name, given as a string or taken from a
 * property lambda by TypeTool.GetPropertyName. Nothing changes when the name isn't meaningful, no
 * property matches, or there is no attribute.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

namespace TelneVo.Library
{
    public static class ComponentExtension
    {
        static PropertyDescriptor GetPropertyDescriptor(Component component, string propName)
        {
            if (propName.IsNotMeaningful())
                return null;
            return TypeDescriptor.GetProperties(component).Cast<PropertyDescriptor>().
                                SingleOrDefault(_propDesc => _propDesc.Name.Equals(propName));
        }

        static object GetPropertyDefaultValue(Component component, PropertyDescriptor propertyDescriptor)
        {
            if (propertyDescriptor == null)
                return null;
            DefaultValueAttribute attribute = propertyDescriptor.Attributes[typeof(DefaultValueAttribute)] as DefaultValueAttribute;
            if (attribute != null)
                return attribute.Value;
            return null;
        }

        static void ResetPropertyDefault(Component component, PropertyDescriptor propertyDescriptor)
        {
            object defVal = GetPropertyDefaultValue(component, propertyDescriptor);
            // A null default is treated like a missing attribute, so a property whose declared
            // default is null is left as it is.
            if (defVal != null)
                propertyDescriptor.SetValue(component, defVal);
        }

        public static void ResetPropertyDefault(this Component component, string propName)
        {
            ResetPropertyDefault(component, GetPropertyDescriptor(component, propName));
        }

        public static void ResetPropertyDefault<T>(this Component component, Expression<Func<T>> propertyLambda)
        {
            string propertyName = TypeTool.GetPropertyName(propertyLambda);
            ResetPropertyDefault(component, GetPropertyDescriptor(component, propertyName));
        }
    }
}
