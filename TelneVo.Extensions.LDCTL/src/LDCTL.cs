/*
 * Base page for extension UIs that build one tab per channel from ExtUIData. Initialize rebuilds
 * GlobalData (DEFAULT_SLAVE plus the GLOBAL items) and ChannelData (one dictionary per CHANNEL or
 * CHANNEL_n group). It then calls the subclass's CreateChannelTab for each channel and places the
 * tab control under ChannelTabsParent. Control lists are derived on demand from the tabs, and
 * power and reset calls go through LDCTLControlsPerDriver. Deinitialize kills every tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using MaximStyle;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Devices;
using TelneVo.Devices.CMOD;
using TelneVo.Resources;
using TelneVo.Data;
using System.Linq;

namespace TelneVo.Extensions.LDCTL
{
    public class LDCTL : ExtClientExtUIDataBased, IPage
    {
        #region Public members
        public event EventHandler SelectedSubPageChanged;
        #endregion
        /// <summary>
        /// Filtered with DistinctByDriver; SwitchDevicePower and ResetDevice iterate this rather
        /// than every control.
        /// </summary>
        IEnumerable< LDCTLControl > LDCTLControlsPerDriver { get { return this.LDCTLControls.DistinctByDriver(); } }

        TelneVo.Library.GUI.TabControl m_TabControl;
        /// <summary>
        /// Sealed so that subclasses keep this single TabControl, which the channel and IPage
        /// members read directly.
        /// </summary>
        protected sealed override MaximTabControl TabControlOfSubPages { get { return this.m_TabControl; } }

        public LDCTL()
        {
            // The tab control is created here but gets no parent until CreateChannelTabs runs.
            this.m_TabControl = new TelneVo.Library.GUI.TabControl();
            this.m_TabControl.SelectedIndexChanged += new EventHandler( this.TabControl_SelectedIndexChanged );
            this.m_TabControl.Dock = DockStyle.Fill;

            this.GlobalData = new PublicStringIndexedDictionaryType< object >(); 
            this.ChannelData = new List< PublicStringIndexedDictionaryType< object > >();
        }

        #region IPage
        /// <summary>
        /// Order matters: tabs are built from GlobalData and ChannelData, so both must be rebuilt
        /// before CreateChannelTabs.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            this.BuildGlobalData();
            this.BuildChannelData();

            this.CreateChannelTabs();
        }

        public override void Deinitialize()
        {
            base.Deinitialize();

            foreach( ChannelTab _i in this.ChannelTabs )
            {
                _i.Kill();
            }
        }
        #endregion

        #region Virtual members
        /// <summary>
        /// Subclasses must override this, because the base throws. Each call receives the shared
        /// global config and the config of one channel.
        /// </summary>
        protected virtual ChannelTab CreateChannelTab( IEnumerable < KeyValuePair< string, object > > globalCfgs, IEnumerable< KeyValuePair< string, object > > channelCfgs )
        {
            throw Exceptions.TBD;
        }

        /// <summary>
        /// Null by default, which makes CreateChannelTabs return without building any tabs.
        /// </summary>
        protected virtual Control ChannelTabsParent
        {
            get 
            {
                return null;
            }
        }
        #endregion
        #region Support on protected members
        protected PublicStringIndexedDictionaryType< object > GlobalData { get; private set; }
        protected List< PublicStringIndexedDictionaryType< object > > ChannelData { get; private set; }
        protected IEnumerable< ChannelTab > ChannelTabs 
        { 
            get 
            {
                // The cast expects every tab page to be a ChannelTab, which holds for pages added
                // by CreateChannelTabs.
                return this.TabControlOfSubPages.TabPages.Cast< ChannelTab >();
            }
        }
        
        protected IEnumerable< LDCTLControl > LDCTLControls
        {
            get 
            {
                return this.ChannelTabs.SelectMany( _tab => _tab.LDCTLControls );
            }
        }

        protected IEnumerable< DACControl > DACControls
        {
            get 
            {
                return from _control in this.LDCTLControls where _control is DACControl select _control as DACControl;
            }
        }

        protected IEnumerable< GPIOControl > GPIOControls
        {
            get 
            {
                return from _control in this.LDCTLControls where _control is GPIOControl select _control as GPIOControl;
            }
        }

        protected void SwitchDevicePower( bool up )
        {
            this.LDCTLControlsPerDriver.ForEach( _control =>
            {
                _control.SwitchDevicePower( up );
            } );
        }

        /// <summary>
        /// Reset all ICs. GPIO Expanders will soft-reset and DACs will be turned off by this method.
        /// </summary>
        protected void ResetDevice()
        {
            this.LDCTLControlsPerDriver.ForEach( _control =>
            {
                _control.ResetDevice();
            } );
        }
        #endregion
        #region Actual members
        /// <summary>
        /// Layout is suspended from the outermost control inward and resumed in reverse. The tab
        /// control is parented only after all pages are added, so the parent lays it out once.
        /// </summary>
        private void CreateChannelTabs()
        {
            if( this.ChannelTabsParent == null )
            {
                return;
            }

            this.SuspendLayout();
            this.ChannelTabsParent.SuspendLayout();
            this.TabControlOfSubPages.SuspendLayout();

            foreach( PublicStringIndexedDictionaryType< object > _channelData in this.ChannelData )
            {
                ChannelTab _channelTab = CreateChannelTab( GlobalData, _channelData );
                _channelTab.SuspendLayout();
                this.TabControlOfSubPages.TabPages.Add( _channelTab );
                _channelTab.ResumeLayout( false );
            }

            // parent should be last
            this.TabControlOfSubPages.Parent = this.ChannelTabsParent;
            this.TabControlOfSubPages.ResumeLayout( false );
            this.TabControlOfSubPages.PerformLayout();
            this.ChannelTabsParent.ResumeLayout( false );
            this.ChannelTabsParent.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private void MergeData( PublicStringIndexedDictionaryType< object > source, IEnumerable< ExtUIDataItem > extUIDataItems )
        {
            IEnumerable< ExtUIDataItem > _namedExtUIDataItems = extUIDataItems.Named();

            // Items without a name are dropped; the rest are merged into source as name/value
            // pairs.
            source.SetValues( _namedExtUIDataItems.NameValueDictionary< ExtUIData, ExtUIDataItem >(), true );
        }

        private void BuildGlobalData()
        {	
            // Cleared first so that a repeated Initialize starts from an empty dictionary;
            // DEFAULT_SLAVE is stored before the GLOBAL items are merged.
            GlobalData.Clear();

            this.GlobalData.SetValue( "DEFAULT_SLAVE", this.ExtUIData.DefaultSlave, true );
            this.MergeData( GlobalData, this.ExtUIData[ "GLOBAL" ] );
        }

        private void BuildChannelData()
        {
            ChannelData.Clear();

            // Each group matching CHANNEL or CHANNEL_n yields a fresh dictionary, and its position
            // in ChannelData sets the order of the tabs.
            foreach( IEnumerable< ExtUIDataItem > _uiDataItems in this.ExtUIData.Filter( "^CHANNEL(_\\d+)?$" ) ) 
            {
                PublicStringIndexedDictionaryType< object > _channelData = new PublicStringIndexedDictionaryType< object >();
                this.ChannelData.Add( _channelData );

                this.MergeData( _channelData, _uiDataItems );
            }
        }
        #endregion

        #region Event handlers
        private void TabControl_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Passes the tab change on to page listeners, with this page as the sender.
            this.SelectedSubPageChanged.RaiseEvent( this );
        }
        #endregion
        #region IPage members
        /// <summary>
        /// Sub-page keys are tab titles, so SelectedSubPageKey is one of them, or null when no tab
        /// is selected.
        /// </summary>
        public IEnumerable< string > SubPageKeys { get { return from _tabPage in this.m_TabControl.TabPages.Cast< TabPage >() select _tabPage.Text; } }
        public string SelectedSubPageKey
        {
            get
            {
                if( this.m_TabControl.SelectedTab == null )
                    return null;

                return this.m_TabControl.SelectedTab.Text;
            }
        }
        #endregion
    }
}
