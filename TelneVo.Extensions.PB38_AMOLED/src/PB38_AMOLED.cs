/*
 * Drives a board through three configured GPIO pins and single-wire pulse trains on the CTRL pin,
 * where the pulse count encodes the setting being written. Initialize loads the configuration and
 * subscribes to GPIO change events, and Deinitialize unsubscribes. On connect, the pins are driven
 * to a known state while those events are suppressed, and the controls are reset to their
 * defaults. updateStatus mirrors the pin states into the UI and enables the setting panels only
 * while connected with CTRL High. The track bar callbacks convert between a pulse count and its
 * displayed output in both directions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Externals;
using TelneVo.Library;
using TelneVo.Library.GUI;
using MaximStyle;

namespace TelneVo.Extensions.PB38_AMOLED
{
	public partial class PB38_AMOLED : ExtClientExtUIDataBased
	{
		#region Constants
		private const int     ELVSS_PULSE_BASE              = 0;
		/// <summary>
		/// Digit width passed to the hex formatting of the ELVSS pulse value.
		/// </summary>
		private const int     ELVSS_BITS                    = 6;
		private const int     ELVSSA_DEF                    = 9;
		/// <summary>
		/// Output of the lowest ELVSS step for type A; each step adds 100, so the default value 9
		/// shows 100*(9-1)-4800 = -4000.
		/// </summary>
		private const int     ELVSSA_OFST                   = -4800;
		private const int     ELVSSB_DEF                    = 15;
		/// <summary>
		/// Type B offset; the default value 15 shows 100*(15-1)-5400 = -4000, the same output as
		/// the type A default.
		/// </summary>
		private const int     ELVSSB_OFST                   = -5400;
		/// <summary>
		/// Also the ELVSS track bar maximum, so ELVSS uses pulse counts 1..41 and AVDD counts start
		/// at 42.
		/// </summary>
		private const int     AVDD_PULSE_BASE               = 41;
		/// <summary>
		/// Indexed by value minus minimum: value 1 shows 7800 and value 8 shows 6800; the length
		/// sets the AVDD maximum to 8.
		/// </summary>
		private static readonly int[]   m_AVDDOutVoltTable  = new int[]{7800,7600,7500,7400,7300,7200,7000,6800};
		/// <summary>
		/// Value 7 maps to index 6, which shows 7000.
		/// </summary>
		private const int     AVDD_DEF                      = 7;
		private const int     AVDD_BITS                     = 4;
		/// <summary>
		/// Fast discharge sends 49+1 = 50 pulses when enabled and 49+2 = 51 when disabled.
		/// </summary>
		private const int     FD_PULSE_BASE                 = 49;
		#endregion

		#region Properties
		/// <summary>
		/// Pin names are looked up in the configuration on every access, so they only hold values
		/// after Initialize has filled m_ConfigData.
		/// </summary>
		private string          ELVSS_SET_GPIO             {get{return m_ConfigData.ValueToString("ELVSS_SET_GPIO");}}
		private string          AVDD_EN_GPIO               {get{return m_ConfigData.ValueToString("AVDD_EN_GPIO");}}
		private string          CTRL_GPIO                  {get{return m_ConfigData.ValueToString("CTRL_GPIO");}}

		/// <summary>
		/// Single-wire polarity and timings are re-read from the configuration each time
		/// generateSWirePulses runs.
		/// </summary>
		private bool            SWI_NegativeEdge           {get{return m_ConfigData["SWI_NEGEDGE"].ToString().StringToBool(true);}}
		private double          SWI_T_INIT_usec            {get{return m_ConfigData["SWI_T_INIT"].ToString().ConvertSignedOrDouble();}}
		private double          SWI_T_RESET_usec           {get{return m_ConfigData["SWI_T_RESET"].ToString().ConvertSignedOrDouble();}}
		private double          SWI_T_LO_usec              {get{return m_ConfigData["SWI_T_LO"].ToString().ConvertSignedOrDouble();}}
		private double          SWI_T_HI_usec              {get{return m_ConfigData["SWI_T_HI"].ToString().ConvertSignedOrDouble();}}
		private double          SWI_T_SHDN_usec            {get{return m_ConfigData["SWI_T_SHDN"].ToString().ConvertSignedOrDouble();}}
		#endregion

		#region Local Properties
		/// <summary>
		/// Each access resolves the pin by its configured name through CmodComm.GPIOGetInfo.
		/// </summary>
		private CmodComm.PinInfo    ELVSSSetPinInfo        {get{return CmodComm.GPIOGetInfo(ELVSS_SET_GPIO);}}
		private CmodComm.PinInfo    AVDDEnPinInfo          {get{return CmodComm.GPIOGetInfo(AVDD_EN_GPIO);}}
		private CmodComm.PinInfo    CTRLPinInfo            {get{return CmodComm.GPIOGetInfo(CTRL_GPIO);}}

		/// <summary>
		/// Reports Low while disconnected so the UI shows Low without querying the pin.
		/// </summary>
		private CmodComm.PinState   AVDDEnPinState
		{
			get
			{
				if(!IsCmodConnected)
				{
					return CmodComm.PinState.Low;
				}
				return AVDDEnPinInfo.State;
			}
		}

		private CmodComm.PinState   CTRLPinState
		{
			get
			{
				if(!IsCmodConnected)
				{
					return CmodComm.PinState.Low;
				}
				return CTRLPinInfo.State;
			}
		}

		/// <summary>
		/// A disconnected board counts as type A; when connected, type A means the SET pin reads
		/// Low.
		/// </summary>
		private bool                ELVSSTypeA
		{
			get
			{
				return !IsCmodConnected || (ELVSSSetPinInfo.State == CmodComm.PinState.Low);
			}
		}
		#endregion

		#region Local Variables
		private PublicStringIndexedDictionaryType<object>   m_ConfigData    = new PublicStringIndexedDictionaryType<object>(true);
		/// <summary>
		/// Suppresses onCmodCommGPIOStatusChanged while HandleCmodCommConnected reads and writes
		/// the pins.
		/// </summary>
		private Tap                                         m_GPIOStatusChangedEventSuspension = new Tap();
		#endregion
		
		#region Constructor
		public PB38_AMOLED()
		{
			this.SuspendLayout();
			InitializeComponent();

			m_ToggleButtonCTRLGPIO.TextOnChecked="High";
			m_ToggleButtonCTRLGPIO.TextOnUnchecked="Low";
			m_ToggleButtonAVDDENGPIO.TextOnChecked="High";
			m_ToggleButtonAVDDENGPIO.TextOnUnchecked="Low";

			m_TextBoxHTrackBarELVSS.Text		= "ELVSS Output (Type A)";
			// Tag must hold an int before Value is assigned, because the ELVSS text callbacks
			// unbox it and a null Tag would throw.
			m_TextBoxHTrackBarELVSS.Tag			= ELVSSA_OFST;
			// This sets the ELVSS range to 1..41.
			m_TextBoxHTrackBarELVSS.Maximum		= AVDD_PULSE_BASE;
			m_TextBoxHTrackBarELVSS.Minimum		= 1;
			m_TextBoxHTrackBarELVSS.ValueToTextCallback = TextBoxHTrackBarELVSS_ValueToTextCallback;
			m_TextBoxHTrackBarELVSS.TextToValueCallback = TextBoxHTrackBarELVSS_TextToValueCallback;

			// This sets the AVDD range to 1..8, matching the table indices 0..7.
			m_TextBoxHTrackBarAVDD.Maximum		= m_AVDDOutVoltTable.Length;
			m_TextBoxHTrackBarAVDD.Minimum		= 1;
			m_TextBoxHTrackBarAVDD.ValueToTextCallback = TextBoxHTrackBarAVDD_ValueToTextCallback;
			m_TextBoxHTrackBarAVDD.TextToValueCallback = TextBoxHTrackBarAVDD_TextToValueCallback;

			m_ToggleButtonFD.TextOnChecked="0x1 = Enabled";
			m_ToggleButtonFD.TextOnUnchecked="0x2 = Disabled";

			// Default settings
			m_TextBoxHTrackBarELVSS.Value		= ELVSSA_DEF;
			m_TextBoxHTrackBarAVDD.Value		= AVDD_DEF;
			m_ToggleButtonFD.Checked			= true;

			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Public Methods

		public override void Initialize()
		{
			base.Initialize();

			m_ConfigData.Clear();
			// Entries from CONFIG are applied after DEFAULT_SLAVE with overwrite, so they can
			// replace it.
			m_ConfigData.SetValue("DEFAULT_SLAVE",ExtUIData.DefaultSlave,overwrite:true);
			
			m_ConfigData.SetValues(NameableExtension.Named(ExtUIData["CONFIG"]).NameValueDictionary(),overwrite:true);
			
			// Subscribing after the configuration is loaded ensures that the handler's pin-name
			// comparisons use the configured names.
			CmodComm.GPIOStatusChanged += onCmodCommGPIOStatusChanged;
		}

		public override void Deinitialize()
		{
			base.Deinitialize();
			CmodComm.GPIOStatusChanged -= onCmodCommGPIOStatusChanged;
		}


		#endregion

		#region Protected Methods
		protected override void HandleCmodCommConnected()
		{
			base.HandleCmodCommConnected();

			// Events raised by the pin accesses below are ignored, and a single updateStatus at
			// the end refreshes the UI instead.
			using(m_GPIOStatusChangedEventSuspension.GetOneTimeFlag())
			{
				// The SET pin is read first so that ELVSSTypeA reflects the board before the ELVSS
				// default is chosen.
				ELVSSSetPinInfo.Read(CmodComm,externalAccess:true);
				AVDDEnPinInfo.Write(CmodComm,CmodComm.PinState.Low,externalAccess:true);
				CTRLPinInfo.Write(CmodComm,CmodComm.PinState.Low,externalAccess:true);

				m_TextBoxHTrackBarELVSS.Value		= ELVSSTypeA ? ELVSSA_DEF : ELVSSB_DEF;
				m_TextBoxHTrackBarAVDD.Value		= AVDD_DEF;
				m_ToggleButtonFD.Checked			= true;
			
				updateStatus();
			}
		}

		/// <summary>
		/// Once disconnected, the pin-state properties report Low and updateStatus disables the
		/// controls.
		/// </summary>
		protected override void HandleCmodCommDisconnected()
		{
			base.HandleCmodCommDisconnected();

			updateStatus();
		}
		#endregion
			
		#region Private Methods
		private void updateStatus()
		{		
			bool		isCTRLOn	= (CTRLPinState == CmodComm.PinState.High);
			bool		isAVDDEnOn	= (AVDDEnPinState == CmodComm.PinState.High);

			// The lock keeps the CheckedChanged handler from writing the mirrored state back to
			// the pin.
			using(m_ToggleButtonCTRLGPIO.CheckedChangedEventLock)
			{
				m_ToggleButtonCTRLGPIO.Checked		= isCTRLOn;
			}
			m_ToggleButtonCTRLGPIO.Enabled		= IsCmodConnected;
			
			using(m_ToggleButtonAVDDENGPIO.CheckedChangedEventLock)
			{
				m_ToggleButtonAVDDENGPIO.Checked	= isAVDDEnOn;
			}
			m_ToggleButtonAVDDENGPIO.Enabled	= IsCmodConnected;
			
			m_TextBoxSETGPIO.Text				= ((IsCmodConnected && (ELVSSSetPinInfo.State == CmodComm.PinState.High)) ? "High" : "Low");
			m_TextBoxSETGPIO.Enabled			= IsCmodConnected;
			
			// ELVSS, AVDD and fast discharge writes are possible only while connected with CTRL
			// High.
			m_TableLayoutPanelELVSS.Enabled		= (IsCmodConnected && isCTRLOn);
			m_TableLayoutPanelAVDD.Enabled		= (IsCmodConnected && isCTRLOn);
			m_TableLayoutPanelFastDischarge.Enabled	= (IsCmodConnected && isCTRLOn);


			// Swapping Tag changes the ELVSS offset, and UpdateText redraws the current value with
			// that offset.
			if(ELVSSTypeA)
			{
				m_LabelELVSS.Text						= "ELVSS Output (Type A)";
				m_TextBoxHTrackBarELVSS.Tag				= ELVSSA_OFST;
			}
			else
			{
				m_LabelELVSS.Text						= "ELVSS Output (Type B)";
				m_TextBoxHTrackBarELVSS.Tag				= ELVSSB_OFST;
			}

			m_TextBoxHTrackBarELVSS.UpdateText();
		}

		/// <summary>
		/// A reset on the CTRL pin is followed by count pulses, using the configured timings and
		/// polarity.
		/// </summary>
		private void generateSWirePulses(byte count)
		{
			CmodComm.SWireReset(CTRLPinInfo,SWI_T_RESET_usec,SWI_NegativeEdge);
			CmodComm.SWirePulse(CTRLPinInfo,count,SWI_T_LO_usec,SWI_T_HI_usec,SWI_NegativeEdge);
		}

		/// <summary>
		/// While suspended, every change is ignored; a change on any of the three configured pins
		/// refreshes the UI.
		/// </summary>
		private void onCmodCommGPIOStatusChanged(object sender,CmodCommGPIOStatusChangedEventArgs e)
		{
			if(m_GPIOStatusChangedEventSuspension.IsSuspended){return;}

			if(e.PinInfo.MatchName(ELVSS_SET_GPIO))
			{
				updateStatus();
			}
			else if(e.PinInfo.MatchName(AVDD_EN_GPIO))
			{
				updateStatus();
			}
			else if(e.PinInfo.MatchName(CTRL_GPIO))
			{
				updateStatus();
			}
		}


		
		/// <summary>
		/// For type A, value 9 with minimum 1 gives 100*8-4800 = -4000.
		/// </summary>
		private string TextBoxHTrackBarELVSS_ValueToTextCallback(TextBoxHTrackBar caller,int value)
		{
			int				minimum	= caller.Minimum;
			int				offset	= (int)caller.Tag;
			int				output	= (100 * (value-minimum) + offset);
	
			
			return value.HexStringPrefixed0x(ELVSS_BITS) + " = " + output;
		}

		/// <summary>
		/// Text starting with "=" is read as an output: "= -4000" for type A gives (-4000+4800)/100
		/// = 8, plus the minimum 1, which is value 9. Other text is parsed up to any "=" as the raw
		/// value, and the result is clamped to the range.
		/// </summary>
		private int TextBoxHTrackBarELVSS_TextToValueCallback(TextBoxHTrackBar caller,string text)
		{
			int				maximum			= caller.Maximum;
			int				minimum			= caller.Minimum;
			int				offset			= (int)caller.Tag;
			int				value;
			
			text = text.Trim();

			if(text.StartsWith("="))
			{
				text					= text.Substring(1).TrimStart();
				value					= text.ConvertSigned() - offset;
				value					= (int)Math.Round((value/100.0)) + minimum;
			}
			else
			{
				if(text.Contains("="))
				{
					text				= text.Substring(0,text.IndexOf("=")).TrimEnd();
				}
				value					= text.ConvertSigned();
			}

			return value.Limit(minimum,maximum);
		}
		
		
		
		/// <summary>
		/// Value 5 with minimum 1 reads index 4, which shows 7300.
		/// </summary>
		private string TextBoxHTrackBarAVDD_ValueToTextCallback(TextBoxHTrackBar caller,int value)
		{
			int				minimum	= caller.Minimum;			
			int				output	= m_AVDDOutVoltTable[value-minimum];
			
			return value.HexStringPrefixed0x(AVDD_BITS) + " = " + output;
		}
		
		private int TextBoxHTrackBarAVDD_TextToValueCallback(TextBoxHTrackBar caller,string text)
		{
			int				maximum = caller.Maximum;
			int				minimum = caller.Minimum;
			int				value;
			
			text = text.Trim();

			if(text.StartsWith("="))
			{
				text			= text.Substring(1).TrimStart();
				// An output entered after "=" becomes the table index returned by
				// LookUpIndexOfNearest, plus the minimum.
				value			= m_AVDDOutVoltTable.LookUpIndexOfNearest(text.ConvertSigned()) + minimum;
			}
			else
			{
				if(text.Contains("="))
				{
					text		= text.Substring(0,text.IndexOf("=")).TrimEnd();
				}
				value			= text.ConvertSigned();
			}

			return value.Limit(minimum,maximum);
		}
		
		
		
		private void ButtonELVSSWrite_Click(object sender,EventArgs e)
		{
			int				value		= m_TextBoxHTrackBarELVSS.Value;

			
			// The pulse count equals the track bar value, 1..41.
			generateSWirePulses((byte)value);
		}

		private void ButtonAVDDWrite_Click(object sender,EventArgs e)
		{		
			// AVDD values 1..8 become pulse counts 42..49.
			int				value		= m_TextBoxHTrackBarAVDD.Value + AVDD_PULSE_BASE;

			generateSWirePulses((byte)value);
		}

		private void ButtonFDWrite_Click(object sender,EventArgs e)
		{
			
			int				value		= FD_PULSE_BASE + ((m_ToggleButtonFD.Checked) ? 1 : 2);

			
			generateSWirePulses((byte)value);
		}

		private void ToggleButtonAVDDENGPIO_CheckedChanged(object sender,EventArgs e)
		{
			// While disconnected, the toggle does not touch the pin.
			if(!IsCmodConnected){return;}

			AVDDEnPinInfo.Write(CmodComm,(m_ToggleButtonAVDDENGPIO.Checked) ? CmodComm.PinState.High : CmodComm.PinState.Low,externalAccess:true);
		}

		private void ToggleButtonCTRLGPIO_CheckedChanged(object sender,EventArgs e)
		{
			if(!IsCmodConnected){return;}

			CTRLPinInfo.Write(CmodComm,(m_ToggleButtonCTRLGPIO.Checked) ? CmodComm.PinState.High : CmodComm.PinState.Low,externalAccess:true);
		}



		#endregion

		


	}
}
