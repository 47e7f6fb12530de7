/*
 * Shows a list of UIC opcodes as radio buttons, puts the selected opcode's argument editor in the
 * right-hand panel, and sends a synchronous Write or Read request through UICProcessor. Callers
 * add opcodes to UICOpCodes. Each add raises Changed, and the handler passes updateUICOpCodeList
 * to BestInvokeAsync, which appends only the opcodes not yet listed. Changing the selection swaps
 * the editor in the panel and sets which buttons are enabled. Both buttons go through
 * sendCheckedCommand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Data;
using TelneVo.Extensions.UIC_MICOM;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;

namespace TelneVo.Extensions.MQ81FPGA_UIC
{
	internal partial class ChargingUICOpCodeBox : ExtUserControlBase
	{
		#region Dependency Properties
		[Browsable(false)]
		public Tap UICOpCodeListUpdateTap
		{
			get;
			private set;
		}
		[Browsable(false)]
		public UICOpCodeCollection UICOpCodes
		{
			get;
			private set;
		}
		#endregion



		public ChargingUICOpCodeBox()
		{
			InitializeComponent();



			// The tap shares onUICOpCodesChanged with the collection's Changed event. While the
			// tap is suspended, that handler skips the list rebuild.
			UICOpCodeListUpdateTap = new Tap(null, null, onUICOpCodesChanged);
			UICOpCodes = new UICOpCodeCollection();
			UICOpCodes.Changed += onUICOpCodesChanged;
		}



		/// <summary>
		/// Counts the opcodes already turned into radio items. Skip uses it so that, with 3 added
		/// and 5 now in the collection, only the last 2 are created. Additions skipped while the
		/// tap is suspended are therefore picked up on the next update.
		/// </summary>
		private int m_AddedOpCodeCount;
		private void updateUICOpCodeList()
		{
			this.SuspendLayout();
			m_GroupBoxRoot.SuspendLayout();
			m_TableLayoutPanelRoot.SuspendLayout();
			m_TableLayoutPanelLeft.SuspendLayout();
			m_VRadioButtonBox.SuspendLayout();

			// ToList copies the pending opcodes, so the loop runs over a fixed list while items
			// are added.
			using (m_VRadioButtonBox.ItemUpdateTap.GetOneTimeFlag())
				foreach (int opCode in UICOpCodes.Skip(m_AddedOpCodeCount).ToList())
				{
					UICOpCodeRadioButtonItem radioButtonItem = new UICOpCodeRadioButtonItem(opCode);
					m_VRadioButtonBox.AddItem(radioButtonItem);
					m_AddedOpCodeCount++;
				}

			// Every update resets the selection to the first item, even if the user had selected
			// another one.
			m_VRadioButtonBox.SelectedIndex = 0;

			m_VRadioButtonBox.ResumeLayout(false);
			m_VRadioButtonBox.PerformLayout();
			m_TableLayoutPanelLeft.ResumeLayout(false);
			m_TableLayoutPanelLeft.PerformLayout();
			m_TableLayoutPanelRoot.ResumeLayout(false);
			m_TableLayoutPanelRoot.PerformLayout();
			m_GroupBoxRoot.ResumeLayout(false);
			m_GroupBoxRoot.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// When query is true, it sends QueryOpCode with no arguments and stores the reply in the
		/// request buffer. Otherwise it sends OpCode with the current ReqArgValues and stores the
		/// reply in the response buffer. If there is no selection or no IO handler, it returns
		/// without sending. Any exception is shown in an error box, and finally re-enables the
		/// control.
		/// </summary>
		private void sendCheckedCommand(bool query)
		{
			this.ClearServerStatusMessage();
			this.Enabled = false;
			try
			{
				UICOpCodeRadioButtonItem radioButtonItem = (UICOpCodeRadioButtonItem)m_VRadioButtonBox.SelectedItem;

				UICOpCode uicOpCode = radioButtonItem == null ? null : radioButtonItem.UICOpCode;
				UICProcessor.IO ctrlIOs = uicOpCode == null ? null : UICProcessor.IOs[uicOpCode.OpCode];
				Control ctrl = radioButtonItem == null ? null : radioButtonItem.UICProcessorIOControl;
				if (ctrlIOs == null || ctrl == null)
					return;

				// Refreshed with true before ReqArgValues is read for the request, and with false
				// only after the reply has been stored.
				ctrlIOs.RefreshControl(ctrl, true);

				int opCode = query ? uicOpCode.QueryOpCode.Value : uicOpCode.OpCode;



				int[] respArgValues = UICProcessor.SendReqSync(
					null,
					opCode,
					query ? new int[] { } : ctrlIOs.ReqArgValues.ToArray());
				if (query)
					ctrlIOs.UpdateReqArgBuffer(respArgValues, true);
				else
					ctrlIOs.UpdateRespArgBuffer(respArgValues, true);

				ctrlIOs.RefreshControl(ctrl, false);
				// The message shows the opcode actually sent, which for a Read is the query
				// opcode.
				this.SetServerStatusMessage("UIC OpCode {0} done",
					UICProcessor.UIC.GetRegisterDataHexString(opCode));
			}
			catch (Exception err)
			{
				ErrMsgBox.Show(
					this.FindForm(),
					err,
					"UIC " + (query ? "Read" : "Write") + " Command",
					TelneVoFontType.UIMessageIcon);
			}
			finally
			{
				this.Enabled = true;
			}
		}



		public class UICOpCodeCollection : IEnumerable<int>
		{
			/// <summary>
			/// SingleOrDefault gives 0 for an opcode that was never added, and throws if the opcode
			/// was added twice. For example, after Add(5) twice, this[5] throws.
			/// </summary>
			public UICOpCode this[int opCode]
			{
				get
				{
					return UICProcessor.UICOpCodes[
						m_OpCodes.SingleOrDefault(_opCode => _opCode == opCode)];
				}
			}
			List<int> m_OpCodes = new List<int>();

			public event EventHandler Changed;
			public void Add(int opCode)
			{
				// Zero and negative opcodes are dropped without raising Changed. Duplicates are
				// not rejected.
				if (opCode <= 0)
					return;

				m_OpCodes.Add(opCode);
				Changed.SafeInvoke(this);
			}
			public IEnumerator<int> GetEnumerator()
			{
				return m_OpCodes.GetEnumerator();
			}
			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return m_OpCodes.GetEnumerator();
			}
		}

		/// <summary>
		/// Creates its editor control once and reuses the same instance each time the item is
		/// selected.
		/// </summary>
		private class UICOpCodeRadioButtonItem
		{
			public UICOpCode UICOpCode
			{
				get
				{
					return UICProcessor.UICOpCodes[m_OpCode];
				}
			}

			public Control UICProcessorIOControl
			{
				get;
				private set;
			}
			private int m_OpCode;
			private string m_String;



			public UICOpCodeRadioButtonItem(int opCode)
			{
				UICProcessor.IO ioHandler = UICProcessor.IOs[opCode];
				this.UICProcessorIOControl = ioHandler.CreateControl();
				m_OpCode = opCode;
				m_String = ioHandler.Name;
			}



			public override string ToString()
			{
				return m_String;
			}
		}



		#region Events
		private void onUICOpCodesChanged(object sender, EventArgs e)
		{
			// Drops this change while the tap is suspended.
			if (UICOpCodeListUpdateTap.IsSuspended)
				return;

			this.BestInvokeAsync(updateUICOpCodeList);
		}
		private void VRadioButtonBox_SelectedItemChanged(object sender, EventArgs e)
		{
			UICOpCodeRadioButtonItem radioButtonItem = ((VRadioButtonBox)sender).SelectedItem as UICOpCodeRadioButtonItem;

			this.SuspendLayout();
			m_GroupBoxRoot.SuspendLayout();
			m_TableLayoutPanelRoot.SuspendLayout();
			m_PanelCmdArgs.SuspendLayout();
			// Removes the previous editor first, so the panel holds at most one editor. Read stays
			// disabled for opcodes without a query.
			m_PanelCmdArgs.Controls.Clear();
			if (radioButtonItem == null)
			{
				m_ButtonWrite.Enabled = false;
				m_ButtonRead.Enabled = false;
			}
			else
			{
				radioButtonItem.UICProcessorIOControl.AutoSize = true;
				radioButtonItem.UICProcessorIOControl.Dock = DockStyle.Top;
				m_PanelCmdArgs.Controls.Add(radioButtonItem.UICProcessorIOControl);
				m_ButtonWrite.Enabled = true;
				m_ButtonRead.Enabled = radioButtonItem.UICOpCode.IsQueryAvailable;
			}

			m_PanelCmdArgs.ResumeLayout(false);
			m_PanelCmdArgs.PerformLayout();
			m_TableLayoutPanelRoot.ResumeLayout(false);
			m_TableLayoutPanelRoot.PerformLayout();
			m_GroupBoxRoot.ResumeLayout(false);
			m_GroupBoxRoot.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private void ButtonWrite_Click(object sender, EventArgs e)
		{
			sendCheckedCommand(false);
		}
		private void ButtonRead_Click(object sender, EventArgs e)
		{
			sendCheckedCommand(true);
		}
		#endregion
	}
}
