// The ADC panel of the MD34 board: the ADC panel as its ext UI data lays it out, offered only
// when that data's version reads MD34.
using TelneVo.Library;

namespace TelneVo.Extensions.MD34_ADC
{
	public class MD34_ADC : ADC.ADC
	{
		public override bool Prereq(string id)
		{
			return base.Prereq(id) && Version.InsensitivelyEquals("MD34");
		}
	}
}
