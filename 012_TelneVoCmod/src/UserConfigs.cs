using TelneVo.Library;

namespace TelneVo.User
{
    /// <summary>
    /// The user settings of the running program.
    /// </summary>
    public static class UserConfigs
    {
        public static UserConfigCollection Current { get; } = new UserConfigCollection();
    }

    /// <summary>
    /// User settings in sections of text values, read as [section][key]; names ignore case. A
    /// section that does not exist reads as null.
    /// </summary>
    public class UserConfigCollection
    {
        PublicStringIndexedDictionaryType<UserConfigSection> m_Sections = new PublicStringIndexedDictionaryType<UserConfigSection>();

        public UserConfigCollection()
        {
            m_Sections.SetValue("PROGRAMOPTS", ProgramOpts);
            m_Sections.SetValue("PROGRAMCONSTS", ProgramConsts);
            m_Sections.SetValue("EXECPARAMS", ExecParams);
        }

        public UserConfigSection this[string section] { get { return m_Sections[section]; } }

        /// <summary>
        /// options the user changes and keeps
        /// </summary>
        public UserConfigSection ProgramOpts { get; } = new UserConfigSection();

        /// <summary>
        /// settings fixed for a release
        /// </summary>
        public UserConfigSection ProgramConsts { get; } = new UserConfigSection();

        /// <summary>
        /// parameters of this run
        /// </summary>
        public ExecParamsSection ExecParams { get; } = new ExecParamsSection();
    }

    /// <summary>
    /// One section: a key reads null until it is set.
    /// </summary>
    public class UserConfigSection : PublicStringIndexedDictionaryType<string>
    {
        public new string this[string key] { get { return base[key]; } set { SetValue(key, value); } }
    }

    public class ExecParamsSection : UserConfigSection
    {
        /// <summary>
        /// engineering mode: protected module memory may be read and written
        /// </summary>
        public bool EngMode { get { return ValueToBool("ENGMODE"); } }
    }
}
