/*
 * Shows a version string in a label inside a bit box. Initialize reads named config items: TITLE
 * and FORMAT hold text templates, and every other name becomes a substitution argument whose child
 * bits are connected to the box. UpdateBitsPanel builds the label text by substituting global
 * environment values and those arguments into each template and translating the result. The format
 * part appears only after all connected registers have changed since connection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Resources;

namespace TelneVo.Extensions
{
	using LibIF = TelneVo.Data.InlineFunction;

	public class VersionBitBox : BitBox
	{
		private string m_VersionTextTitle;
		private string m_VersionTextFormat;
		private PublicStringIndexedDictionaryType<object> m_VersionTextUserArgs = new PublicStringIndexedDictionaryType<object>(true);

		private Label m_VersionLabel = new Label();

		public VersionBitBox(UIBoxProperty property, IEnumerable<ExtUIDataItem> extUIDataItems)
			: base(null, false, false, false, false, property, extUIDataItems)
		{
			this.ReadButtonText = "Refresh";
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			TelneVo.Resources.Extensions.SetPrivateMonospaceFont(this.m_VersionLabel, 1.3f);
		}

		protected override void Initialize(IEnumerable<ExtUIDataItem> extUIDataItems)
		{
			// Errors are gathered per item so one bad item does not stop the rest. All of them are
			// thrown together after the loop, before the label is set up.
			List<Exception> exceptions = new List<Exception>();
			foreach (ExtUIDataItem extUIDataItem in extUIDataItems.Named())
			{
				try
				{
					switch (extUIDataItem.Name.ToUpperInvariant())
					{
						case "TITLE":
							this.m_VersionTextTitle = extUIDataItem.Value;
							break;
						case "FORMAT":
							this.m_VersionTextFormat = extUIDataItem.Value;
							break;
						default:
							// Any name other than TITLE or FORMAT, matched case-insensitively, is
							// stored as an argument. For example, an item VER with bits under it
							// both adds VER and connects those bits.
							this.m_VersionTextUserArgs.SetValue(extUIDataItem.Name, extUIDataItem.Value);
							ProgramData.Bit[] bits = extUIDataItem.Children.ValueToBit().ToArray();
							if (bits.NotEmpty())
							{
								ConnectBits(bits);
							}
							break;
					}
				}
				catch (Exception ex) { exceptions.Add(ex); }
			}
			exceptions.ThrowIfNotEmpty();

			this.m_VersionLabel.SuspendLayout();
			this.m_VersionLabel.TextAlign = ContentAlignment.TopLeft;
			this.m_VersionLabel.Padding = new Padding(6);
			this.m_VersionLabel.Enabled = false;
			// This disabled placeholder stays until the first UpdateBitsPanel call replaces it.
			this.m_VersionLabel.Text = "(Not Available)";
			this.InstallBitsPanel(this.m_VersionLabel);
			this.m_VersionLabel.ResumeLayout(false);
			this.m_VersionLabel.PerformLayout();
		}

		protected override void UpdateBitsPanel()
		{
			StringBuilder sb = new StringBuilder();
			{
				if (m_VersionTextTitle.IsMeaningful())
				{
					// Title errors are swallowed, so a failing title adds nothing and the format
					// text still follows.
					try
					{
						string str = this.m_VersionTextTitle;
						LibIF.SubstituteGEnvs(ref str);
						LibIF.Substitute(ref str, this.m_VersionTextUserArgs);
						object value = LibIF.Translate(str);
						sb.Append(value);
					}
					catch { }
				}

				if (this.m_VersionTextFormat.IsNotMeaningful())
				{
					sb.Append("(Empty)");
				}
				else if (!BitTuples.CollectBits().Registers().AllChangedAfterConnection())
				{
					sb.Append("(Not Yet Read)");
				}
				else
				{
					try
					{
						string str = this.m_VersionTextFormat;
						LibIF.SubstituteGEnvs(ref str);
						LibIF.Substitute(ref str, this.m_VersionTextUserArgs);
						object value = LibIF.Translate(str);
						sb.Append(value);
					}
					catch { sb.Append("(Not Available)"); }
				}
			}
			this.m_VersionLabel.Enabled = true;
			this.m_VersionLabel.Text = sb.ToString();

			this.m_VersionLabel.Refresh();
		}
	}
}
