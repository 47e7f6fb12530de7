/*
 * Wraps exactly one extension panel in a window. The constructor adds the panel to m_PanelRoot and
 * attaches it, then readies it. It then decides whether the status strip shows, adds the toolbar
 * and sizes the window from the panel's designed sizes. Show chooses modal or modeless, and a user
 * close of a modeless window only hides it so it can be shown again.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Extensions;
using TelneVo.Library;

namespace TelneVo
{
	public partial class ExtServerWin : ExtServerForm
	{
		/// <summary>
		/// Measured inside m_PanelRoot less its padding, so the base's size conversion adds the
		/// border, status strip and toolbar as the gap between window Size and this area. Example:
		/// window 640x480, panel root 624x420 with no padding, designed minimum 300x200 gives
		/// 316x260.
		/// </summary>
		protected override Size RealSizeOfClients => new Size(
			m_PanelRoot.ClientSize.Width - m_PanelRoot.Padding.Horizontal,
			m_PanelRoot.ClientSize.Height - m_PanelRoot.Padding.Vertical);

		public bool IsSizable { get; private set; }

		//--------------------
		//
		//--------------------

		private ExtServerWin()
		{
			InitializeComponent();
			// Puts the status strip first in docking order, so it takes the bottom edge and the
			// Fill panel root gets what remains.
			SendStatusStripToBack();
		}

		public ExtServerWin(ExtClient client) :
			this()
		{
			SuspendLayout();
			m_PanelRoot.SuspendLayout();

			AddClients(client);
			m_PanelRoot.Controls.Add(client);
			client.Dock = DockStyle.Fill;
			// Attached before GetReadyClients, so the panel already has its Server when it is
			// initialized.
			AttachClients();

			GetReadyClients();
			StatusStripVisible = IsStatusStripVisible();
			InstallToolbarIfAvailable(m_PanelRoot);

			var minSize = GetDesignedMinSizeOfClients();
			var maxSize = GetDesignedMaxSizeOfClients();
			// With no designed minimum the designer size stays and IsSizable stays false.
			// Otherwise the window is resizable only when the maximum differs, e.g. minimum
			// 316x260 against maximum 0x0.
			if (!minSize.IsEmpty)
			{
				IsSizable = minSize != maxSize;
				Size = minSize;
			}

			m_PanelRoot.ResumeLayout(false);
			m_PanelRoot.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// These hide the inherited show methods with a compile error, so callers must use the
		/// owner-taking overloads below.
		/// </summary>
		[System.Obsolete("Don't use this", true)]
		public new void Show()
		{
			throw Exceptions.Unreachable;
		}
		[System.Obsolete("Don't use this", true)]
		public new DialogResult ShowDialog()
		{
			throw Exceptions.Unreachable;
		}
		[System.Obsolete("Don't use this", true)]
		public new DialogResult ShowDialog(IWin32Window owner)
		{
			throw Exceptions.Unreachable;
		}

		public void Show(IWin32Window owner)
		{
			Show(
				owner: owner,
				nonModal: default(bool?));
		}

		public DialogResult Show(
			IWin32Window owner,
			bool? nonModal)
		{
			DialogResult result = default(DialogResult);
			// With no choice given, the window is modeless only when every panel asks for it.
			if (!nonModal.HasValue)
				nonModal = Clients.All(_client => _client.NonModal);
			if (nonModal.Value)
			{
				ShowInTaskbar = true;
				MaximizeBox = IsSizable;
				FormBorderStyle = IsSizable ? FormBorderStyle.Sizable :
					FormBorderStyle.FixedSingle;
				base.Show(owner);
			}
			else
			{
				ShowInTaskbar = true;
				MaximizeBox = IsSizable;
				FormBorderStyle = IsSizable ? FormBorderStyle.Sizable :
					FormBorderStyle.FixedSingle;
				result = base.ShowDialog(owner);
			}
			return result;
		}

		private void ExtServerWin_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Clients are suspended on every close. Only a user close of a modeless window is
			// turned into a hide, so the window can be shown again; a modal window's close only
			// hides it already (and Mono re-enables the owner only then), other close reasons
			// really close it.
			SuspendClients();
			if (e.CloseReason != CloseReason.UserClosing || Modal)
				return;
			Hide();
			e.Cancel = true;
		}

		private void ExtServerWin_Load(object sender, System.EventArgs e)
		{
			// The panel was readied in the constructor, so this call finds nothing left to
			// initialize.
			GetReadyClients();
		}
	}
}
