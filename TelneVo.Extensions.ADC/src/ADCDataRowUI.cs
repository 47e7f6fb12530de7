// A data row of the ADC channel table: the channel's alias and a single-read button in the head,
// the converted data in the body. Subclasses convert (Convert), show (UploadDataToUI) and forget
// (Clear) the data of their channel.
using System;
using System.ComponentModel;
using TelneVo.Library.GUI;
using TelneVo.Setup;

namespace TelneVo.Extensions.ADC
{
	public abstract partial class ADCDataRowUI : ADCRowUI
	{
		private System.Windows.Forms.ToolTip m_ToolTip = new System.Windows.Forms.ToolTip();

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LabelAliasText
		{
			get { return m_LabelAlias.Text; }
			set { m_LabelAlias.Text = value; }
		}

		protected ADCDataRowUI()
		{
			InitializeComponent();

			// The same columns as the head row's, so the alias stands under Read All and the button
			// under Clear All.
			AddHeadColumn(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100), m_LabelAlias);
			AddHeadColumn(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100), m_ButtonRead);
			m_ToolTip.SetToolTip(m_ButtonRead, "Click to single-read this channel.");
		}

		/// <summary>
		/// Converts the channel and keeps the result; the UI shows it after UploadDataToUI.
		/// </summary>
		public abstract void Convert();

		/// <summary>
		/// Forgets the converted result and empties its fields.
		/// </summary>
		public abstract void Clear();

		/// <summary>
		/// Shows the kept result in the fields.
		/// </summary>
		public abstract void UploadDataToUI();

		/// <summary>
		/// The single read: converts the channel and shows the result.
		/// </summary>
		protected virtual void HandleReadButtonClick()
		{
			Convert();
			UploadDataToUI();
		}

		private void ButtonRead_Click(object sender, EventArgs e)
		{
			// As Read All: without a connected board only the not-connected message is shown.
			if (!AppData.IsCmodConnected)
			{
				ErrMsgBox.NotConnException.Show(FindForm(), "ADC Single-Read");
				return;
			}

			try
			{
				HandleReadButtonClick();
			}
			catch (Exception ex)
			{
				ErrMsgBox.Show(FindForm(), ex, "ADC Single-Read");
			}
		}
	}
}
