// An extension panel ("client"): what ExtensionManager creates by name and an ExtServerForm hosts,
// either in the main window or in a tool window of its own. It names itself, checks whether the
// loaded data suits it (Prereq), builds its UI in Initialize and tears it down in Deinitialize,
// may offer a toolbar model (Buttons) and sub-pages (the tabs of TabControlOfSubPages) for the
// main window's page navigation.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using MaximStyle;

namespace TelneVo.Extensions
{
    [ToolboxItem(false)]
    public abstract class ExtClient : ExtUserControlBase, IPage
    {
        #region Events

        public event EventHandler SelectedSubPageChanged;

        #endregion

        #region Public Properties

        public abstract string ID { get; }

        public abstract string Version { get; }

        /// <summary>
        /// The name of the menu item and of the navigation page that open the panel.
        /// </summary>
        public abstract string ButtonName { get; }

        public virtual string WindowsTitle { get { return ButtonName; } }

        /// <summary>
        /// A tool window holding only non-modal panels is shown modeless.
        /// </summary>
        public virtual bool NonModal { get { return false; } }

        /// <summary>
        /// The toolbar the hosting window builds for the panel; empty means no toolbar.
        /// </summary>
        [Browsable(false)]
        public virtual IEnumerable<ExtClientButton> Buttons { get { return Enumerable.Empty<ExtClientButton>(); } }

        /// <summary>
        /// The size the panel's area needs at least. Empty leaves the window size alone.
        /// </summary>
        public Size DesignedMinSize { get; set; }

        /// <summary>
        /// The size the panel's area may take at most; 0 in a dimension means no limit.
        /// </summary>
        public Size DesignedMaxSize { get; set; }

        /// <summary>
        /// A window whose panels all set this shows no status strip.
        /// </summary>
        [DefaultValue(false)]
        public bool HideStatusStrip { get; set; }

        /// <summary>
        /// The window the panel is attached to, null before AttachClients.
        /// </summary>
        [Browsable(false)]
        public ExtServerForm Server { get; internal set; }

        #endregion

        #region Protected Properties

        /// <summary>
        /// The tab control whose tabs are the panel's sub-pages; null when the panel has none.
        /// </summary>
        protected virtual MaximTabControl TabControlOfSubPages { get { return null; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Whether the panel can work for the client id on the loaded data. The base accepts any.
        /// </summary>
        public virtual bool Prereq(string id)
        {
            return true;
        }

        /// <summary>
        /// Builds the panel's UI; the hosting window calls it once, from GetReadyClients.
        /// </summary>
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// Stops what the panel runs; the hosting window calls it once, from ResetClients.
        /// </summary>
        public virtual void Deinitialize()
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// SelectedSubPageChanged is raised whenever the tab control's selection changes.
        /// </summary>
        protected void AddSelectedSubPageChangedListener(System.Windows.Forms.TabControl tabControl)
        {
            tabControl.SelectedIndexChanged += onSubPagesSelectedIndexChanged;
        }

        internal override ExtServerForm FindServer()
        {
            return Server ?? base.FindServer();
        }

        #endregion

        #region IPage

        public string PageTitle { get { return ButtonName; } }

        public Control PageControl { get { return this; } }

        /// <summary>
        /// The sub-pages are keyed by their tab text.
        /// </summary>
        public IEnumerable<string> SubPageKeys
        {
            get
            {
                System.Windows.Forms.TabControl tabControl = TabControlOfSubPages;
                if (tabControl == null)
                    return Enumerable.Empty<string>();
                return tabControl.TabPages.Cast<TabPage>().Select(_tabPage => _tabPage.Text).ToArray();
            }
        }

        public string SelectedSubPageKey
        {
            get
            {
                System.Windows.Forms.TabControl tabControl = TabControlOfSubPages;
                if (tabControl == null || tabControl.SelectedTab == null)
                    return null;
                return tabControl.SelectedTab.Text;
            }
        }

        /// <summary>
        /// An unknown key leaves the selection as it is.
        /// </summary>
        public void SelectSubPage(string key)
        {
            System.Windows.Forms.TabControl tabControl = TabControlOfSubPages;
            if (tabControl == null)
                return;
            TabPage tabPage = tabControl.TabPages.Cast<TabPage>().FirstOrDefault(_tabPage => _tabPage.Text == key);
            if (tabPage != null)
                tabControl.SelectedTab = tabPage;
        }

        #endregion

        #region Event Handlers

        private void onSubPagesSelectedIndexChanged(object sender, EventArgs e)
        {
            ThreadTool.SafeInvoke(SelectedSubPageChanged, this);
        }

        #endregion
    }
}
