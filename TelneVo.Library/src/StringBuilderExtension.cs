/*
 * Helpers for StringBuilder that append a sequence of strings with or without line breaks, append
 * a formatted line, and add blank lines only after existing text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TelneVo.Library
{
    public static class StringBuilderExtension
    {
        public static void AppendLineIfNotEmpty(this StringBuilder source, int numOfLines = 1)
        {
            // An empty builder gets no lines, so separators appear only between content; zero or
            // negative numOfLines adds nothing.
            if (source.Length <= 0) return;

            for (var i = 0; i < numOfLines; i++)
                source.AppendLine();
        }

        public static void AppendRange(this StringBuilder source, IEnumerable<string> values)
        {
            foreach (var value in values)
                source.Append(value);
        }

        public static void AppendLineRange(this StringBuilder source, IEnumerable<string> values)
        {
            foreach (var value in values)
                source.AppendLine(value);
        }

        public static void AppendLineFormat(this StringBuilder source, string format, params object[] args)
            { source.AppendLine(MyString.Format(format, args)); }
    }
}
