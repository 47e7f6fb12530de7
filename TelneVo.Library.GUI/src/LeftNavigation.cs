/*
 * Builds a vertical navigation list of pages, one per table row, and tracks which page title and
 * sub-page key are highlighted. AddPage wraps each IPage in a LeftNavigationPage appended to a
 * single-column table. It then listens to that page's title and key clicks and to the IPage's own
 * sub-page changes. User clicks update the highlight and raise AfterSelect; SelectPage and
 * sub-page changes coming from the IPage update the highlight only. The two selection fields are
 * the shared state, and each handler clears the old highlight before setting the new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
  public class LeftNavigation : TelneVoUserControlBase, INavigation
  {
    private const int MARGIN_PER_PAGE = 3;

    #region Events

    public event EventHandler<NavigationAfterSelectEventArgs> AfterSelect;

    #endregion

    private LeftNavigationPage m_SelectedPage;
    private LeftNavigationSubPageKey m_SelectedSubPageKey;

    private System.ComponentModel.IContainer components;
    private TableLayoutPanel m_TableLayoutPanel;

    #region LeftNavigationPages / IPages

    /// <summary>
    /// Walks the rows in order and skips empty cells, so pages come out in the order they were
    /// added.
    /// </summary>
    private IEnumerable<LeftNavigationPage> LeftNavigationPages
    {
      get
      {
        for (int i = 0; i < m_TableLayoutPanel.RowCount; ++i)
        {
          var _page = m_TableLayoutPanel.GetControlFromPosition(0, i) as LeftNavigationPage;
          if (_page != null) {
            yield return _page;
          }
        }
      }
    }
    public IEnumerable<IPage> Pages { get { return LeftNavigationPages.Select(_page => _page.Page); } }

    #endregion

    #region INavigation

    Size INavigation.PreferredSize { get { return PreferredSize; } }
    BorderStyle INavigation.BorderStyle {
      get { return BorderStyle; }
      set { BorderStyle = value; }
    }

    #endregion

    public LeftNavigation()
    {
      InitializeComponent();
      // Removes the designer's placeholder row so the first AddPage lands in row 0.
      m_TableLayoutPanel.Controls.Clear();
      m_TableLayoutPanel.RowStyles.Clear();
      m_TableLayoutPanel.RowCount = 0;
    }

    public override Size GetPreferredSize(Size proposedSize)
    {
      // proposedSize is ignored; width is the widest page plus the table's horizontal margin and
      // padding, and height is the table's own preferred height.
      return new Size(m_TableLayoutPanel.PreferredColumnWidth(0) + m_TableLayoutPanel.Margin.Horizontal + m_TableLayoutPanel.Padding.Horizontal,
                      m_TableLayoutPanel.PreferredSize.Height);
    }

    public void SetParentControl(Control parent)
    {
      parent.Controls.Add(this);
    }
    public void AddPage(IPage page, bool showSubPage)
    {
      SuspendLayout();
      m_TableLayoutPanel.SuspendLayout();

      var _newPage = new LeftNavigationPage(page, showSubPage);
      _newPage.Dock = DockStyle.Fill;
      _newPage.AutoSize = true;
      _newPage.Margin = new Padding(MARGIN_PER_PAGE);
      m_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
      // The post-increment uses the old count as the new row index: with 2 pages, the new one goes
      // to row 2 and RowCount becomes 3.
      m_TableLayoutPanel.Controls.Add(_newPage, 0, m_TableLayoutPanel.RowCount++);

      m_TableLayoutPanel.ResumeLayout(false);
      ResumeLayout(false);

      _newPage.PageTitleSelected += OnPageTitleSelected;
      _newPage.SubPageKeySelected += OnSubPageKeySelected;
      // This subscription lets the highlight follow sub-page changes made on the IPage outside
      // this control.
      page.SelectedSubPageChanged += OnSelectedSubPageChanged;
    }
    /// <summary>
    /// Moves the highlight without raising AfterSelect. An unknown page clears it; a key that is
    /// not meaningful or not found on that page selects the page title instead.
    /// </summary>
    public void SelectPage(IPage page, string subPageKey)
    {
      var _leftNavigationPage = LookUpPage(page);
      var _subPageKey = LookUpSubPageKey(_leftNavigationPage, subPageKey);
      if (_subPageKey == null) {
        HandlePageTitleSelected(_leftNavigationPage);
      }
      else {
        HandleSubPageKeySelected(_leftNavigationPage, _subPageKey);
      }
    }
    public void ExpandAll()
    {
      SuspendLayout();
      m_TableLayoutPanel.SuspendLayout();

      foreach (var _leftNavigationPage in LeftNavigationPages)
      {
        _leftNavigationPage.Expand();
      }

      m_TableLayoutPanel.ResumeLayout(false);
      ResumeLayout(false);
    }

    private LeftNavigationPage LookUpPage(IPage page)
    {
      if (page == null) { return null; }

      // SingleOrDefault throws if the same IPage was added twice, and returns null when it was
      // never added.
      return LeftNavigationPages.SingleOrDefault(_page => _page.Page == page);
    }
    private LeftNavigationSubPageKey LookUpSubPageKey(LeftNavigationPage page, string subPageKey)
    {
      if (page == null || subPageKey.IsNotMeaningful()) { return null; }

      // Keys are matched by their displayed text, so two keys with the same text on one page make
      // this throw.
      return page.PageTitle.SubPageKeys.SingleOrDefault(_subPageKey => _subPageKey.Text == subPageKey);
    }

    private void HandlePageTitleSelected(LeftNavigationPage page)
    {
      // Choosing a title always drops any key highlight, even when the title is already selected.
      if (m_SelectedSubPageKey != null) {
        m_SelectedSubPageKey.Selected = false;
        m_SelectedSubPageKey = null;
      }

      var _oldSelectedPage = m_SelectedPage;
      m_SelectedPage = page;

      if (_oldSelectedPage != null) {
        // Same page again: its title is already highlighted, so nothing else changes.
        if (_oldSelectedPage == m_SelectedPage) { return; }
        _oldSelectedPage.PageTitle.Selected = false;
      }

      if (m_SelectedPage != null) {
        m_SelectedPage.PageTitle.Selected = true;
      }
    }
    private void HandleSubPageKeySelected(LeftNavigationPage page, LeftNavigationSubPageKey subPageKey)
    {
      var _oldSelectedSubPageKey = m_SelectedSubPageKey;
      m_SelectedSubPageKey = subPageKey;

      var _oldSelectedPage = m_SelectedPage;
      m_SelectedPage = page;

      if (_oldSelectedSubPageKey != null) {
        if (_oldSelectedSubPageKey == m_SelectedSubPageKey) { return; }
        _oldSelectedSubPageKey.Selected = false;
      }

      // The old title is cleared before the new one is set, so when the key belongs to the page
      // already selected, its title ends up highlighted.
      if (_oldSelectedPage != null) {
        _oldSelectedPage.PageTitle.Selected = false;
      }

      if (m_SelectedPage != null) {
        m_SelectedPage.PageTitle.Selected = true;
      }

      if (m_SelectedSubPageKey != null) {
        m_SelectedSubPageKey.Selected = true;
      }
    }

    private void RaiseAfterSelectEvent()
    {
      var _page = (m_SelectedPage == null) ? null : m_SelectedPage.Page;
      var _subPageKey = (m_SelectedSubPageKey == null) ? null : m_SelectedSubPageKey.Text;
      var _args = new NavigationAfterSelectEventArgs(_page, _subPageKey);
      GUIThreading.RaiseEvent(AfterSelect, this, _args);
    }

    #region Event Handlers

    private void OnPageTitleSelected(object sender, EventArgs e)
    {
      HandlePageTitleSelected((LeftNavigationPage)sender);
      RaiseAfterSelectEvent();
    }
    private void OnSubPageKeySelected(object sender, LeftNavigationPage.SubPageKeySelectedEventArgs e)
    {
      HandleSubPageKeySelected((LeftNavigationPage)sender, e.LeftNavigationSubPageKey);
      RaiseAfterSelectEvent();
    }
    private void OnSelectedSubPageChanged(object sender, EventArgs e)
    {
      var _page = (IPage)sender;
      // Only the currently selected page follows its own sub-page changes, and no AfterSelect is
      // raised here.
      if (m_SelectedPage == null || m_SelectedPage.Page != _page) { return; }

      var _subPageKey = LookUpSubPageKey(m_SelectedPage, m_SelectedPage.Page.SelectedSubPageKey);
      // A null key here leaves only the title highlighted.
      HandleSubPageKeySelected(m_SelectedPage, _subPageKey);
    }

    #endregion

    #region Component Designer generated code

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The table docks to the top and grows with its rows, and AutoScroll on the control lets a
    /// list taller than the view scroll.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      m_TableLayoutPanel = new TableLayoutPanel(components);
      SuspendLayout();
      //
      // m_TableLayoutPanel
      //
      m_TableLayoutPanel.AutoSize = true;
      m_TableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      m_TableLayoutPanel.ColumnCount = 1;
      m_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
      m_TableLayoutPanel.Dock = DockStyle.Top;
      m_TableLayoutPanel.Location = new Point(0, 0);
      m_TableLayoutPanel.Name = "m_TableLayoutPanel";
      m_TableLayoutPanel.RowCount = 1;
      m_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      m_TableLayoutPanel.Size = new Size(120, 0);
      m_TableLayoutPanel.TabIndex = 0;
      //
      // LeftNavigation
      //
      AutoScroll = true;
      Controls.Add(m_TableLayoutPanel);
      Name = "LeftNavigation";
      Size = new Size(120, 240);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
