/*
 * Shows one navigation page as a title row followed by its sub-page key rows, which are visible
 * only while the title is expanded. Setting Page builds the rows once, from a
 * LeftNavigationPageTitle made of the IPage's title and, when ShowSubPage is set, its keys. A
 * click on a title without keys raises PageTitleSelected, and a click on a title with keys only
 * toggles expansion. A click on a key raises SubPageKeySelected. The owning navigation casts the
 * sender of both events to this page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
  internal class LeftNavigationPage : TelneVoUserControlBase
  {
    private const int MARGIN_PER_ROW = 1;

    #region Events

    public event EventHandler PageTitleSelected;

    public class SubPageKeySelectedEventArgs : EventArgs
    {
      public LeftNavigationSubPageKey LeftNavigationSubPageKey { get; private set; }
      public SubPageKeySelectedEventArgs(LeftNavigationSubPageKey leftNavigationSubPageKey)
      {
        LeftNavigationSubPageKey = leftNavigationSubPageKey;
      }
    }
    public event EventHandler<SubPageKeySelectedEventArgs> SubPageKeySelected;

    #endregion

    private System.ComponentModel.IContainer components;
    private TableLayoutPanel m_TableLayoutPanel;

    public bool ShowSubPage { get; private set; }
    private IPage m_Page;
    public IPage Page
    {
      get { return m_Page; }
      private set
      {
        m_Page = value;
        SuspendLayout();
        m_TableLayoutPanel.SuspendLayout();

        if (m_Page == null) {
          // A null page leaves the table empty and PageTitle unset.
          m_TableLayoutPanel.Controls.Clear();
          m_TableLayoutPanel.RowStyles.Clear();
          m_TableLayoutPanel.RowCount = 0;
        }
        else {
          var _title = m_Page.PageTitle;
          // Without ShowSubPage the title gets no keys, so it has no sub-pages and a click on it
          // selects the page.
          var _subPageKeys = (ShowSubPage) ? m_Page.SubPageKeys : new string[]{};
          PageTitle = new LeftNavigationPageTitle(_title, _subPageKeys);
          PageTitle.Margin = new Padding(MARGIN_PER_ROW);
          PageTitle.Dock = DockStyle.Fill;
          PageTitle.AutoSize = true;
          PageTitle.Click += OnPageTitleClick;
          PageTitle.ExpandedChanged += OnPageTitleExpandedChanged;
          // The title row height is fixed at creation, with one pixel of margin on each side: a
          // 20-pixel preferred height gives a 22-pixel row. Key rows auto-size.
          int _height = PageTitle.PreferredSize.Height + PageTitle.Margin.Vertical;
          var _rowStyle = new RowStyle(SizeType.Absolute, _height);
          m_TableLayoutPanel.RowStyles.Add(_rowStyle);
          m_TableLayoutPanel.Controls.Add(PageTitle, 0, m_TableLayoutPanel.RowCount++);

          foreach (var _leftNavigationSubPageKey in PageTitle.SubPageKeys)
          {
            _leftNavigationSubPageKey.Margin = new Padding(MARGIN_PER_ROW);
            _leftNavigationSubPageKey.Dock = DockStyle.Fill;
            _leftNavigationSubPageKey.AutoSize = true;
            _leftNavigationSubPageKey.Click += OnSubPageKeyClick;
            var _subRowStyle = new RowStyle(SizeType.AutoSize);
            m_TableLayoutPanel.RowStyles.Add(_subRowStyle);
            m_TableLayoutPanel.Controls.Add(_leftNavigationSubPageKey, 0, m_TableLayoutPanel.RowCount++);
          }

          // Applies the initial collapsed state so the key rows start hidden.
          HandlePageTitleExpandedChanged();
        }

        m_TableLayoutPanel.ResumeLayout(false);
        ResumeLayout(false);
      }
    }
    public LeftNavigationPageTitle PageTitle { get; private set; }

    private LeftNavigationPage()
    {
      InitializeComponent();
      m_TableLayoutPanel.Controls.Clear();
      m_TableLayoutPanel.RowStyles.Clear();
      m_TableLayoutPanel.RowCount = 0;
    }
    public LeftNavigationPage(IPage page, bool showSubPage)
      : this()
    {
      // ShowSubPage has to be set first because the Page setter reads it while building the rows.
      ShowSubPage = showSubPage;
      Page = page;
    }

    public override Size GetPreferredSize(Size proposedSize)
    {
      var _size = m_TableLayoutPanel.PreferredSize;
      int _width = _size.Width + m_TableLayoutPanel.Margin.Horizontal + m_TableLayoutPanel.Padding.Horizontal;
      int _height = _size.Height + m_TableLayoutPanel.Margin.Vertical + m_TableLayoutPanel.Padding.Vertical;
      return new Size(_width, _height);
    }

    public void Expand()
    {
      // Guards the empty table left by a null page; otherwise row 0 always holds the title.
      if (m_TableLayoutPanel.Controls.Count <= 0) { return; }

      var _pageTitle = (LeftNavigationPageTitle)m_TableLayoutPanel.GetControlFromPosition(0, 0);
      _pageTitle.Expanded = true;
    }
    public void Collpase()
    {
      if (m_TableLayoutPanel.Controls.Count <= 0) { return; }

      var _pageTitle = (LeftNavigationPageTitle)m_TableLayoutPanel.GetControlFromPosition(0, 0);
      _pageTitle.Expanded = false;
    }

    private void HandlePageTitleExpandedChanged()
    {
      foreach (var _leftNavigationSubPageKey in PageTitle.SubPageKeys)
      {
        _leftNavigationSubPageKey.Visible = PageTitle.Expanded;
      }
    }

    #region Event Handlers

    private void OnPageTitleClick(object sender, EventArgs e)
    {
      // Titles with keys are never selected by a click; they only open or close the key list.
      if (!PageTitle.HasSubPages) {
        GUIThreading.RaiseEvent(PageTitleSelected, this);
        return;
      }

      PageTitle.Expanded = PageTitle.Expanded.Toggle();
    }
    private void OnPageTitleExpandedChanged(object sender, EventArgs e)
    {
      HandlePageTitleExpandedChanged();
    }
    private void OnSubPageKeyClick(object sender, EventArgs e)
    {
      var _leftNavigationSubPageKey = (LeftNavigationSubPageKey)sender;
      var _subPageKeySelectedEventArgs = new SubPageKeySelectedEventArgs(_leftNavigationSubPageKey);
      // The page, not the key, is the sender, and the key travels in the arguments.
      GUIThreading.RaiseEvent(SubPageKeySelected, this, _subPageKeySelectedEventArgs);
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
      m_TableLayoutPanel.Dock = DockStyle.Fill;
      m_TableLayoutPanel.Location = new Point(0, 0);
      m_TableLayoutPanel.Margin = new Padding(0);
      m_TableLayoutPanel.Name = "m_TableLayoutPanel";
      m_TableLayoutPanel.RowCount = 1;
      m_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
      m_TableLayoutPanel.Size = new Size(120, 80);
      m_TableLayoutPanel.TabIndex = 0;
      //
      // LeftNavigationPage
      //
      Controls.Add(m_TableLayoutPanel);
      Name = "LeftNavigationPage";
      Size = new Size(120, 80);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }

  /// <summary>
  /// Title row of a page: owns the page's key controls, tracks expansion and, if it has keys, shows
  /// a plus or minus sign while hovered.
  /// </summary>
  internal class LeftNavigationPageTitle : LeftNavigationSubPageKey
  {
    #region Events

    public event EventHandler ExpandedChanged;

    #endregion

    /// <summary>
    /// Starts collapsed; each change goes through OnExpandedValueChanged.
    /// </summary>
    private Observable<bool> m_Expanded = new Observable<bool>(false);

    #region Override Properties

    protected override float TextFontScale    { get { return 1.0f; } }
    protected override FontStyle TextFontStyle { get { return FontStyle.Bold; } }

    #endregion

    #region Properties

    private LeftNavigationSubPageKey[] m_SubPageKeys;
    public IEnumerable<LeftNavigationSubPageKey> SubPageKeys { get { return m_SubPageKeys; } }
    public bool HasSubPages { get { return m_SubPageKeys.NotEmpty(); } }

    public bool Expanded { get { return m_Expanded; } set { m_Expanded.Value = value; } }

    #endregion

    private LeftNavigationPageTitle()
      : base(false)
    {
      m_Expanded.ValueChanged += OnExpandedValueChanged;
    }
    public LeftNavigationPageTitle(string text, IEnumerable<string> keys)
      : this()
    {
      Text = text;
      // Keys are built once here; HasSubPages reads this array, so the appearance is refreshed
      // only after it is filled.
      m_SubPageKeys = keys.Select(_key => new LeftNavigationSubPageKey(_key)).ToArray();
      UpdateLabelAppearance();
    }

    protected override void UpdateLabelAppearance()
    {
      // Shows minus when expanded and plus when collapsed, and only while the mouse is over a
      // title that has keys.
      LabelPlusMinusText = (Expanded) ? "-" : "+";
      LabelPlusMinusVisible = HasSubPages && MouseHovering;
      // A title with keys is drawn black in the title font; one without keys keeps the base key
      // appearance.
      if (HasSubPages) {
        UpdateLabelAppearance(Color.Black, TextFontScale, TextFontStyle);
      }
      else {
        base.UpdateLabelAppearance();
      }
    }

    #region Event Handlers

    private void OnExpandedValueChanged(object sender, EventArgs e)
    {
      UpdateLabelAppearance();
      // The sign is updated before listeners react, so the page sees the new state when it shows
      // or hides its keys.
      GUIThreading.RaiseEvent(ExpandedChanged, this);
    }

    #endregion
  }
}
