/*
 * Puts a conversion-control panel in a fixed 150-pixel right column beside the data table and
 * exposes both.
 */
using System.Windows.Forms;
using TelneVo.Library;

namespace TelneVo.Extensions.ADC
{
	public partial class ADCDataUI : UserControl
	{
		public ADCConvCtrlUI ConvCtrlUI
		{
			get { return m_ADCConvCtrlUI; }
		}

		public ADCDataTableUI DataTableUI
		{
			get { return m_ADCDataTableUI; }
		}

		public ADCDataUI()
		{
			InitializeComponent();
		}

	}
}
