/*
 * Two user controls for sending and viewing opcode data. The header holds an opcode drop-down and
 * Write, Read and Bin buttons, and forwards each button click and each selection change through
 * its own public event. The data dump shows outgoing and incoming values in two multiline text
 * boxes. Its setters keep only the low byte of each int before formatting it into lines, and its
 * getters parse the text back into ints. A counter-based lock lets a caller freeze both boxes
 * while it holds a flag.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;

namespace TelneVo.Extensions.UIC_MICOM
{
	partial class UICOpCodeHeader : ExtUserControlBase
	{
		[Browsable(false)]
		public UICOpCodeComboBoxItem SelectedUICOpCodeComboBoxItem
		{
			// Returns null when nothing is selected; the cast fails if an item of another type was
			// added.
			get { return (UICOpCodeComboBoxItem)m_ComboBoxOpCode.SelectedItem; }
		}
		[DefaultValue(true)]
		public bool WriteButtonEnabled
		{
			get { return m_ButtonWrite.Enabled; }
			set { m_ButtonWrite.Enabled = value; }
		}
		[DefaultValue(true)]
		public bool ReadButtonEnabled
		{
			get { return m_ButtonRead.Enabled; }
			set { m_ButtonRead.Enabled = value; }
		}
		[DefaultValue(true)]
		public bool BinButtonEnabled
		{
			get { return m_ButtonBin.Enabled; }
			set { m_ButtonBin.Enabled = value; }
		}

		public UICOpCodeHeader()
		{
			InitializeComponent();
		}
		public void InitializeUICOpCodeComboBoxItems(UICOpCodeComboBoxItem[] uicOpCodeComboBoxItems)
		{
			// Callers must pass at least one item, because index 0 is selected right after the
			// items are added.
			using (m_ComboBoxOpCode.UpdatingFlag())
			{
				m_ComboBoxOpCode.Items.AddRange(uicOpCodeComboBoxItems);
				m_ComboBoxOpCode.SelectedIndex = 0;
			}
		}
		public event EventHandler SelectedUICOpCodeComboBoxItemChanged;
		private void ComboBoxOpCode_SelectedIndexChanged(object sender, EventArgs e)
		{
			SelectedUICOpCodeComboBoxItemChanged.SafeInvoke(this);
		}
		public event EventHandler WriteButtonClick;
		private void ButtonWrite_Click(object sender, EventArgs e)
		{
			WriteButtonClick.SafeInvoke(this);
		}
		public event EventHandler ReadButtonClick;
		private void ButtonRead_Click(object sender, EventArgs e)
		{
			ReadButtonClick.SafeInvoke(this);
		}
		public event EventHandler BinButtonClick;
		private void ButtonBin_Click(object sender, EventArgs e)
		{
			BinButtonClick.SafeInvoke(this);
		}
	}

	partial class UICOpCodeDataDump : ExtUserControlBase
	{
		/// <summary>
		/// While this counter's BoolValue is true, updataTextBoxAPInOut returns without touching
		/// either text box.
		/// </summary>
		BoolCounter m_BufferLocked = new BoolCounter();

		public UICOpCodeDataDump()
		{
			InitializeComponent();
		}
		public DisposableFlag GetBufferLockOneTimeFlag()
		{
			return m_BufferLocked.GetOneTimeFlag();
		}
		//	Extensions - TextBox
		public bool TextBoxAPOutReadOnly
		{
			get { return m_TextBoxAPOut.ReadOnly; }
			set { m_TextBoxAPOut.ReadOnly = value; }
		}
		//	Extensions - Error
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ErrorInAPIn
		{
			// Only true writes the message. False leaves the text as it is, and there is no
			// getter.
			set { if (value) m_TextBoxAPIn.Text = "Error Found in Data"; }
		}
		//	APOut
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IEnumerable<int> APOutData
		{
			// Returns the values shown, not the values set: writing 300 gives back 44.
			get { return m_TextBoxAPOut.Text.SignedStringToInt32Array(); }
			set { updataTextBoxAPInOut(m_TextBoxAPOut, value); }
		}
		//	APIn
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IEnumerable<int> APInData
		{
			get { return m_TextBoxAPIn.Text.SignedStringToInt32Array(); }
			set { updataTextBoxAPInOut(m_TextBoxAPIn, value); }
		}

		//	Internal methods

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			//	Set Font
			m_TextBoxAPOut.SetPrivateMonospaceFont();
			m_TextBoxAPIn.SetPrivateMonospaceFont();
		}
		/// <summary>
		/// The lock check comes first, so a locked buffer keeps its old text even when given null
		/// or empty data, which would otherwise clear the box.
		/// </summary>
		void updataTextBoxAPInOut(TextBox textBox, IEnumerable<int> data)
		{
			if (m_BufferLocked.BoolValue)
				return;
			if (data.NullOrEmpty())
			{
				textBox.Clear();
				return;
			}
			// Masking keeps only the low byte, so -1 shows as 255 and 256 shows as 0.
			var byteItr = from _data in data
						  select (byte)(_data & 0xFF);
			var stringItr = byteItr.ByteArrayToStrings(10);
			textBox.Lines = stringItr.ToArray();	//	Faster for long string than textBox.Text
			textBox.Refresh();
		}
	}
}
