/*
 * Extends an external-ADC row for channels that are read through the AMUX. Each conversion first
 * selects a source, either the row's own AMUX or the CODEn_AMUX for indexed codes. After a read
 * button click the mux is returned to OFF, and the label gains the " (*)" footnote marker.
 */
using TelneVo.Data;
using TelneVo.Extensions.ADC;
using TelneVo.Library;
using System.Collections.Generic;
using System.ComponentModel;

namespace TelneVo.Extensions.CL30_ADC
{
    public class ExtADCCL30Row : ExtADCRow
    {
        /// <summary>
        /// Returns null when the CODE1_PHY key is absent.
        /// </summary>
        private int? PhyOfCode1
        {
            get
            {
                if (!Configs.ContainsKey("CODE1_PHY"))
                {
                    return null;
                }
 
                return StringExtension.ConvertSigned(Configs["CODE1_PHY"].ToString());
            }
        }

        private CL30_ADC.AMUX? AMuxOfCode1
        {
            get
            {
                if (!Configs.ContainsKey("CODE1_AMUX"))
                {
                    return null;
                }
 
                return EnumTool.Parse<CL30_ADC.AMUX>(Configs["CODE1_AMUX"]);
            }
        }

        [Browsable(false)]
        public CL30_ADC.AMUX AMux
        {
            // createRowUI builds this row type only when the channel data has an AMUX key.
            get { return EnumTool.Parse<CL30_ADC.AMUX>(Configs["AMUX"]); }
        }

        public ExtADCCL30Row(CL30_ADC_Head headRow, IEnumerable<KeyValuePair<string, object>> configs) : base(headRow, configs)
        {
            LabelAliasText += " (*)";
        }

        /// <summary>
        /// For index 2 this reads CODE2_PHY and CODE2_AMUX, selects that source, configures the
        /// external ADC with the physical value and reads a code. Index 0 uses the row's own AMux
        /// and the base conversion.
        /// </summary>
        protected override int ConvertCode(int index)
        {
            if (index > 0)
            {
                int physical = StringExtension.ConvertSigned(Configs["CODE" + index + "_PHY"].ToString());
                CL30_ADC.AMUX amux = EnumTool.Parse<CL30_ADC.AMUX>(Configs["CODE" + index + "_AMUX"]);
                SelectAMux(amux);
                ExtADC_Config(physical);
                return ExtADC_ReadCode();
            }
            else
            {
                SelectAMux(AMux);
                return base.ConvertCode(index);
            }
        }

        /// <summary>
        /// The mux is parked at OFF after a manual read.
        /// </summary>
        protected override void HandleReadButtonClick()
        {
            base.HandleReadButtonClick();
            SelectAMux(CL30_ADC.AMUX.OFF); // clean up
        }
    }
}
