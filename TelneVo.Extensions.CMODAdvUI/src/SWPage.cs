/*
 * The "1-Wire" page, implemented as an IPage with no sub-pages. It hosts a parameter editor and an
 * SWControl, and is enabled only while CmodComm is connected. Every parameter change is pushed
 * into the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Cmod;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.CMODAdvUI
{
    internal partial class SWPage : ExtUserControlBase, IPage
    {
        /// <summary>
        /// Accessors are empty because this page has no sub-pages to switch between, so subscribers
        /// are never called.
        /// </summary>
        public event EventHandler SelectedSubPageChanged
        {
            add { }
            remove { }
        }

        public string PageTitle
        {
            get { return "1-Wire"; }
        }

        public Control PageControl
        {
            get { return this; }
        }

        public IEnumerable<string> SubPageKeys
        {
            get { return Enumerable.Empty<string>(); }
        }

        public string SelectedSubPageKey
        {
            get { return null; }
        }

        public SWPage()
        {
            this.InitializeComponent();
        }

        public void SelectSubPage(string key)
        {
        }

        /// <summary>
        /// The whole page layout, parameters and control alike, is enabled only while connected.
        /// </summary>
        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();

            m_TableLayoutPanelRoot.Enabled = true;
        }

        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();

            m_TableLayoutPanelRoot.Enabled = false;
        }

        void SWParams_SWControlPropertyChanged(object sender, EventArgs e)
        {
            // Setting the pin name and edge goes through observables and can refresh the control's
            // display. The two times are only stored.
            m_SWControl.InterfacePinName = m_SWParams.PinName;
            m_SWControl.NegativeEdge = m_SWParams.NegativeEdge;
            m_SWControl.SignalHighTime = m_SWParams.SignalHighTime;
            m_SWControl.SignalLowTime = m_SWParams.SignalLowTime;
        }

        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
