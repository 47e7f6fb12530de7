// Typed helpers over System.Enum: every value of an enum, an action for each, and a value from its
// name (a data-file entry or a list item).
using System;

namespace TelneVo.Library
{
    public static class EnumTool
    {
        public static T[] GetValues<T>() where T : struct
        {
            return (T[])Enum.GetValues(typeof(T));
        }

        public static void ForEach<T>(Action<T> action) where T : struct
        {
            foreach (T value in GetValues<T>())
                action(value);
        }

        /// <summary>
        /// The value named by the text of the given object, ignoring case; an unknown name throws
        /// ArgumentException.
        /// </summary>
        public static T Parse<T>(object name) where T : struct
        {
            return (T)Enum.Parse(typeof(T), name.ToString().Trim(), true);
        }
    }
}
