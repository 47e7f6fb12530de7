using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TelneVo.Library.GUI;
using TelneVo.Properties;
using TelneVo.Resources;
using TelneVo.Setup;
using MaximStyle;

namespace TelneVo
{
	public partial class InfoForm : TelneVoFormBase
	{
		private const string WEBSITE_URL = "www.vendor.example";
		private const string SUPPORT_URL = "support.vendor.example";

		public InfoForm()
		{
			InitializeComponent();
		}

		private void ButtonMaximLogo_Click(object sender, EventArgs e)
		{
			Process.Start("http://www.vendor.example");
		}

		private void LinkLabelWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Clearing Visited keeps the link in its unvisited color after each click.
			e.Link.Visited = false;
			Process.Start("http://www.vendor.example");
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void LinkLabelSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			e.Link.Visited = false;
			Process.Start("http://support.vendor.example");
		}

		private void AboutForm_Load(object sender, EventArgs e)
		{
			m_LabelVersion.SetMaximDefaultFont(1, FontStyle.Bold);
			m_LabelVersion.Text = AppData.DisplayFullName;
			m_LabelCopyright.Text = AppData.Copyright + Environment.NewLine + "All Rights Reserved.";
			m_CheckBoxDisSplashScr.Checked = AppData.UserConfigs.ProgramOpts.DisableSplashScreen;

			m_LinkLabelWebsite.Text = "WEBSITE: " + WEBSITE_URL;
			// The link area starts where the address begins in the text. After the 9-character
			// prefix "WEBSITE: ", start is 9 and the length is the address length.
			m_LinkLabelWebsite.LinkArea = new LinkArea(
				start: m_LinkLabelWebsite.Text.IndexOf(WEBSITE_URL),
				length: WEBSITE_URL.Length);
			m_LinkLabelSupport.Text = "SUPPORT: " + SUPPORT_URL;
			m_LinkLabelSupport.LinkArea = new LinkArea(
				start: m_LinkLabelSupport.Text.IndexOf(SUPPORT_URL),
				length: SUPPORT_URL.Length);

			m_RichTextBoxDetail.SetMaximMonospaceFont(scale: 1.0F);
			ShowLegalNotice();
			ShowComponentsCopyright();

			// Each row is a label left-aligned in 20 columns, so "OS Version" (10 characters) gets
			// 10 trailing spaces. The value follows in its own color, then a line break.
			Action<string, string> printCompVersion = (_item, _val) =>
			{
				AppendDetail("{0,-20}", _item);
				AppendDetail(BradaTec.Teal, _val);
				AppendDetail(Environment.NewLine);
			};
			printCompVersion("OS Version", Environment.OSVersion.ToString());
			printCompVersion("CLR Version", Environment.Version.ToString());
			printCompVersion("GUI Core", AppData.ExeFileVersion.ToString());
			printCompVersion("GUI Components", Properties.Resources.MAXIMSTYLE_VERSION);
			printCompVersion("MiniQUSB", Properties.Resources.MINIQUSB_VERSION);
			// Passing true runs a collection before measuring, so the figure leaves out garbage
			// not yet collected.
			printCompVersion("Memory Used", GC.GetTotalMemory(forceFullCollection: true) + " bytes");
			// The data file rows appear only when program data with a header has been loaded.
			if (!AppData.ProgramData.Header.IsEmpty)
			{
				printCompVersion("Data File", AppData.UserConfigs.ProgramOpts.DataFilePath);
				printCompVersion("Data Version", AppData.ProgramData.Header.DataVersion);
			}
		}

		private void ShowLegalNotice()
		{
			AppendDetail(AppData.LegalNotice);
			AppendDetail(Environment.NewLine);
			AppendDetail(Environment.NewLine);
		}

		private void ShowComponentsCopyright()
		{
			AppendDetail(AppData.ThirdPartiesCopyright);
			AppendDetail(Environment.NewLine);
			AppendDetail(Environment.NewLine);
		}

		/// <summary>
		/// The caret moves to the end with an empty selection, so the color set next applies only
		/// to the appended text. The box's fore color is restored afterwards.
		/// </summary>
		private void AppendDetail(Color color, string format, params object[] args)
		{
			m_RichTextBoxDetail.SelectionStart = m_RichTextBoxDetail.TextLength;
			m_RichTextBoxDetail.SelectionLength = 0;
			m_RichTextBoxDetail.SelectionColor = color;
			m_RichTextBoxDetail.AppendText(string.Format(format, args));
			m_RichTextBoxDetail.SelectionColor = m_RichTextBoxDetail.ForeColor;
		}

		private void AppendDetail(string format, params object[] args)
		{
			AppendDetail(m_RichTextBoxDetail.ForeColor, format, args);
		}

		private void CheckBoxDisSplashScr_CheckedChanged(object sender, System.EventArgs e)
		{
			// The option is written on every change, so closing the dialog needs no extra save
			// step.
			AppData.UserConfigs.ProgramOpts.DisableSplashScreen = m_CheckBoxDisSplashScr.Checked;
		}
	}
}
