/*
 * Provides the "Command Module" page through IPage and uses the text of each tab as its sub-page
 * key. SelectSubPage changes the tab while holding a one-time flag from m_SuspendResumeControl.
 * The SelectedIndexChanged handler checks IsSuspended, so it skips SelectedSubPageChanged for
 * those changes and raises it only for tab changes made in other ways.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;
using TelneVo.ExtensionBase;
using TelneVo.Library;

namespace TelneVo.Extensions.CMODAdvUI {
    //-------------------------------------------------------------------

    /// <summary>
    /// Contains the user control for accessing advanced CMOD features
    /// </summary>
    internal partial class CmodPage : ExtUserControlBase, IPage {
        /// <summary>
        /// Marks tab changes that this page makes itself. SelectSubPage holds the flag for the
        /// length of its using block.
        /// </summary>
        private Tap m_SuspendResumeControl = new Tap(null, null, null);

        public string PageTitle {
            get {
                return "Command Module";
            }
        }

        public Control PageControl {
            get {
                return this;
            }
        }

        public event EventHandler SelectedSubPageChanged;

        /// <summary>
        /// Keys come back in tab order. If two tabs had the same text, SelectSubPage would select
        /// the first of them.
        /// </summary>
        public IEnumerable<string> SubPageKeys {
            get {
                return
                    from _tabPage in m_TabControlCmod.TabPages.Cast<TabPage>()
                    select _tabPage.Text;
            }
        }

        public string SelectedSubPageKey {
            get {
                // Returns null when no tab is selected.
                if (m_TabControlCmod.SelectedTab != null) {
                    return m_TabControlCmod.SelectedTab.Text;
                }
                return null;
            }
        }

        //-------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        public CmodPage() {
            InitializeComponent();
        }

        public void SelectSubPage(string key) {
            using (m_SuspendResumeControl.GetOneTimeFlag()) {
                // Uses exact, case-sensitive string comparison. A key that matches no tab, or a
                // null key, leaves the current selection as it is.
                foreach (TabPage _tabPage in m_TabControlCmod.TabPages) {
                    if (_tabPage.Text == key) {
                        m_TabControlCmod.SelectedTab = _tabPage;
                        break;
                    }
                }
            }
        }

        private void TabControlCmod_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_SuspendResumeControl.IsSuspended) {
                return;
            }

            // Sends this page as the sender so listeners can read SelectedSubPageKey.
            GUIThreading.RaiseEvent( SelectedSubPageChanged, this );
        }
    }
    //-------------------------------------------------------------------
}
