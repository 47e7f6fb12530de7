using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace TelneVo.Library
{
    /// <summary>
    /// A class that defines extention method for strings of <see cref="String"/> in this assembly.
    /// </summary>
    public static class MyString
    {
        /// <summary>
        /// GetFormat returns this only for ICustomFormatter, which makes String.Format send every
        /// placeholder through Format.
        /// </summary>
        private class MyStringFormatter : IFormatProvider, ICustomFormatter
        {
            public object GetFormat(Type formatType)
            {
                if (formatType != typeof(ICustomFormatter))
                    return null;

                return this;
            }

            public string Format(string format, object arg, IFormatProvider formatProvider)
            {
                // A null argument yields the specifier text itself, or an empty string when there
                // is no specifier.
                if (arg == null)
                {
                    return format ?? "";
                }

                if (format.IsNotMeaningful())
                {
                    return arg.ToString();
                }

                // "B" is matched as a case-insensitive prefix. Digits after it give the length
                // passed to BinaryString, and "B" alone passes 0. A bad length throws
                // FormatException, and an argument whose text is not a signed integer throws
                // ArgumentException.
                if (format.InsensitivelyPrefixed("B"))
                {
                    var total = 0;
                    if (format.Length > 1 &&
                        !format.Substring(1).TryConvertSigned(out total))
                    {
                        throw Exceptions.New<FormatException>();
                    }

                    int value;
                    if (!arg.ToString().TryConvertSigned(out value))
                    {
                        throw Exceptions.New<ArgumentException>();
                    }

                    return value.BinaryString(total);
                }
                // U and L must be the whole specifier. "U2" falls through to the IFormattable
                // branch.
                if (format.InsensitivelyEquals("U"))
                {
                    return arg.ToString().ToUpperInvariant();
                }
                else if (format.InsensitivelyEquals("L"))
                {
                    return arg.ToString().ToLowerInvariant();
                }
                else if (arg is IFormattable)
                {
                    // Uses the current culture, not the formatProvider passed to this method.
                    return ((IFormattable)arg).ToString(format, CultureInfo.CurrentCulture);
                }

                return arg.ToString();
            }
        }

        /// <summary>
        /// Translates to <see cref="String"/> the object.
        /// </summary>
        /// <param name="start">The specified object.</param>
        /// <param name="followers">The following specified object.</param>
        /// <returns>a <see cref="String"/>.</returns>
        public static string New(this object start, params object[] followers)
        {
            // Calls ToString on start, so start must not be null.
            return start.ToString().Append(followers);
        }

        /// <summary>
        /// Contatenates the members of specified source into a <see cref="String"/>;
        /// </summary>
        /// <param name="strs">The specified strings.</param>
        /// <returns>a <see cref="String"/>.</returns>
        public static string New(IEnumerable<string> strs)
        {
            var builder = new StringBuilder();
            builder.AppendRange(strs);
            return builder.ToString();
        }

        /// <summary>
        /// Replaces each format item in above format with the text equivalent of a corresponding object's value in a specified array.
        /// The secial custom text:
        /// B #b# If #b# is a positive number then it will be appended the zero string until it has length specified by #b#.
        /// If #b# is a negative number then it will be repended the zero string until it has length NOT specified by #b#.
        /// U #u# Convert to upper case string.
        /// L #l# Convert to lower case string.
        /// </summary>
        /// <param name="format">The specified format.</param>
        /// <param name="args">The specified sources collection.</param>
        /// <returns>a <see cref="String"/>.</returns>
        public static string Format(this string format, params object[] args)
        {
            // With no arguments, format is returned untouched, so escaped braces are not
            // unescaped: "{{" stays "{{".
            if (args.NullOrEmpty())
            {
                return format;
            }

            return String.Format(new MyStringFormatter(), format, args);
        }
    }
}
