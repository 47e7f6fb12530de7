// An inline expression of the data file evaluated to text (e.g. the USB-C PD page's data role
// query), its bits read from the device first when asked.
using System;
using System.Globalization;
using TelneVo.Library;

namespace TelneVo.Data
{
    public static class InlineFunctionExtension
    {
        /// <summary>
        /// The text of <paramref name="expr"/>'s value (header $KEYs substituted); with
        /// <paramref name="readDev"/> the bits it refers to are read from the device before.
        /// </summary>
        public static string Translate(this string expr, bool readDev)
        {
            InlineFunction.SubstituteGEnvs(ref expr);
            if (readDev)
                expr.SelectIfBits().NonBurstReadDev();
            return Convert.ToString(InlineFunction.Translate(expr), CultureInfo.InvariantCulture);
        }
    }
}
