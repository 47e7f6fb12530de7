/*
 * Base control for the UIC_8051 and UIC_MAXQ extensions. The constructor adds a Command tab page.
 * Initialize then runs base setup, initializes UICProcessor with the default slave, lays out the
 * bit boxes, fills the Command tab with a UICOpCodePage, and builds the bit-box tab pages while
 * layout is suspended.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using System.Linq;

namespace TelneVo.Extensions.UIC_MICOM
{
	[ToolboxItem(false)]
	public partial class UIC_MICOM : ExtClientExtUIDataBasedBitBoxAddable
	{
		protected List<TabPage> ExTabPages { get { return m_ExTabPages; } }
		/// <summary>
		/// Relies on the constructor adding the Command page at index 0. Inserting an earlier page
		/// changes what this returns.
		/// </summary>
		protected TabPage CommandTabPage { get { return m_ExTabPages[0]; } }

		List<TabPage> m_ExTabPages = new List<TabPage>();

		public UIC_MICOM()
		{
			InitializeComponent();

			ExTabPages.Add(new TabPage("Command"));
		}

		public override void Initialize()
		{
			this.SuspendLayout();
			ExTabPages.SuspendLayout();
			base.Initialize();
			UICProcessor.Initialize(ExtUIData.DefaultSlave);
			LayoutBitBoxes();

			var pageCommand = new UICOpCodePage();
			pageCommand.SuspendLayout();
			pageCommand.AutoSize = true;
			pageCommand.Dock = DockStyle.Fill;
			CommandTabPage.Controls.Add(pageCommand);

			// Called after the Command page holds its UICOpCodePage, so that page is passed in
			// already filled.
			CreateBitBoxTabPages(this, ExTabPages.ToArray());
			pageCommand.ResumeLayout(false);
			pageCommand.PerformLayout();

			ExTabPages.ResumeLayout(false);
			ExTabPages.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
