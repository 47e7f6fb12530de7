using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using TelneVo.Library;

namespace TelneVo.User
{
    /// <summary>
    /// The user settings of the running program.
    /// </summary>
    public static class UserConfigs
    {
        /// <summary>
        /// Saved in UserConfigs.ini in the user's TelneVo folder; this run's command line.
        /// </summary>
        public static UserConfigCollection Current { get; } = new UserConfigCollection(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TelneVo", "UserConfigs.ini"),
            Environment.GetCommandLineArgs().Skip(1));
    }

    /// <summary>
    /// User settings in sections of text values, read as [section][key]; names ignore case. A
    /// section that does not exist is created empty when first read. Every section but
    /// PROGRAMCONSTS and EXECPARAMS is kept in a plain "[SECTION]" / "KEY=VALUE" file, saved on
    /// each change.
    /// </summary>
    public class UserConfigCollection
    {
        PublicStringIndexedDictionaryType<UserConfigSection> m_Sections = new PublicStringIndexedDictionaryType<UserConfigSection>();
        bool m_Loading;

        public UserConfigCollection(string filePath, IEnumerable<string> args)
        {
            FilePath = filePath;
            m_Sections.SetValue("PROGRAMOPTS", ProgramOpts);
            m_Sections.SetValue("PROGRAMCONSTS", ProgramConsts);
            m_Sections.SetValue("EXECPARAMS", ExecParams);
            ProgramOpts.ValueChanged += onValueChanged;
            ExecParams.Parse(args);
            load();
        }

        public UserConfigSection this[string section]
        {
            get
            {
                if (!m_Sections.ContainsKey(section))
                {
                    var created = new UserConfigSection();
                    created.ValueChanged += onValueChanged;
                    m_Sections.SetValue(section, created);
                }
                return m_Sections[section];
            }
        }

        /// <summary>
        /// the file the settings are kept in
        /// </summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// options the user changes and keeps
        /// </summary>
        public ProgramOptsSection ProgramOpts { get; } = new ProgramOptsSection();

        /// <summary>
        /// settings fixed for a release
        /// </summary>
        public ProgramConstsSection ProgramConsts { get; } = new ProgramConstsSection();

        /// <summary>
        /// parameters of this run
        /// </summary>
        public ExecParamsSection ExecParams { get; } = new ExecParamsSection();

        /// <summary>
        /// Clears every kept setting, so each reads its default again, and saves.
        /// </summary>
        public void ResetAndSave()
        {
            foreach (var section in keptSections())
                section.Value.Clear();
            save();
        }

        IEnumerable<KeyValuePair<string, UserConfigSection>> keptSections()
        {
            return m_Sections.Items.Where(_section => _section.Value != ProgramConsts && _section.Value != ExecParams).ToArray();
        }

        void onValueChanged(object sender, EventArgs e)
        {
            if (!m_Loading) save();
        }

        void load()
        {
            if (!File.Exists(FilePath)) return;

            m_Loading = true;
            try
            {
                UserConfigSection section = null;
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    var text = line.Trim();
                    if (text.StartsWith("[") && text.EndsWith("]"))
                    {
                        section = this[text.Substring(1, text.Length - 2)];
                        if (section == ProgramConsts || section == ExecParams) section = null;
                        continue;
                    }
                    var equals = text.IndexOf('=');
                    if (section == null || equals < 1) continue;
                    section[text.Substring(0, equals).Trim()] = text.Substring(equals + 1).Trim();
                }
            }
            finally
            {
                m_Loading = false;
            }
        }

        void save()
        {
            var sb = new StringBuilder();
            foreach (var section in keptSections().Where(_section => _section.Value.Count > 0))
            {
                sb.AppendLine("[" + section.Key + "]");
                foreach (var item in section.Value.Items)
                    sb.AppendLine(item.Key + "=" + item.Value);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllText(FilePath, sb.ToString());
        }
    }

    /// <summary>
    /// One section: a key reads null until it is set.
    /// </summary>
    public class UserConfigSection : PublicStringIndexedDictionaryType<string>
    {
        public new string this[string key] { get { return base[key]; } set { SetValue(key, value); } }

        /// <summary>
        /// raised when a value is set to a new one
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Setting null removes the key.
        /// </summary>
        public override bool SetValue(string key, string value, bool overwrite = true)
        {
            var changed = value == null ? ContainsKey(key) : base.SetValue(key, value, overwrite);
            if (value == null) RemoveKey(key);
            if (changed) ValueChanged?.Invoke(this, EventArgs.Empty);
            return changed;
        }

        protected void SetBool(string key, bool value)
        {
            this[key] = SyntaxTool.BoolToString(value);
        }
    }

    /// <summary>
    /// The kept options; each reads its default while unset.
    /// </summary>
    public class ProgramOptsSection : UserConfigSection
    {
        /// <summary>
        /// a published program's data file: the released data named after the program, beside it
        /// </summary>
        static string PublishedDataFilePath { get { return Path.ChangeExtension(typeof(ProgramOptsSection).Assembly.Location, ".DAT"); } }

        /// <summary>
        /// the published program's data file when there is one, else the sample data file beside
        /// the program
        /// </summary>
        public static string DefaultDataFilePath { get { return File.Exists(PublishedDataFilePath) ? PublishedDataFilePath : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "SAMPLE.xls"); } }

        /// <summary>
        /// data file to load at start, relative to the working directory
        /// </summary>
        public string DataFilePath { get { return ValueToString("DATA FILE PATH", DefaultDataFilePath); } set { this["DATA FILE PATH"] = value; } }
        public string DataFileType { get { return ValueToString("DATA FILE TYPE", File.Exists(PublishedDataFilePath) ? "EncZip2" : "Xls"); } set { this["DATA FILE TYPE"] = value; } }
        public string DataAbsolutePath { get { return Path.GetFullPath(DataFilePath); } }
        public bool NoDataFile { get { return ValueToBool("NO DATA FILE"); } set { SetBool("NO DATA FILE", value); } }
        public bool DisableSplashScreen { get { return ValueToBool("DISABLE SPLASH SCREEN"); } set { SetBool("DISABLE SPLASH SCREEN", value); } }
        public bool ShowMenuShortcuts { get { return ValueToBool("SHOW MENU SHORTCUTS"); } set { SetBool("SHOW MENU SHORTCUTS", value); } }
        public bool UseCmodCommLogger { get { return ValueToBool("USE CMODCOMM LOGGER"); } set { SetBool("USE CMODCOMM LOGGER", value); } }
        public bool UseLegacyCmodCommDll { get { return ValueToBool("USE LEGACY CMODCOMM DLL"); } set { SetBool("USE LEGACY CMODCOMM DLL", value); } }

        /// <summary>
        /// saved command module log file, relative to the program's folder
        /// </summary>
        public string CmodCommLogPath { get { return this["CMODCOMM LOG PATH"]; } set { this["CMODCOMM LOG PATH"] = value; } }
        public string CmodCommLogAbsolutePath
        {
            get { return CmodCommLogPath.IsNotMeaningful() ? CmodCommLogPath : Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CmodCommLogPath)); }
        }
        public string CmodCommLogRelativePath
        {
            get
            {
                var path = CmodCommLogAbsolutePath;
                if (path.IsNotMeaningful()) return path;
                var baseUri = new Uri(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
                return Uri.UnescapeDataString(baseUri.MakeRelativeUri(new Uri(path)).ToString()).Replace('/', Path.DirectorySeparatorChar);
            }
        }
    }

    /// <summary>
    /// The release's settings: defaults, overridden by the data file's header.
    /// </summary>
    public class ProgramConstsSection : UserConfigSection
    {
        public bool UsePageNavigation { get { return ValueToBool("USE PAGE NAVIGATION"); } }
        public bool ShowSubPageInNavigation { get { return ValueToBool("SHOW SUBPAGE IN NAVIGATION"); } }
        public bool ShowFirmwareUpdate { get { return ValueToBool("SHOW FIRMWARE UPDATE"); } }
        public bool SupportLegacyCmodCommDll { get { return ValueToBool("SUPPORT LEGACY CMODCOMM DLL"); } }
        public bool ShowLegacyCmodCommDllCheckBox { get { return ValueToBool("SHOW LEGACY CMODCOMM DLL CHECKBOX"); } }
        public bool DisableSmartCharging { get { return ValueToBool("DISABLE SMART CHARGING"); } }
        public bool UseDirtyIndicator { get { return ValueToBool("USE DIRTY INDICATOR", true); } }
        public bool UseOvrIndicator { get { return ValueToBool("USE OVR INDICATOR", true); } }

        /// <summary>
        /// Sets each key to its value, e.g. the header's "MAIN CLIENTS" list.
        /// </summary>
        public void Override(IEnumerable<KeyValuePair<string, string>> values)
        {
            SetValues(values);
        }
    }

    public class ExecParamsSection : UserConfigSection
    {
        /// <summary>
        /// engineering mode: protected module memory may be read and written
        /// </summary>
        public bool EngMode { get { return ValueToBool("ENGMODE"); } set { SetBool("ENGMODE", value); } }

        /// <summary>
        /// the standalone command module tool: no device panels
        /// </summary>
        public bool CmodToolMode { get { return ValueToBool("CMODTOOLMODE"); } set { SetBool("CMODTOOLMODE", value); } }

        /// <summary>
        /// the register explorer as the main panel
        /// </summary>
        public bool RegExplorerMode { get { return ValueToBool("REGEXPLORERMODE"); } set { SetBool("REGEXPLORERMODE", value); } }

        /// <summary>
        /// Reads "KEY=VALUE" arguments, and flags ("/ENGMODE", "-EngMode" or "ENGMODE") as TRUE. A
        /// key given again adds its value on a new line (several DATASOURCEFILE).
        /// </summary>
        public void Parse(IEnumerable<string> args)
        {
            foreach (var arg in args ?? new string[0])
            {
                var equals = arg.IndexOf('=');
                var key = (equals < 0 ? arg : arg.Substring(0, equals)).TrimStart('/', '-').Trim();
                var value = equals < 0 ? SyntaxTool.BoolToString(true) : arg.Substring(equals + 1).Trim().TrimDoubleQutoes();
                if (key.IsNotMeaningful()) continue;
                this[key] = ContainsKey(key) && equals >= 0 ? this[key] + Environment.NewLine + value : value;
            }
        }
    }
}
