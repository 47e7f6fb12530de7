using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using TelneVo.Library;

namespace TelneVo.Setup
{
    /// <summary>
    /// The startup and data load log (<see cref="AppData.DataLoadLog"/>): timed debug, warning and
    /// error lines, kept in memory for the View Load Log form.
    /// </summary>
    public class DataLoadLog
    {
        #region Types

        public enum Level
        {
            Debug,
            Warning,
            Error,
        }

        public class Entry
        {
            public DateTime Time { get; private set; }
            public Level Level { get; private set; }
            public string Text { get; private set; }

            public Entry(Level level, string text)
            {
                Time = DateTime.Now;
                Level = level;
                Text = text;
            }

            public override string ToString()
            {
                return MyString.Format("{0} [{1}] {2}", SyntaxTool.TimeStamp(Time), Level, Text);
            }
        }

        #endregion

        #region Fields

        private readonly List<Entry> m_Entries = new List<Entry>();

        #endregion

        #region Public Properties

        /// <summary>
        /// A snapshot of the lines logged so far, oldest first.
        /// </summary>
        public Entry[] Entries
        {
            get { lock (m_Entries) { return m_Entries.ToArray(); } }
        }

        #endregion

        #region Public Methods

        public void DebugLine(string format, params object[] args)
        {
            add(Level.Debug, MyString.Format(format, args));
        }

        public void WarningLine(string format, params object[] args)
        {
            add(Level.Warning, MyString.Format(format, args));
        }

        public void ErrorLine(string format, params object[] args)
        {
            add(Level.Error, MyString.Format(format, args));
        }

        /// <summary>
        /// Logs the line, then the exception's type and message.
        /// </summary>
        public void ErrorLine(Exception exc, string format, params object[] args)
        {
            add(Level.Error, MyString.Format(format, args) + " " + exc.GetType().Name + ": " + exc.Message);
        }

        /// <summary>
        /// Logs the time <paramref name="stopWatch"/> has run for <paramref name="label"/>, then
        /// restarts it, so successive calls time successive steps.
        /// </summary>
        public void ElapsedTime(Stopwatch stopWatch, string label)
        {
            DebugLine("{0} time elapsed {1}ms.", label, stopWatch.ElapsedMilliseconds);
            stopWatch.Restart();
        }

        #endregion

        #region Private Methods

        private void add(Level level, string text)
        {
            lock (m_Entries)
            {
                m_Entries.Add(new Entry(level, text));
            }
        }

        #endregion
    }
}
