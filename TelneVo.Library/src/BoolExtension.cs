/*
 * Bool helpers: logical negation, and true/false mapped to 1/0.
 */
namespace TelneVo.Library
{
    public static class BoolExtension
    {
        public static bool Toggle(this bool x)
        {
            return !x;
        }

        public static int ToInt(this bool x)
        {
            return x ? 1 : 0;
        }
    }
}
