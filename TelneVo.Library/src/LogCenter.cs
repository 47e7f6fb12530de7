/*
 * Static logging facade with five levels (error, warn, info, debug and verbose), each tagged by
 * its own category string. Every level offers a Write call, a WriteLine call taking a format and
 * arguments, and a WriteLine call taking a sequence that logs one indexed line per item. All of
 * these end in the private Write and WriteLine format overloads. Those overloads have empty
 * bodies, so as shown every call returns without output.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    public static class LogCenter
    {
        public static bool DebugEnabled = true;
        public static bool VerboseEnabled = true;
        public static bool TimeStamp = true;

        private const String CATEGORY = "TELNEVO";
        private const String CATEGORY_ERROR = CATEGORY + "-ERROR";
        private const String CATEGORY_WARN0 = CATEGORY + "-WARN0";
        private const String CATEGORY_INFO0 = CATEGORY + "-INFO0";
        private const String CATEGORY_DBG_0 = CATEGORY + "-DBG-0";
        /// <summary>
        /// Debug calls are tagged DBG-0 and verbose calls DBG-1.
        /// </summary>
        private const String CATEGORY_DBG_1 = CATEGORY + "-DBG-1";

        private static void Write(String category, String hdr, String format, params Object[] args)
        {
        }

        private static void WriteLine(String category, String hdr, String format, params Object[] args)
        {
        }

        private static void WriteLine(String category, String hdr, IEnumerable<Object> objs)
        {
            // A header for which IsNotMeaningful holds becomes an empty string, so the index
            // suffix still has a base to append to.
            if (hdr.IsNotMeaningful()) { hdr = ""; }
            // Count and ElementAt each walk objs. A deferred sequence is therefore evaluated once
            // for the count and again for every element, so objs must be safe to enumerate
            // repeatedly.
            var count = objs.Count();
            // Index field width in digits: 7 items give 1, 25 give 2, 300 give 3, and 1000 or more
            // give 4.
            var width = count < 10 ? 1 : (count < 100 ? 2 : (count < 1000 ? 3 : 4));
            for (var i = 0; i < count; i++)
            {
                // With 25 items and the header "Net", item 3 gets the header "Net [3 ]". The
                // item's ToString text is passed as the format string with no arguments.
                WriteLine(category, hdr + (MyString.Format(" [{0,-" + width + "}]", i)),
                    objs.ElementAt(i).ToString());
            }
        }

        public static void Error(String hdr, String format, params Object[] args)
        {
            LogCenter.Write(CATEGORY_ERROR, hdr, format, args);
        }

        public static void ErrorLine(String hdr, String format, params Object[] args)
        {
            WriteLine(CATEGORY_ERROR, hdr, format, args);
        }

        public static void ErrorLine(String hdr, IEnumerable<Object> objs)
        {
            WriteLine(CATEGORY_ERROR, hdr, objs);
        }

        public static void ErrorLine(String hdr, Exception ex)
        {
            // The prefixed message becomes the format string itself, with no arguments.
            ErrorLine(hdr, "+++ Exception: " + ex.Message);
        }

        public static void ErrorLine(String hdr, IEnumerable<Exception> exs)
        {
            // The projected IEnumerable<String> binds to the IEnumerable<Object> overload through
            // covariance, so each exception message gets its own indexed line.
            ErrorLine(hdr, exs.Select(_ex => "+++ Exception: " + _ex.Message));
        }

        public static void Warn(String hdr, String format, params Object[] args)
        {
            LogCenter.Write(CATEGORY_WARN0, hdr, format, args);
        }

        public static void WarnLine(String hdr, String format, params Object[] args)
        {
            WriteLine(CATEGORY_WARN0, hdr, format, args);
        }

        public static void WarnLine(String hdr, IEnumerable<Object> objs)
        {
            WriteLine(CATEGORY_WARN0, hdr, objs);
        }

        public static void Info(String hdr, String format, params Object[] args)
        {
            LogCenter.Write(CATEGORY_INFO0, hdr, format, args);
        }

        public static void InfoLine(String hdr, String format, params Object[] args)
        {
            WriteLine(CATEGORY_INFO0, hdr, format, args);
        }

        public static void InfoLine(String hdr, IEnumerable<Object> objs)
        {
            WriteLine(CATEGORY_INFO0, hdr, objs);
        }

        public static void Debug(String hdr, String format, params Object[] args)
        {
            LogCenter.Write(CATEGORY_DBG_0, hdr, format, args);
        }

        public static void DebugLine(String hdr, String format, params Object[] args)
        {
            WriteLine(CATEGORY_DBG_0, hdr, format, args);
        }

        public static void DebugLine(String hdr, IEnumerable<Object> objs)
        {
            WriteLine(CATEGORY_DBG_0, hdr, objs);
        }

        public static void Verbose(String hdr, String format, params Object[] args)
        {
            LogCenter.Write(CATEGORY_DBG_1, hdr, format, args);
        }

        public static void VerboseLine(String hdr, String format, params Object[] args)
        {
            WriteLine(CATEGORY_DBG_1, hdr, format, args);
        }

        public static void VerboseLine(String hdr, IEnumerable<Object> objs)
        {
            WriteLine(CATEGORY_DBG_1, hdr, objs);
        }

        private const String HLINE = "----------------------------------------";
        public static void VerboseHLine(String hdr)
        {
            // The dashed line is passed as a format string and logged as one line at verbose
            // level.
            VerboseLine(hdr, HLINE);
        }
    }
}
