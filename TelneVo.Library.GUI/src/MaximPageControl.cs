/*
 * Places a navigation control on the left of a fixed split container and a page viewer on the
 * right, with the pair chosen by the navigation style. AddPage passes each page to both of them.
 * When the navigation reports a selection, the handler brings that page to the front, selects its
 * sub page and then raises SelectedChanged. Outline, border and navigation-width properties are
 * observables whose changes reapply the padding, border styles and splitter distance. On load, the
 * first page is shown if none is in front yet.
 */
using TelneVo.Resources;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace TelneVo.Library.GUI
{
	public partial class MaximPageControl : TelneVoUserControlBase
	{
		#region Constructors

		private const MaximPageNavigationStyle DEFAULT_NAVIGATION_STYLE = MaximPageNavigationStyle.LeftNavigation;

		public MaximPageControl() : this(MaximPageNavigationStyle.LeftNavigation) { }

		public MaximPageControl(MaximPageNavigationStyle navigationStyle)
		{
			InitializeComponent();

			NavigationStyle = navigationStyle;
			// Left and tree navigation share a plain page viewer; any other style falls to the
			// default, which pairs no navigation with a tab page viewer.
			switch (NavigationStyle)
			{
				case MaximPageNavigationStyle.LeftNavigation:
					Navigation = new LeftNavigation();
					PageViewer = new PlainPageViewer();
					break;

				case MaximPageNavigationStyle.TreeNavigation:
					Navigation = new TreeNavigation();
					PageViewer = new PlainPageViewer();
					break;

				default:
					Navigation = new NoneNavigation();
					PageViewer = new TabPageViewer();
					break;
			}

			SuspendLayout();
			PanelLeft.SuspendLayout();

			Navigation.AutoSize = true;
			Navigation.Dock = DockStyle.Fill;
			Navigation.AfterSelect += Navigation_AfterSelect;
			Navigation.SetParentControl(PanelLeft);

			PanelLeft.ResumeLayout(false);
			PanelLeft.PerformLayout();

			PanelRight.SuspendLayout();
			PageViewer.AutoSize = true;
			PageViewer.Dock = DockStyle.Fill;
			PageViewer.SetParentControl(PanelRight);
			PanelRight.ResumeLayout(false);
			PanelRight.PerformLayout();

			ResumeLayout(false);
			PerformLayout();

			// Event handlers.
			m_Outline.ValueChanged += (_sender, _e) => { HandleOutlinePropertiesChanged(); };
			m_OutlineMargin.ValueChanged += (_sender, _e) => { HandleOutlinePropertiesChanged(); };
			m_OutlineColor.ValueChanged += (_sender, _e) => { HandleOutlinePropertiesChanged(); };
			// Applies the starting outline values once. The width handler below is not run here
			// but on AddPage, Load or a resize.
			HandleOutlinePropertiesChanged();

			m_DrawBorder.ValueChanged += (_sender, _e) => { HandleDrawBorderChanged(); };
			HandleDrawBorderChanged();

			m_NavigationWidth.ValueChanged += (_sender, _e) => { HandleNavigationWidthChanged(); };
		}

		#endregion

		#region Private Properties

		private System.Windows.Forms.Panel PanelLeft { get { return m_PanelLeft; } }
		private System.Windows.Forms.Panel PanelRight { get { return m_PanelRight; } }
		/// <summary>
		/// Null when there is no viewer or no page in front; used to tell whether a selection
		/// changes the visible page.
		/// </summary>
		private Control FrontPageControl
		{
			get
			{
				if (PageViewer != null && PageViewer.CurrentPage != null) return PageViewer.CurrentPage.PageControl;
				else return null;
			}
		}
		#endregion

		#region Public Properties

		public MaximPageNavigationStyle NavigationStyle { get; private set; }
		public INavigation Navigation { get; private set; }
		public IPageViewer PageViewer { get; private set; }

		private Observable<bool> m_Outline = new Observable<bool>(false);
		[DefaultValue(false)]
		public bool Outline
		{
			get { return m_Outline.Value; }
			set { m_Outline.Value = value; }
		}

		private Observable<int> m_OutlineMargin = new Observable<int>(0);
		[DefaultValue(0)]
		public int OutlineMargin
		{
			get { return m_OutlineMargin.Value; }
			set { m_OutlineMargin.Value = value; }
		}

		private Observable<Color> m_OutlineColor = new Observable<Color>(Color.Empty);
		public Color OutlineColor
		{
			get { return m_OutlineColor.Value; }
			set { m_OutlineColor.Value = value; }
		}

		private Observable<bool> m_DrawBorder = new Observable<bool>(false);
		[DefaultValue(false)]
		public bool DrawBorder
		{
			get { return m_DrawBorder.Value; }
			set { m_DrawBorder.Value = value; }
		}

		/// <summary>
		/// A stored value of zero or less means auto width, and in that mode the getter reports the
		/// actual splitter distance instead.
		/// </summary>
		private Observable<int> m_NavigationWidth = new Observable<int>(0);
		[DefaultValue(0)]
		public int NavigationWidth
		{
			get
			{
				if (!NavigationAutoWidth) return m_NavigationWidth.Value;
				return m_SplitContainer.SplitterDistance;
			}
			set { m_NavigationWidth.Value = value; }
		}

		public bool NavigationAutoWidth
		{
			get { return m_NavigationWidth.Value <= 0; }
			// Turning auto off keeps the current splitter distance as the fixed width, e.g. 211
			// stays 211. Turning it off when it is already fixed changes nothing.
			set
			{
				if (value) m_NavigationWidth.Value = 0;
				else if (m_NavigationWidth.Value <= 0) m_NavigationWidth.Value = m_SplitContainer.SplitterDistance;
			}
		}

		/// <summary>
		/// The right panel's size less its padding, e.g. 421x472 with padding 0,3,3,3 gives
		/// 418x466.
		/// </summary>
		public Size PageSize { get { return new Size(PanelRight.Width - PanelRight.Padding.Horizontal, PanelRight.Height - PanelRight.Padding.Vertical); } }

		/// <summary>
		/// Padding is driven by the outline settings, so it is hidden from the designer and cannot
		/// be set from outside.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Padding Padding
		{
			get { return base.Padding; }
			private set { base.Padding = value; }
		}

		#endregion

		public event EventHandler<SelectedChangedEventArgs> SelectedChanged;
		public class SelectedChangedEventArgs : EventArgs
		{
			public IPage SelectedPage { get; private set; }
			public string SelectedSubPageKey { get; private set; }
			public SelectedChangedEventArgs(IPage page, string subPageKey)
			{
				SelectedPage = page;
				SelectedSubPageKey = subPageKey;
			}
		}

		/// <summary>
		/// Recomputes the splitter distance so that an auto-width navigation grows to fit the new
		/// page.
		/// </summary>
		public void AddPage(IPage page, bool showSubPage)
		{
			PageViewer.AddPage(page);
			Navigation.AddPage(page, showSubPage);
			HandleNavigationWidthChanged();
		}

		#region Private Methods

		private void LoadPageControl(IPage page)
		{
			SuspendLayout();
			PanelRight.SuspendLayout();
			PageViewer.CurrentPage = page;
			PanelRight.ResumeLayout(false);
			PanelRight.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		#region Private event handlers

		private void HandleOutlinePropertiesChanged()
		{
			// With the outline on, the margin becomes equal padding on all sides and the root
			// panel draws the outline color; with it off, both are cleared.
			if (Outline)
			{
				Padding = new Padding(m_OutlineMargin);
				m_PanelRoot.BorderColor = m_OutlineColor;
			}
			else
			{
				Padding = Padding.Empty;
				m_PanelRoot.BorderColor = Color.Empty;
			}
		}

		private void HandleDrawBorderChanged()
		{
			// One border style is applied to the navigation and to both panels together.
			var _borderStyle = DrawBorder ? BorderStyle.FixedSingle : BorderStyle.None;
			Navigation.BorderStyle = _borderStyle;
			PanelLeft.BorderStyle = _borderStyle;
			PanelRight.BorderStyle = _borderStyle;
		}

		private void HandleNavigationWidthChanged()
		{
			SuspendLayout();
			m_PanelRoot.SuspendLayout();
			m_SplitContainer.SuspendLayout();

			// No navigation collapses the left side. Auto width uses the navigation's preferred
			// width plus its horizontal margin and padding, e.g. 180 + 6 + 0 = 186; otherwise the
			// stored width is used. The splitter is fixed again afterwards so it cannot be
			// dragged.
			if (NavigationStyle == MaximPageNavigationStyle.NoNavigation) m_SplitContainer.SplitterDistance = 0;
			else if (NavigationAutoWidth)
			{
				int _leftWidth = Navigation.PreferredSize.Width;
				_leftWidth += ((Control)Navigation).Margin.Horizontal;
				_leftWidth += ((Control)Navigation).Padding.Horizontal;
				m_SplitContainer.SplitterDistance = _leftWidth;
			}
			else m_SplitContainer.SplitterDistance = NavigationWidth;

			m_SplitContainer.IsSplitterFixed = true;

			m_PanelRoot.ResumeLayout(false);
			m_PanelRoot.PerformLayout();
			m_SplitContainer.ResumeLayout(false);
			m_SplitContainer.PerformLayout();

			ResumeLayout(false);
			PerformLayout();
		}

		private void MaximPageControl_Load(object sender, EventArgs e)
		{
			SuspendLayout();
			HandleNavigationWidthChanged();
			// Runs only when nothing is in front and pages exist: shows the first page with its
			// first sub page key, or null if it has none, then asks the navigation to mark that
			// selection.
			if (FrontPageControl == null && Navigation.Pages.NotEmpty())
			{
				var _page = Navigation.Pages.First();
				var _SubPageKey = _page.SubPageKeys.FirstOrDefault();

				LoadPageControl(_page);
				Navigation.SelectPage(_page, _SubPageKey);
			}
			ResumeLayout(false);
			PerformLayout();
		}

		private void MaximPageControl_SizeChanged(object sender, EventArgs e)
		{
			SuspendLayout();
			m_PanelRoot.SuspendLayout();
			m_SplitContainer.SuspendLayout();
			HandleNavigationWidthChanged();
			PanelLeft.PerformLayout();
			PanelRight.PerformLayout();
			m_SplitContainer.ResumeLayout(false);
			m_SplitContainer.PerformLayout();
			m_PanelRoot.ResumeLayout(false);
			m_PanelRoot.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		private void Navigation_AfterSelect(object sender, NavigationAfterSelectEventArgs e)
		{
			bool _raiseEvent = false;
			SuspendLayout();
			// SelectedChanged is raised only if the page in front or its selected sub page key
			// actually changed, so repeating the current selection raises nothing.
			if (FrontPageControl != e.SelectedPage.PageControl)
			{
				_raiseEvent = true;
				LoadPageControl(e.SelectedPage);
			}
			if (e.SelectedPage.SelectedSubPageKey != e.SelectedSubPageKey)
			{
				_raiseEvent = true;
				e.SelectedPage.SelectSubPage(e.SelectedSubPageKey);
			}
			ResumeLayout(false);
			PerformLayout();

			if (_raiseEvent) SelectedChanged.Raise(this, new SelectedChangedEventArgs(e.SelectedPage, e.SelectedSubPageKey));
		}

		#endregion
	}
}
