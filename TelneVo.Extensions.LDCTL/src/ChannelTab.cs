// One channel of a load-control panel (LDCTL) as a tab of its own: the channel's DAC control, if
// it has one, above its GPIO controls in group boxes. It reads the configs of its CHANNEL section
// and the panel's GLOBAL ones (for a key both give, the DAC control takes the global one, as the
// product tabs give it):
//   NAME             the channel's name, the tab's text
//   DAC              "NAME@ADDRESS" of the DAC chip, with DAC_CHANNEL, R_SENSE, R_FEEDBACK,
//                    R_INPUT and the optional I_MIN, I_MAX, I_DEFAULT, I_COEFF, I_FLOATING, EGAIN,
//                    EOFST: the DAC control. A product tab gives its own by CreateDACControl.
//   GPIO_CTRL(_n)    one GPIO control each, "{ALIAS=..., GROUP=index[/title], EXPANDER=NAME@ADDRESS,
//                    GPIO_n={pin, value if high}, DESC="0=..., 1=..."}"; what it leaves out it
//                    takes from the channel's configs, then from the global ones.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Library;

namespace TelneVo.Extensions.LDCTL
{
    public class ChannelTab : TabPage
    {
        #region Nested types
        /// <summary>
        /// The DAC control of a channel whose tab gives no other: DACControl as configured, without
        /// the gain and offset codes (they hold whole numbers only, so a gain of 0.98 would become 0).
        /// </summary>
        private class PlainDACControl : DACControl
        {
            public PlainDACControl( string name, IEnumerable< KeyValuePair< string, object > > configs )
                : base( name, configs )
            {
                this.GainHexVisible = false;
                this.OfstHexVisible = false;
            }
        }
        #endregion

        #region Fields
        private List< LDCTLControl > m_LDCTLControls = new List< LDCTLControl >();
        #endregion

        #region Constructors
        public ChannelTab( IEnumerable< KeyValuePair< string, object > > globalCfgs, IEnumerable< KeyValuePair< string, object > > channelCfgs )
        {
            this.Global = new PublicStringIndexedDictionaryType< object >();
            this.Global.SetValues( globalCfgs, true );
            this.Configs = new PublicStringIndexedDictionaryType< object >();
            this.Configs.SetValues( channelCfgs, true );

            this.ChannelName = this.Configs.ValueToString( "NAME" );
            this.Text = this.ChannelName;
            this.UseVisualStyleBackColor = true;

            this.CreateControls();
        }
        #endregion

        #region Public members
        public string ChannelName { get; private set; }

        /// <summary>
        /// The DAC control first, then the GPIO controls in their configs' order.
        /// </summary>
        public IEnumerable< LDCTLControl > LDCTLControls { get { return this.m_LDCTLControls; } }

        /// <summary>
        /// Stops every load the tab's controls drive (a DAC control's worker loads code 0 as it ends).
        /// </summary>
        public void Kill()
        {
            foreach( LDCTLControl _control in this.LDCTLControls )
            {
                _control.LoadControlEnabled = false;
            }
        }
        #endregion

        #region Protected members
        /// <summary>
        /// The panel's GLOBAL configs.
        /// </summary>
        protected PublicStringIndexedDictionaryType< object > Global { get; private set; }

        /// <summary>
        /// The channel's own configs.
        /// </summary>
        protected PublicStringIndexedDictionaryType< object > Configs { get; private set; }

        /// <summary>
        /// The channel's DAC control; null for a channel that names no DAC.
        /// </summary>
        protected virtual DACControl CreateDACControl()
        {
            if( !this.Configs.ContainsKey( "DAC" ) && !this.Global.ContainsKey( "DAC" ) )
            {
                return null;
            }
            return new PlainDACControl( this.ChannelName, this.Configs.Concat( this.Global ) );
        }
        #endregion

        #region Overridden members
        /// <summary>
        /// The DAC control grows taller than designed where the fonts take more room.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            foreach( DACControl _dacControl in this.LDCTLControls.OfType< DACControl >() )
            {
                _dacControl.Height = Math.Max( _dacControl.Height, _dacControl.PreferredSize.Height );
            }
        }
        #endregion

        #region Actual members
        private void CreateControls()
        {
            this.SuspendLayout();

            // Top to bottom: the DAC control, then a group box per GPIO group.
            List< Control > _rows = new List< Control >();

            DACControl _dacControl = this.CreateDACControl();
            if( _dacControl != null )
            {
                this.m_LDCTLControls.Add( _dacControl );
                _rows.Add( _dacControl );
            }

            List< GPIOControl > _gpioControls = new List< GPIOControl >();
            foreach( object _gpioCtrl in this.Configs.Filter( "^GPIO_CTRL(_\\d+)?$" ) )
            {
                IEnumerable< KeyValuePair< string, object > > _own = from _pair in _gpioCtrl.ToString().TrimBraces().CommaedToDictionary() select new KeyValuePair< string, object >( _pair.Key, _pair.Value );
                _gpioControls.Add( new GPIOControl( this.Global.Concat( this.Configs ).Concat( _own ) ) );
            }
            this.m_LDCTLControls.AddRange( _gpioControls );

            if( _gpioControls.Count > 0 )
            {
                // The labels of all groups line up.
                int _labelWidth = _gpioControls.Max( _control => _control.PreferredLabelWidth );
                foreach( IGrouping< int, GPIOControl > _group in _gpioControls.GroupBy( _control => _control.GroupIndex ).OrderBy( _group => _group.Key ) )
                {
                    _rows.Add( this.CreateGPIOGroupBox( _group, _labelWidth ) );
                }
            }

            Panel _root = new Panel();
            _root.SuspendLayout();
            _root.AutoScroll = true;
            _root.Dock = DockStyle.Fill;
            this.AddDockedTop( _root, _rows );

            this.Controls.Add( _root );
            _root.ResumeLayout( false );
            _root.PerformLayout();
            this.ResumeLayout( false );
        }

        private Control CreateGPIOGroupBox( IEnumerable< GPIOControl > controls, int labelWidth )
        {
            TelneVo.Library.GUI.GroupBox _groupBox = new TelneVo.Library.GUI.GroupBox();
            _groupBox.SuspendLayout();
            _groupBox.Text = controls.Select( _control => _control.GroupTitle ).FirstOrDefault( _title => _title.IsMeaningful() );
            foreach( GPIOControl _control in controls )
            {
                _control.PreferredLabelWidth = labelWidth;
            }
            this.AddDockedTop( _groupBox, controls );
            // The caption and the padding around the controls.
            _groupBox.Height = controls.Sum( _control => _control.Height ) + _groupBox.Height - _groupBox.DisplayRectangle.Height;
            _groupBox.ResumeLayout( false );
            return _groupBox;
        }

        /// <summary>
        /// The controls stack from the top in their order (the last docked is laid out first).
        /// </summary>
        private void AddDockedTop( Control parent, IEnumerable< Control > controls )
        {
            foreach( Control _control in controls.Reverse() )
            {
                _control.Dock = DockStyle.Top;
                parent.Controls.Add( _control );
            }
        }
        #endregion
    }
}
