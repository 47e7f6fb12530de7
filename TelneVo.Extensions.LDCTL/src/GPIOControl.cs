/*
 * A row control that links a set of GPIO expander pins to a two-state value described by a
 * ValueDescriptor. The constructor reads the ALIAS, GROUP, EXPANDER, GPIO and DESC configuration
 * keys, opens the expander driver and builds the pin list. ReadDevice reads the expander's data
 * register, combines each pin's contribution, and UpdateGPIOData maps the result onto the checkbox
 * and the toggle button. WriteDevice goes the other way, turning the current UI state into one
 * value per pin through SelectGPIOData. Only the SX1502 and SX1503 driver names are handled; any
 * other name throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Devices;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Data;

namespace TelneVo.Extensions.LDCTL
{
	public partial class GPIOControl : LDCTLControl
	{
		#region Basic
		private GPIOControl() 
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Configs are set first because every TranslateConfig call below reads from them, and
		/// GPIODevName opens the driver as soon as it is assigned.
		/// </summary>
		public GPIOControl(IEnumerable <KeyValuePair <string, object>> configs) : this() 
		{
			// Set configurations
			this.Configs.SetValues( configs, true );

			// Cache device alis
			this.Alias = this.TranslateConfig( "ALIAS" );

			// Cache control group
			string[] _configGroup = this.TranslateConfig( "GROUP" ).Split( new char[]{ '/' }, StringSplitOptions.RemoveEmptyEntries );
			// GROUP is split on '/', so "2/Bias" gives GroupIndex 2 and GroupTitle "Bias", while a
			// GROUP without '/' leaves GroupTitle null.
			this.GroupIndex = _configGroup[0].ConvertSigned();
			this.GroupTitle = _configGroup.Length > 1 ? _configGroup[1] : null;

			// Set GPIO device name
			this.GPIODevName = this.TranslateConfig( "EXPANDER" );

			// Cache GPIO configurations
			foreach( object _i in this.Configs.Filter( "^GPIO(_\\d+)?$" ) )
			{
				// Each config entry whose key is GPIO or GPIO_n adds one pin entry, parsed from
				// its value by GPIOCfg.
				this.m_GPIOCfgs.Add( new GPIOCfg( _i.ToString() ) );
			}

			// Cache value descriptor
			this.ValueDescriptor = ValueDescriptor.Create( "DESC", this.Configs[ "DESC" ].ToString(), "DESC" );

			// Update UI designs
			this.m_ToolTip.SetToolTip( this.m_CheckBox, "Enable/Disable " + this.Alias );

			this.m_Label.Text = this.Alias;

			// When the descriptor has a key of 0, the checkbox is forced on and hidden, so the
			// control is always enabled and only the toggle button chooses the value.
			if( this.HasOffValue )
			{
				this.m_CheckBox.Checked = true; 
				this.m_CheckBox.Visible = false;
			}

			// Call manually the CheckedChanged event handler
			this.HandleCheckBoxCheckedChanged();
		}
		#endregion

		#region Overriden members of LDCTLControl
		public override void SwitchDevicePower( bool up ) 
		{
			// No op
		}

		/// <summary>
		/// Unlike WriteDevice, which throws, this returns quietly when CMOD is offline; the reset
		/// command is then picked by the driver's name.
		/// </summary>
		public override void ResetDevice() 
		{
			// No-op if CMOD is not connected
			if( !this.IsCmodConnected )
				return;

			Driver.AssertConnected( this.Driver, "GPIO Expander", null ); // Exception if driver is not connected

			// Do reset
			if( this.Driver.MatchName( "SX1502" ) )
			{
				this.Driver.IOControl( SX1502.CMD_SW_RESET );
			}
			else if( this.Driver.MatchName( "SX1503" ) )
			{
				this.Driver.IOControl( SX1503.CMD_SW_RESET );
			}
			else
			{
				throw Exceptions.New< NotImplementedException >( "\"{0}\" is unknown GPIO Expander.", this.Driver.Name );
			}
		}
		#endregion

		#region Public non-overriden members
		public void ReadDevice() 
		{
			Driver.AssertConnected( Driver, "GPIO Expander", null ); // Exception if driver is not connected

			if( Driver.MatchName( "SX1502" ) )
			{
				int _data = (int) Driver.IOControl( SX1502.CMD_RD_DATA );

				// Each configured pin's mask is tested against the register value: a high pin
				// contributes its ValueIfHigh and a low pin contributes 0. For example, with pins
				// (0,1) and (1,2) and only pin 1 high, the values are 0 and 2, which ArithmeticOR
				// combines.
				IEnumerable< int > _datas = from _gpioCfg in GPIOCfgs select 0 != ( _data & SX1502.GetPinMask( _gpioCfg.Pin ) ) ? _gpioCfg.ValueIfHigh : 0;
				
				this.UpdateGPIOData( _datas.ArithmeticOR() );
			}
			else if( Driver.MatchName( "SX1503" ) )
			{
				int _data = (int) Driver.IOControl( SX1503.CMD_RD_DATA );

				IEnumerable< int > _datas = from _gpioCfg in GPIOCfgs select 0 != ( _data & SX1503.GetPinMask( _gpioCfg.Pin ) ) ? _gpioCfg.ValueIfHigh : 0;

				this.UpdateGPIOData( _datas.ArithmeticOR() );
			}
			else
			{
				throw Exceptions.New< NotImplementedException >( "\"{0}\" is unknown GPIO Expander.", this.Driver.Name );
			}
		}

		public void WriteDevice() 
		{
			if( !this.IsCmodConnected )
				throw Exceptions.CMODNotConnException;
			
			Driver.AssertConnected( Driver, "GPIO Expander", null ); // Exception if driver is not connected

			if( Driver.MatchName( "SX1502" ) )
			{
				foreach( GPIOCfg _gpioCfg in this.GPIOCfgs )
				{
					// Pins are written one at a time, each with its own mask and the 0 or -1 that
					// SelectGPIOData returns for it.
					Driver.IOControl( SX1502.CMD_OUT_DATA, SX1502.GetPinMask( _gpioCfg.Pin ), this.SelectGPIOData( _gpioCfg ) );
				}
			}
			else if( Driver.MatchName( "SX1503" ) )
			{
				foreach( GPIOCfg _gpioCfg in this.GPIOCfgs )
				{
					Driver.IOControl( SX1503.CMD_OUT_DATA, SX1503.GetPinMask( _gpioCfg.Pin ), this.SelectGPIOData( _gpioCfg ) );
				}
			}
			else
			{
				throw Exceptions.New< NotImplementedException >( "\"{0}\" is unknown GPIO Expander.", this.Driver.Name );
			}
		}
		#endregion
		
		#region Actual members
		/// <summary>
		/// Assigning a name closes any driver already open, then opens a new one on the CMOD
		/// channel; a name that is not meaningful leaves Driver null.
		/// </summary>
		private string GPIODevName
		{
			get 
			{
				if( !( m_GPIODevDriver is null) )
				{
					return m_GPIODevDriver.Name;
				}
				else
				{
					return null;
				}
			}
			set 
			{
				if( !( m_GPIODevDriver is null) )
				{
					// Close device driver
					Device.Close( m_GPIODevDriver );
					m_GPIODevDriver = null;
				}

				if( value.IsNotMeaningful() )
				{
					return;
				}

				m_GPIODevDriver = Device.Open( base.CmodComm, value );
			}
		}

		private Driver m_GPIODevDriver;
		public override Driver Driver
		{
			get 
			{
				return m_GPIODevDriver;
			}
		}

		private List< GPIOCfg > m_GPIOCfgs = new List< GPIOCfg >();
		/// <summary>
		/// Exposed as IEnumerable so the read and write loops only iterate the list the constructor
		/// built.
		/// </summary>
		private IEnumerable< GPIOCfg > GPIOCfgs
		{
			get 
			{
				return m_GPIOCfgs;
			}
		}

		public string Alias { get; private set; }
		public int GroupIndex { get; private set; }
		public string GroupTitle { get; private set; }

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public ValueDescriptor ValueDescriptor { get; private set; }

		/// <summary>
		/// This decides whether LoadControlEnabled is carried by the checkbox or by the toggle
		/// button.
		/// </summary>
		[Browsable( false )]
		public bool HasOffValue { get { return ValueDescriptor.Keys.Contains( 0 ); } }
	
		/// <summary>
		/// The getter reports the checkbox. When there is an off value, the setter moves the toggle
		/// button instead, because the checkbox is then hidden and stays checked.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override bool LoadControlEnabled 
		{
			get 
			{
				return this.m_CheckBox.Checked;
			}
			set 
			{
				if( this.HasOffValue ) 
				{
					this.m_DualTextToggleButton.Checked = value;
				}
				else 
				{
					this.m_CheckBox.Checked = value;
				}
			}
		}

		[DefaultValue( true )]
		public bool ButtonsVisible 
		{
			get 
			{
				return this.m_TableLayoutPanelButtons.Visible;
			}
			set 
			{
				this.m_TableLayoutPanelButtons.Visible = value;
			}
		}
		
		public int PreferredLabelWidth
		{ 
			get 
			{
				return this.m_Label.PreferredWidth;
			} 
			set 
			{
				// Column 1 holds the label. The given width plus the label's horizontal margin
				// becomes an absolute column width, so rows can be aligned to a common label
				// width.
				this.m_TableLayoutPanel.ColumnStyles[1] = new ColumnStyle( SizeType.Absolute, value + this.m_Label.Margin.Horizontal );
			}
		}

		/// <summary>
		/// The getter returns a fixed 180 whatever was set; the setter resizes column 2, which
		/// holds the toggle button.
		/// </summary>
		public int PreferredToggleButtonWidth 
		{
			get 
			{
				return 180;
			}
			set 
			{
				this.m_TableLayoutPanel.ColumnStyles[2] = new ColumnStyle( SizeType.Absolute, value + this.m_DualTextToggleButton.Margin.Horizontal );
			}
		}

		/// <summary>
		/// The raw config text is first run through Substitute against the same configs, then
		/// through Translate, and the result is turned back into text.
		/// </summary>
		private string TranslateConfig( string key ) 
		{
			string _text = this.Configs[ key ].ToString();

			InlineFunction.Substitute( ref _text, this.Configs );

			return InlineFunction.Translate( _text ).ToString();
		}

		/// <summary>
		/// When enabled, the toggle shows the descriptor's first two values as its texts. When
		/// disabled, it shows "Off", is cleared and locked, so SelectGPIOData will produce 0 for
		/// every pin.
		/// </summary>
		private void HandleCheckBoxCheckedChanged() 
		{
			if( this.m_CheckBox.Checked ) 
			{
				this.m_DualTextToggleButton.TextIfFalse = this.ValueDescriptor.ValueAt( 0 );
				this.m_DualTextToggleButton.TextIfTrue = this.ValueDescriptor.ValueAt( 1 );
				this.m_DualTextToggleButton.Enabled = true;
			}
			else 
			{
				this.m_DualTextToggleButton.TextIfFalse = "Off";
				this.m_DualTextToggleButton.TextIfTrue = "";
				this.m_DualTextToggleButton.Checked = false;
				this.m_DualTextToggleButton.Enabled = false;
			}
		}

		/// <summary>
		/// A value found among the descriptor keys marks the control enabled and turns the toggle
		/// on only if the value equals the key at index 1. Any other value unchecks the checkbox,
		/// and the CheckedChanged handler then shows "Off".
		/// </summary>
		private void UpdateGPIOData( int data ) 
			// Use given GPIO mask to update control stats
		{
			if( this.ValueDescriptor.Keys.Contains( data ) )
			{
				this.m_CheckBox.Checked = true;
				this.m_DualTextToggleButton.Checked = this.ValueDescriptor.KeyAt( 1 ) == data;
			}
			else
			{
				this.m_CheckBox.Checked = false;
			}
		}

		/// <summary>
		/// Takes the descriptor key for the toggle's position, or 0 when the control is disabled,
		/// and tests it against this pin's ValueIfHigh. Example: key 3 and ValueIfHigh 2 share bit
		/// 2, so the result is -1; key 1 shares no bits, so the result is 0.
		/// </summary>
		private int SelectGPIOData( GPIOControl.GPIOCfg gpio ) 
		{
			int _data;
			if( this.m_CheckBox.Checked )
			{
				_data = this.ValueDescriptor.KeyAt( this.m_DualTextToggleButton.Checked ? 1 : 0 );
			}
			else
			{
				_data = 0;
			}

			if( 0 == ( _data & gpio.ValueIfHigh ) )
			{
				return 0;
			}
			else
			{
				return -1;
			}
		}
		#endregion

		#region Event handlers
		private void CheckBox_CheckedChanged( object sender, EventArgs e )
		{
			HandleCheckBoxCheckedChanged();
		}

		private void ButtonRead_Click( object sender, EventArgs e )
		{
			try 
			{
				this.ReadDevice();
			}
			catch( Exception _e ) 
			{
				// Errors are shown in a dialog titled with the alias instead of escaping the click
				// handler.
				ErrMsgBox.Show( this.FindForm(), _e, "Read " + this.Alias );
			}
		}

		private void ButtonWrite_Click( object sender, EventArgs e )
		{
			try
			{
				this.WriteDevice();
			}
			catch( Exception _e )
			{
				ErrMsgBox.Show( this.FindForm(), _e, "Write " + this.Alias );
			}
		}
		#endregion

		private class GPIOCfg
		{
			public int Pin { get; private set; }
			public int ValueIfHigh { get; private set; } // Could be a mask or a value

			/// <summary>
			/// After the array symbols are trimmed, the first comma-separated element is the pin
			/// number and the second is ValueIfHigh.
			/// </summary>
			public GPIOCfg( string parameter ) 
			{
				string[] _args = parameter.TrimArraySymbols().SplitByComma( false );

				this.Pin = _args[ 0 ].ConvertSigned();
				this.ValueIfHigh = _args[ 1 ].ConvertSigned();
			}
		}
	}
}
