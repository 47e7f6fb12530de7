/*
 * Sets up the shared DAC control for the CL52 board. It shows the gain/offset UI, the buttons and
 * a read-only decimal Ciout field, and hides all three hex fields. It builds tooltips that explain
 * how Ciout and the code are worked out from the resistor and LSB values. LoadErrorGainOffset runs
 * last, after every UI flag and tooltip has been set.
 */
using TelneVo.Library;
using TelneVo.Extensions.LDCTL;

namespace TelneVo.Extensions.CL52_LDCTL
{
    class CL52_DACControl : DACControl
    {
        public CL52_DACControl(string name, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, object>> configs)
            : base(name, configs)
        {
            GainOffsetUIVisible = true;
            ButtonsVisible = true;
            CioutVisible = true;
            CioutReadOnly = true;
            CioutHexVisible = false;
            GainHexVisible = false;
            OfstHexVisible = false;
            {
                // The tooltip lists the formula and then the values it uses. The resistor and LSB
                // values are read from the base class after the base constructor has run with the
                // configs.
                var s = new System.Text.StringBuilder();
                s.AppendLine("Ciout = Rsns * (Rf / Ri) / LSB");
                s.AppendLine("");
                s.AppendLine("Where:");
                s.AppendLine(MyString.Format("  Rf\t= {0}Ω", Rfeedback_ohm));
                s.AppendLine(MyString.Format("  Ri\t= {0}Ω", Rinput_ohm));
                s.AppendLine(MyString.Format("  Rsns\t= {0}Ω", Rsense_ohm));
                // The LSB is held in volts and scaled to millivolts for display, so 0.0005 V shows
                // as 0.5mV.
                s.AppendLine(MyString.Format("  LSB\t= {0}mV", DACDevLSB_V * 1000));
                ToolTipOnCioutLabel = s.ToString();
            }
            ToolTipOnGainLabel = "Code = Ciout * I[A] / Gain - Offset";
            ToolTipOnOffsetLabel = "Code = Ciout * I[A] / Gain - Offset";
            LoadErrorGainOffset();
        }
    }
}
