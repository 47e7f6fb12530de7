namespace TelneVo.Resources
{
    /// <summary>
    /// The program's font kinds; FontManager maps each to a family and a base size. The Welrevex
    /// names are the Maxim ones.
    /// </summary>
    public enum TelneVoFontType
    {
        Default,
        SystemDefault,
        BITMAP_DEFAULT,
        MaximDefault,
        WelrevexDefault = MaximDefault,
        TelneVo,
        Main,
        Application,
        NORMAL_FONT,
        FontNormal,
        NormalText,
        GeneralP,
        ControlText,
        Message,
        MessageBoxText,
        InformationMessage,
        CMODInfoMessageBox,
        UIMessageIcon,
        Error,
        Satisfied,
        Status,
        Tooltip,
        SubSectionTitle,
        PrimaryNormalBold,
        CondensedBold,
        DISPLAY_SMALL,
        CalteRel,
        RichiaNeuStn22,
        Consolas,
        CourierMaxim10,
        PrivateMonospace,
        TextBox_MonacoBoldCRT14,
    }
}
