// Output box under the code editor: shows the stdout entries of a StdIOBuffer and follows the
// new output.
using System;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.WP12_DEMO
{
	partial class StdOutBox : UserControl
	{
		#region Fields

		private StdIOBuffer m_StdIOBuffer;

		#endregion

		#region Constructors

		public StdOutBox()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Shows the stdout of the buffer, from what it holds now on.
		/// </summary>
		public void SetBuffer(StdIOBuffer stdIOBuffer)
		{
			if (m_StdIOBuffer != null)
			{
				m_StdIOBuffer.BufferCleared -= StdIOBuffer_BufferCleared;
				m_StdIOBuffer.BufferAdded -= StdIOBuffer_BufferAdded;
			}

			m_StdIOBuffer = stdIOBuffer;
			resetTextBox();

			if (m_StdIOBuffer != null)
			{
				m_StdIOBuffer.BufferCleared += StdIOBuffer_BufferCleared;
				m_StdIOBuffer.BufferAdded += StdIOBuffer_BufferAdded;
			}
		}

		private void resetTextBox()
		{
			m_TextBox.Clear();
			if (m_StdIOBuffer != null)
			{
				appendTextBox(m_StdIOBuffer.SelectElements(StdIOBufferType.Out));
			}
		}

		private void appendTextBox(string[] text)
		{
			foreach (string line in text)
			{
				m_TextBox.AppendText(line);
			}
			m_TextBox.ScrollToBottom();
		}

		#endregion

		#region Event handlers

		private void StdIOBuffer_BufferAdded(object sender, StdIOBufferAddedEventArgs e)
		{
			if (e.BufferType == StdIOBufferType.Out)
			{
				m_TextBox.BestInvokeAsync(appendTextBox, e.BufferData);
			}
		}

		private void StdIOBuffer_BufferCleared(object sender, StdIOBufferEventArgs e)
		{
			// Refilled from what the buffer still holds.
			m_TextBox.BestInvokeAsync(resetTextBox);
		}

		#endregion
	}
}
