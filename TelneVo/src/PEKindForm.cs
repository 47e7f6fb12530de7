// PE Kind / Module Version Test Form

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;

namespace TelneVo
{
	/// <summary>
	/// Class for the PE Kind form.
	/// </summary>
	public partial class PEKindForm : TelneVoFormBase
	{
		Dictionary<string, Assembly> m_DependentAssemblies = new Dictionary<string, Assembly>();
		List<AssemblyName> m_MissingAssemblyNames = new List<AssemblyName>();

		public
		PEKindForm()
			: base()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Handles the Load event of the PEKindForm control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		void
		PEKindForm_Load(object sender, EventArgs e)
		{
			// Seeds the map with the assemblies already loaded, keyed by short name; ToDictionary
			// throws if two share a short name.
			m_DependentAssemblies.Add(AppDomain.CurrentDomain.GetAssemblies().ToDictionary(_assembly => _assembly.ShortName()));

			// Both collections are passed by reference so the dependency walk adds found
			// assemblies to the map and records the names it could not load.
			Assembly.GetEntryAssembly().LoadDependentAssemblies(ref m_DependentAssemblies, ref m_MissingAssemblyNames);

			m_ListView.BeginUpdate();

			m_ListView.Groups.Add("GAC", "Global Assembly Cache");
			m_ListView.Groups.Add("NONGAC", "Non Global Assembly Cache");

			// Distinct keeps a module reachable through several assemblies to a single row.
			foreach (var _module in m_DependentAssemblies.Values.SelectMany(_asm => _asm.GetLoadedModules()).Distinct())
			{
				Assembly _assembly = _module.Assembly;
				ListViewItem _item = m_ListView.Items.Add(_assembly.ShortName());

				PortableExecutableKinds _portableExecutableKind;
				ImageFileMachine _imageFileMachine;
				// Mono does not implement GetPEKind for modules made at run time (the script engine's):
				// their rows keep no code type and platform.
				try { _module.GetPEKind(out _portableExecutableKind, out _imageFileMachine); }
				catch (NotImplementedException) { _portableExecutableKind = 0; _imageFileMachine = 0; }

				_item.SubItems.Add(_assembly.GetVersion().ToString());
				_item.SubItems.Add(_portableExecutableKind.ToString());
				_item.SubItems.Add(_imageFileMachine.ToString());
				_item.Group = _assembly.GlobalAssemblyCache ? m_ListView.Groups["GAC"] : m_ListView.Groups["NONGAC"];
			}

			// The Missing group is added only when needed, and its rows carry just name and
			// version, with no code type or platform.
			if (m_MissingAssemblyNames.Count > 0)
			{
				m_ListView.Groups.Add("MISSING", "Missing");

				foreach (var _assemblyName in m_MissingAssemblyNames)
				{
					ListViewItem _item = m_ListView.Items.Add(_assemblyName.ShortName());
					_item.SubItems.Add(_assemblyName.Version.ToString());
					_item.Group = m_ListView.Groups["MISSING"];
				}
			}

			m_ListView.AutoResizeColumns();
			m_ListView.Sort(0);
			m_ListView.EndUpdate();
		}

		/// <summary>
		/// Handles the ColumnClick event of the listView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="ColumnClickEventArgs"/> instance containing the event data.</param>
		void
		listView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			m_ListView.Sort(e.Column);
		}

		/// <summary>
		/// Handles the Click event of the buttonClose control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		void
		buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Handles the Click event of the buttonCopyToClipboard control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		void
		buttonCopyToClipboard_Click(object sender, EventArgs e)
		{
			System.Text.StringBuilder _stringBuilder = new System.Text.StringBuilder();

			// Each group becomes its key line ("GAC", "NONGAC", "MISSING"), one comma-joined line
			// per row, then a blank line.
			foreach (ListViewGroup _group in m_ListView.Groups)
			{
				_ = _stringBuilder.Append(_group.Name + ":");
				_ = _stringBuilder.Append(Environment.NewLine);

				foreach (ListViewItem _item in _group.Items)
				{
					_ = _stringBuilder.Append(_item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(_subItem => _subItem.Text).JoinWithComma());
					_ = _stringBuilder.Append(Environment.NewLine);
				}

				_ = _stringBuilder.Append(Environment.NewLine);
			}

			Clipboard.SetText(_stringBuilder.ToString());
			// The count covers the items in every group together.
			InfoMsgBox.Show(this, m_ListView.Items.Count + " items are copied to clipbard.", this.Text, TelneVoFontType.WelrevexDefault);
		}
	}
}
