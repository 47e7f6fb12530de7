// A channel of the ADC table converted by an external converter on the command module's I2C bus.
// The channel's configuration is the panel's global data with the channel's own entries over it:
// EXTERNAL_ADC names the converter ("NAME@ADDRESS"), RESOLUTION (bits) and VREF (volts) its scale,
// ALIAS the channel, PHY the converter input of its code, CODEn_PHY those of further codes,
// FORMULA the interpreted value over $CODE, $VIN, $CODEn, $VINn and the configuration's entries
// (the plain VIN without one), UNIT its unit. MUXSEL_BIT names the bit that selects the analog
// multiplexer ahead of the converter.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Data;
using TelneVo.Devices;
using TelneVo.Library;

namespace TelneVo.Extensions.ADC
{
	public class ExtADCRow : ADCDataRowUI, IHasDriver
	{
		private readonly Control m_HeadRow;
		private readonly Driver m_Driver;

		private int[] m_Codes;
		private double[] m_VINs;
		private double? m_Value;

		private TextBox m_TextBoxCode;
		private TextBox m_TextBoxVIN;
		private TextBox m_TextBoxValue;

		[Browsable(false)]
		public Driver Driver
		{
			get { return m_Driver; }
		}

		[Browsable(false)]
		protected PublicStringIndexedDictionaryType<object> Configs { get; private set; }

		private int Resolution
		{
			get { return StringExtension.ConvertSigned(Configs["RESOLUTION"].ToString()); }
		}

		private double VRef
		{
			get { return Configs["VREF"].ToString().ConvertDouble(); }
		}

		/// <summary>
		/// The code of index 0 and one more for each CODEn_PHY from CODE1_PHY on.
		/// </summary>
		private int CodeCount
		{
			get
			{
				int count = 1;
				while (Configs.ContainsKey("CODE" + count + "_PHY"))
					count++;
				return count;
			}
		}

		/// <param name="headRow">the control above the table whose settings stand while the row converts</param>
		public ExtADCRow(Control headRow, IEnumerable<KeyValuePair<string, object>> configs)
		{
			m_HeadRow = headRow;

			// A channel's own entry replaces the global one of the same name.
			Configs = new PublicStringIndexedDictionaryType<object>();
			Configs.SetValues(configs, true);

			// Opening puts nothing on the bus; rows naming the same converter share its driver.
			m_Driver = Device.Open(CmodComm, Configs["EXTERNAL_ADC"].ToString());

			LabelAliasText = System.Convert.ToString(Configs["ALIAS"]);
			m_TextBoxCode = addBodyField("LSB");
			m_TextBoxVIN = addBodyField("V");
			m_TextBoxValue = addBodyField(System.Convert.ToString(Configs["UNIT"]));
		}

		/// <summary>
		/// Makes the converter ready for conversions: it must be loaded and its command module
		/// connected. The plain register converter takes no setup commands.
		/// </summary>
		public void SetupDev()
		{
			Driver.AssertConnected(Driver, "ADC");
		}

		public override void Convert()
		{
			int[] codes = Enumerable.Range(0, CodeCount).Select(ConvertCode).ToArray();
			double[] vins = codes.Select(_code => _code * VRef / (1 << Resolution)).ToArray();

			m_Value = interpret(codes, vins);
			m_Codes = codes;
			m_VINs = vins;
		}

		public override void Clear()
		{
			m_Codes = null;
			m_VINs = null;
			m_Value = null;
			UploadDataToUI();
		}

		public override void UploadDataToUI()
		{
			m_TextBoxCode.Text = m_Codes == null ? "" : String.Join(", ", m_Codes);
			m_TextBoxVIN.Text = m_VINs == null ? "" : String.Join(", ", m_VINs.Select(_vin => _vin.DoubleToString("0.0000")));
			m_TextBoxValue.Text = m_Value == null ? "" : m_Value.Value.DoubleToString("0.0000");
		}

		/// <summary>
		/// Converts the code of index: the converter input is PHY for index 0, CODEn_PHY for n.
		/// </summary>
		protected virtual int ConvertCode(int index)
		{
			ExtADC_Config(StringExtension.ConvertSigned(Configs[index > 0 ? "CODE" + index + "_PHY" : "PHY"].ToString()));
			return ExtADC_ReadCode();
		}

		/// <summary>
		/// Points the converter at its input physical: the register holding that input's code.
		/// </summary>
		protected void ExtADC_Config(int physical)
		{
			Driver.AssertConnected(Driver, "ADC");
			Driver.CommandAddress = physical;
		}

		/// <summary>
		/// The code of the input the converter points at, RESOLUTION bits wide.
		/// </summary>
		protected int ExtADC_ReadCode()
		{
			return Driver.ReadWord() & ((1 << Resolution) - 1);
		}

		/// <summary>
		/// Writes the multiplexer input amux (its numeric value) to MUXSEL_BIT; nothing while
		/// disconnected.
		/// </summary>
		protected void SelectAMux(Enum amux)
		{
			if (!IsCmodConnected)
			{
				return;
			}

			ProgramData.ParseBitExpression(Configs["MUXSEL_BIT"].ToString(), null).WriteDev(System.Convert.ToInt32(amux));
		}

		protected override void HandleReadButtonClick()
		{
			// The head's settings stay as they are while the row converts, as in a group
			// conversion.
			m_HeadRow.Enabled = false;
			try
			{
				SetupDev();
				base.HandleReadButtonClick();
			}
			finally
			{
				m_HeadRow.Enabled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Device.Close(m_Driver);
			}
			base.Dispose(disposing);
		}

		private double interpret(int[] codes, double[] vins)
		{
			string formula = Configs.ContainsKey("FORMULA") ? Configs["FORMULA"].ToString() : "$VIN";

			var variables = new List<KeyValuePair<string, object>>(Configs);
			for (int i = 0; i < codes.Length; i++)
			{
				string suffix = i > 0 ? i.ToString(CultureInfo.InvariantCulture) : "";
				variables.Add(new KeyValuePair<string, object>("CODE" + suffix, codes[i]));
				variables.Add(new KeyValuePair<string, object>("VIN" + suffix, vins[i].ToString("0.###############", CultureInfo.InvariantCulture)));
			}

			InlineFunction.Substitute(ref formula, variables);
			object value = InlineFunction.Translate(formula);
			if (value is string)
			{
				throw Exceptions.New<FormatException>("The formula of {0} gives no number: {1}", LabelAliasText, formula);
			}
			return System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
		}

		private TextBox addBodyField(string unit)
		{
			TextBox textBox = new TextBox();
			textBox.ReadOnly = true;
			textBox.TextAlign = HorizontalAlignment.Right;
			textBox.Dock = DockStyle.Fill;
			textBox.Margin = new Padding(1);
			AddBodyColumn(textBox);

			Label label = new Label();
			label.Text = unit;
			label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			label.Dock = DockStyle.Fill;
			label.Margin = Padding.Empty;
			AddBodyColumn(label);

			return textBox;
		}
	}
}
