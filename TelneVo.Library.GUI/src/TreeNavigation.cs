/*
 * Shows pages as top-level tree nodes, optionally with their sub page keys as child nodes, and
 * reports each node selection as AfterSelect with the page and key. Its preferred size and border
 * style are exposed to INavigation through explicit members that forward to the control's own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TelneVo.Resources;

namespace TelneVo.Library.GUI
{
	public partial class TreeNavigation : TelneVoUserControlBase, INavigation
	{
		public TreeNavigation()
		{
			InitializeComponent();
			if (!DesignMode) m_TreeView.Nodes.Clear(); // For design purpose only.
		}

		#region INavigation Members

		System.Drawing.Size INavigation.PreferredSize { get { return PreferredSize; } }

		BorderStyle INavigation.BorderStyle
		{
			get { return BorderStyle; }
			set { BorderStyle = value; }
		}

		public IEnumerable<IPage> Pages { get { throw Exceptions.TBD; } }

		public event EventHandler<NavigationAfterSelectEventArgs> AfterSelect;

		public void SetParentControl(Control parent) { parent.Controls.Add(this); }

		public void AddPage(IPage page, bool showSubPage)
		{
			// Batches the node additions into one redraw.
			m_TreeView.BeginUpdate();
			var _pageNode = m_TreeView.Nodes.Add(page.PageTitle);
			// Page nodes and key nodes both carry the page in Tag, so any selected node resolves
			// to its page.
			_pageNode.Tag = page;

			if (showSubPage)
			{
				foreach (string _Key in page.SubPageKeys)
				{
					var _keyNode = _pageNode.Nodes.Add(_Key);
					_keyNode.Tag = page;
				}
			}
			m_TreeView.EndUpdate();
		}

		public void SelectPage(IPage page, string subPageKey)
		{
			throw Exceptions.TBD;
		}

		#endregion

		#region Public Methods

		public void ExpandAll() { m_TreeView.ExpandAll(); }

		#endregion

		#region Event Handlers

		private void Navigation_Load(object sender, EventArgs e)
		{
			m_TreeView.SetMaximDefaultFont(1f);
		}

		private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			IPage _selectedPage;
			string _selectedSubPageKey;
			if (m_TreeView.SelectedNode == null)
			{
				_selectedPage = null;
				_selectedSubPageKey = null;
			}
			else
			{
				_selectedPage = (IPage)m_TreeView.SelectedNode.Tag;
				// A child node's text is its sub page key. A top-level node gives a null key, as
				// does having no node selected.
				_selectedSubPageKey = m_TreeView.SelectedNode.Parent == null ? null : m_TreeView.SelectedNode.Text;
			}

			var _eventArgs = new NavigationAfterSelectEventArgs(_selectedPage, _selectedSubPageKey);
			AfterSelect.Raise(this, _eventArgs);
		}

		#endregion
	}
}
