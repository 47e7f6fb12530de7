/*
 * Declares two status views, one over bits and one over registers. Each passes its property and
 * items to its general-type base with a null first argument and all four flags false, then labels
 * the read button "Refresh".
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Resources;

namespace TelneVo.Extensions
{
	using LibIF = TelneVo.Data.InlineFunction;

	public class StatusBitBox : GeneralTypeBitBox
	{
		public StatusBitBox(UIBoxProperty property, IEnumerable<ExtUIDataItem> extUIDataItems)
			: base(null, false, false, false, false, property, extUIDataItems)
		{
			this.ReadButtonText = "Refresh";
		}
	}

	public class StatusRegBox : GeneralTypeRegBox
	{
		public StatusRegBox(UIBoxProperty property, IEnumerable<ExtUIDataItem> extUIDataItems)
			: base(null, false, false, false, false, property, extUIDataItems)
		{
			this.ReadButtonText = "Refresh";
		}
	}
}
