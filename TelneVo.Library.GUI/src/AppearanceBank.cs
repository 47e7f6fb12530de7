namespace TelneVo.Resources
{
    /// <summary>
    /// The program's appearance settings; callers only alias it so far.
    /// </summary>
    public static class AppearanceBank
    {
    }
}
