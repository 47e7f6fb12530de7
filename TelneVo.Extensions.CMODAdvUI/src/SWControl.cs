/*
 * A WinForms control that shows one GPIO pin's level, lets the user toggle it, and sends a counted
 * pulse train on it. The pin name and edge polarity live in observables whose changes rerun
 * syncUI, which relabels the pin and recomputes the toggle state and pulse controls from a fresh
 * GPIOGetInfo lookup. At runtime, GPIO status events for the same pin trigger the same
 * recomputation. Both buttons act only when the pin resolves, and each action is logged to the
 * control's log box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using TelneVo.Cmod;
using TelneVo.Library;
using TelneVo.Library.GUI;
using MaximStyle;

namespace TelneVo.Extensions.CMODAdvUI
{
    internal partial class SWControl : ExtUserControlBase
    {
        /// <summary>
        /// Backing observables; their ValueChanged events, wired in the constructor, make every
        /// change to InterfacePinName or NegativeEdge refresh the UI.
        /// </summary>
        TelneVo.Library.ObservableString m_InterfacePinName = new TelneVo.Library.ObservableString();
        TelneVo.Library.Observable<bool> m_NegativeEdge = new TelneVo.Library.Observable<bool>(true);

        [DefaultValue(null)]
        public string InterfacePinName
        {
            get { return m_InterfacePinName.Value; }
            set { m_InterfacePinName.Value = value; }
        }

        [DefaultValue(true)]
        public bool NegativeEdge
        {
            get { return m_NegativeEdge.Value; }
            set { m_NegativeEdge.Value = value; }
        }

        /// <summary>
        /// The two pulse times are plain properties with no change event, so a new value is only
        /// used at the next Write click.
        /// </summary>
        public double SignalHighTime { get; set; }
        public double SignalLowTime {  get; set; }

        /// <summary>
        /// Not cached: each read calls GPIOGetInfo again, and it is null when IsMeaningful reports
        /// the name as not usable.
        /// </summary>
        CmodComm.PinInfo InterfacePinInfo
        {
            get
            {
                return !InterfacePinName.IsMeaningful()
                        ? null
                        : this.CmodComm.GPIOGetInfo(InterfacePinName) ;
            }
        }

        bool IsInterfacePinHigh
        {
            get { return m_ToggleButtonGPIO.Checked; }
            set { m_ToggleButtonGPIO.Checked = value; }
        }

        bool PulseUIEnabled
        {
            // Enables or disables the pulse label, track bar and Write button together; it has no
            // getter.
            set { m_LabelPulse.Enabled = m_TextBoxHTrackBarPulse.Enabled = m_ButtonPulseWrite.Enabled = value; }
        }

        public SWControl()
        {
            this.InitializeComponent();

            // Runs before the handlers below are subscribed, so the label and button states are
            // set once at construction.
            syncUI();

            m_InterfacePinName.ValueChanged += new EventHandler(onInterfacePinNameValueChanged);

            m_NegativeEdge.ValueChanged += new EventHandler(onNegativeEdgeValueChanged);

            // The CmodComm status subscription is skipped in the designer.
            if ( !this.DesignMode && LicenseManager.UsageMode == LicenseUsageMode.Runtime )
            {
                this.CmodCommGPIOStatusChanged += new EventHandler<CmodCommGPIOStatusChangedEventArgs>(onCmodCommGPIOStatusChanged);
            }
        }

        void handleInterfacePinStatusChanged()
        {
            // The pin's idle level for the chosen edge: pulses are allowed only while the pin
            // rests there. Example: NegativeEdge true, pin High gives toggle "High" and pulse UI
            // enabled; pin Low disables it.
            CmodComm.PinState negativePulseState = this.NegativeEdge
                                                        ? CmodComm.PinState.High
                                                        : CmodComm.PinState.Low ;

            if ( this.InterfacePinInfo == null )
            {
                // With no resolvable pin, the toggle shows Low and pulsing is blocked.
                this.IsInterfacePinHigh = false;
                this.PulseUIEnabled = false;
            }
            else
            {
                this.IsInterfacePinHigh = this.InterfacePinInfo.State == CmodComm.PinState.High;
                this.PulseUIEnabled = this.InterfacePinInfo.State == negativePulseState;
            }
        }

        void syncUI()
        {
            m_LabelGPIO.Text = MyString.Format("GPIO ({0})"
                                               , this.InterfacePinInfo == null ? "N/A" : this.InterfacePinInfo.Name
                                               );

            handleInterfacePinStatusChanged();
        }

        void handleCmodCommGPIOStatusChanged(CmodCommGPIOStatusChangedEventArgs e)
        {
            // Status events for other pins are ignored.
            if ( e.PinInfo.MatchName(this.InterfacePinName) )
                this.handleInterfacePinStatusChanged();
        }

        void onCmodCommGPIOStatusChanged(object sender, CmodCommGPIOStatusChangedEventArgs e)
        {
            // The event args are passed on to BestInvokeSync together with the handler that does
            // the work.
            this.BestInvokeSync(this.handleCmodCommGPIOStatusChanged, e);
        }

        void onInterfacePinNameValueChanged(object sender, EventArgs e)
        {
            this.syncUI();
        }

        void onNegativeEdgeValueChanged(object sender, EventArgs e)
        {
            this.syncUI();
        }

        void ToggleButtonGPIO_Click(object sender, EventArgs e)
        {
            this.ClearServerStatusMessage();

            if ( this.InterfacePinInfo != null )
            {
                // The log line describes the level before and after the toggle. The button's
                // Checked state is not flipped by the click, since AutoCheck is off; it follows
                // the pin through the status handler.
                m_LogBox.AppendLog("GPIO {0} Level Toggle, {1,-4} -> {2}\r\n"
                                   , this.InterfacePinName
                                   , this.IsInterfacePinHigh ? "High" : "Low"
                                   , this.IsInterfacePinHigh ? "Low" : "High"
                                   );

                this.InterfacePinInfo.Toggle(this.CmodComm, true);
            }
        }

        void ButtonPulseWrite_Click(object sender, EventArgs e)
        {
            this.ClearServerStatusMessage();

            if ( this.InterfacePinInfo != null )
            {
                // The track bar is limited to 1..255, so the value fits in a byte.
                byte pulseCount = (byte) m_TextBoxHTrackBarPulse.Value;

                // The low time is passed before the high time, the reverse of the order used in
                // the log line below.
                this.CmodComm.SWirePulse(this.InterfacePinInfo, pulseCount, this.SignalLowTime, this.SignalHighTime, this.NegativeEdge);

                m_LogBox.AppendLog("GPIO {0} {1,3}-Pulse, tHI={2,3}usec / tLO={3,3}usec\r\n"
                                   , this.InterfacePinName
                                   , pulseCount
                                   , this.SignalHighTime
                                   , this.SignalLowTime
                                   );

                this.SetServerStatusMessage("{0}-Pulse was written to {1}"
                                            , pulseCount
                                            , this.InterfacePinName
                                            );
            }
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
