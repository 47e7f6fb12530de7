/*
 * Drives a multiplexed ADC panel with an AMUX selector and a battery-current range toggle.
 * Initialize takes the conversion-period limits from GlobalData and subscribes to GPIO status
 * changes. InitializeChannelDataPanel builds one row per channel record and enables monitoring on
 * every row. After that, head events flow through handleAMuxChanged, which decides which rows may
 * monitor and writes the selection into MuxSelBit, and through handleIBattRangeChanged, which
 * drives the range GPIO. Group conversions lock the head and park the mux at OFF until they
 * complete, then restore the user's choice.
 */
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Devices;
using TelneVo.Extensions.ADC;
using TelneVo.Library;
using TelneVo.Library.GUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TelneVo.Extensions.CL30_ADC
{
    public class CL30_ADC : ADC.ADC
    {
        /// <summary>
        /// The numeric values are what selectAMux writes into MuxSelBit, and ComboBoxAMUXItem shows
        /// them in hex.
        /// </summary>
        public enum AMUX
        {
            OFF = 0x00,
            VCHGIN = 0x01,
            ICHGIN = 0x02,
            VBATT = 0x03,
            IBATT_CHG = 0x04,
            IBATT_DIS = 0x05,
            VNULL = 0x06,
            VTHM = 0x07,
            VTBIAS = 0x08,
            VAGND = 0x09,
            VSYS = 0x0A
        }

        /// <summary>
        /// The same head instance is passed to every row constructor, so all rows share one AMUX
        /// and range selection.
        /// </summary>
        private CL30_ADC_Head m_Head;
        /// <summary>
        /// This footnote explains the " (*)" suffix that ExtADCCL30Row appends to its label.
        /// </summary>
        private Label m_Label;

        private int ConvPeriodDefault
        {
            get { return StringExtension.ConvertSigned(GlobalData["CONV_PERIOD_DEFAULT"].ToString()); }
        }

        private int ConvPeriodMin
        {
            get { return StringExtension.ConvertSigned(GlobalData["CONV_PERIOD_MIN"].ToString()); }
        }

        private int ConvPeriodMax
        {
            get { return StringExtension.ConvertSigned(GlobalData["CONV_PERIOD_MAX"].ToString()); }
        }

        private string IBattSnsRngGPIO
        {
            get { return GlobalData["IBATT_SNS_RNG_GPIO"].ToString(); }
        }

        private ProgramData.Bit MuxSelBit
        {
            get { return ProgramData.ParseBitExpression(GlobalData["MUXSEL_BIT"].ToString(), null); }
        }

        /// <summary>
        /// There is one weight per entry of DataTableColumnNames, and both go to SetColumnHeaders
        /// together, so the two lists must stay the same length and order.
        /// </summary>
        protected sealed override IEnumerable<int> DataTableColumnWidthWeightList
        {
            get { return new int[] { 2, 1, 2, 1, 2, 1 }; }
        }

        protected sealed override IEnumerable<string> DataTableColumnNames
        {
            get
            {
                string name = Devices.Device.GetName(GlobalData["EXTERNAL_ADC"].ToString());
                return new string[] { name + " Code", "", name + " VIN", "", "Interpreted Value", "" };
            }
        }

        public CL30_ADC()
        {
            InitializeComponent();

            m_Head.IBattHighRange = true;

            AddTopExtraUI(m_Head);
            AddBottomExtraUI(m_Label);
        }

        /// <summary>
        /// The panel applies only when the base prerequisite holds and the client version equals
        /// "CL30", ignoring case.
        /// </summary>
        public override bool Prereq(string id)
        {
            return base.Prereq(id) && ((ExtClient)this).Version.InsensitivelyEquals("CL30");
        }

        public override void Initialize()
        {
            base.Initialize();

            MinConvPeriodTime = ConvPeriodMin;
            MaxConvPeriodTime = ConvPeriodMax;
            ConvPeriodTime = ConvPeriodDefault;

            CmodComm.GPIOStatusChanged += CmodComm_GPIOStatusChanged;
        }

        /// <summary>
        /// After a connect the device state is unknown, so the external ADCs are set up again and
        /// the high range is forced and written to the GPIO.
        /// </summary>
        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();
            setupExtADC();
            // The head's change events are queued while this lock is held and flushed when it is
            // released, so the range handler runs once directly and may run again from the queue.
            using (m_Head.EventLock)
            {
               m_Head.IBattHighRange = true;
               handleIBattRangeChanged();
            }
        }

        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();

            // Each row refreshes its UI from its own data once the connection is gone.
            foreach (var rowUI in DataRowUIPerRow)
            {
                ((ExtADCRow)rowUI).UploadDataToUI();
            }
        }

        protected override void InitializeChannelDataPanel()
        {
            // The combo starts at "Auto", so the handleAMuxChanged call below sees a null AMux and
            // lets every row monitor.
            m_Head.InitializeAMUXSelComboBox(EnumTool.GetValues<CL30_ADC.AMUX>());

            DataUI.DataTableUI.SetColumnHeaders(DataTableColumnWidthWeightList, DataTableColumnNames);
            foreach (var channelDataRecord in ChannelData)
            {
                var rowUI = createRowUI(channelDataRecord);
                rowUI.MonitoringChanged += DataRowUI_MonitoringChanged;
                rowUI.UploadDataToUI();
                AddADCRowUI(rowUI);
            }

            // Row events are suspended so that the bulk CanMonitor and Monitoring changes update
            // the head-row checkbox once, at the end.
            using (DataUI.DataTableUI.GetDataRowEventSuspensionOneTimeFlag())
            {
                handleAMuxChanged();
                foreach (var rowUI in DataRowUIPerRow)
                {
                    rowUI.Monitoring = true;
                }
                DataUI.DataTableUI.UpdateHeadRowMonitoringCheckBoxState();
            }
        }

        private void setupExtADC()
        {
            // SetupDev is called on only one row per distinct driver, so a device that several
            // rows share is configured once.
            DataRowUIPerRow.OfType<ExtADCRow>().DistinctByDriver().ForEach(_extADCRow => _extADCRow.SetupDev());
        }

        private ExtADCRow createRowUI(IEnumerable<KeyValuePair<string, object>> channelData)
        {
            // Records with an AMUX key get the multiplexed row type. GlobalData comes first in the
            // concatenation, so every row sees both global and per-channel settings.
            if (channelData.Keys().InsensitivelyContains("AMUX"))
            {
                return new ExtADCCL30Row(m_Head, (GlobalData as IDictionary<string, object>).Concat(channelData));    
            }
            else
            {
                return new ExtADCRow(m_Head, (GlobalData as IDictionary<string, object>).Concat(channelData));
            }
        }

        /// <summary>
        /// The head is disabled so the user cannot change the mux mid-group. The tap is suspended
        /// because rows switch the mux themselves in ConvertCode.
        /// </summary>
        protected override void HandleGroupConvStarted()
        {
            m_Head.Enabled = false;
            MuxSelBit.ValueChangedEventTap.Suspend();

            setupExtADC();

            selectAMux(CL30_ADC.AMUX.OFF);
        }

        /// <summary>
        /// The user's selection is written back before the tap resumes, so the restoring write
        /// happens while change notifications are still held. "Auto" (null) falls back to OFF.
        /// </summary>
        protected override void HandleGroupConvCompleted()
        {
            selectAMux(m_Head.AMux.SafeCast(CL30_ADC.AMUX.OFF));
            MuxSelBit.ValueChangedEventTap.Resume();
            m_Head.Enabled = true;
        }

        /// <summary>
        /// When disconnected this returns without writing. Otherwise it writes the enum value to
        /// the bit, so VBATT writes 3.
        /// </summary>
        private void selectAMux(CL30_ADC.AMUX amux)
        {
            if (!IsCmodConnected)
            {
                return;
            }

            MuxSelBit.WriteDev((int)amux);
        }

        /// <summary>
        /// With "Auto" selected, every row may monitor. With a specific source, multiplexed rows
        /// may monitor only if their AMux matches it, and plain rows always may. For example,
        /// selecting VSYS blocks a row configured with AMUX=VBATT.
        /// </summary>
        private void handleAMuxChanged()
        {
            using (DataUI.DataTableUI.GetDataRowEventSuspensionOneTimeFlag())
            {
                foreach (var rowUI in DataRowUIPerRow)
                {
                    if (m_Head.AMux == null)
                    {
                        rowUI.CanMonitor = true;
                    }
                    else if (rowUI is ExtADCCL30Row)
                    {
                        rowUI.CanMonitor = m_Head.AMux == ((ExtADCCL30Row)rowUI).AMux;
                    }
                    else
                    {
                        rowUI.CanMonitor = true;
                    }
                }
                DataUI.DataTableUI.UpdateHeadRowMonitoringCheckBoxState();
            }

            // The chosen source is also written to the device, with "Auto" written as OFF.
            selectAMux(m_Head.AMux.SafeCast(CL30_ADC.AMUX.OFF));
        }

        private void handleIBattRangeChanged()
        {
            if (!IsCmodConnected)
            {
                return;
            }

            // The pin is driven Set for the high range and Clear otherwise.
            CmodComm.PinInfo pin = CmodComm.GPIOGetInfo(IBattSnsRngGPIO);
            CmodComm.PinState level
                = m_Head.IBattHighRange ? CmodComm.PinState.Set : CmodComm.PinState.Clear;
            pin.Write(CmodComm, level, true);
        }

        /// <summary>
        /// Only the range pin is handled, and the toggle mirrors the pin's reported state. Under
        /// EventLock the resulting head event is deferred until the lock is released.
        /// </summary>
        private void CmodComm_GPIOStatusChanged(object sender, CmodCommGPIOStatusChangedEventArgs e)
        {
            if (!e.PinInfo.MatchName(IBattSnsRngGPIO))
            {
                return;
            }

            using (m_Head.EventLock)
            {
                m_Head.IBattHighRange = e.PinInfo.State == CmodComm.PinState.Set;
            }
        }

        private void DataRowUI_MonitoringChanged(object sender, EventArgs e)
        {
            DataUI.DataTableUI.UpdateHeadRowMonitoringCheckBoxState();
        }

        private void Head_AMuxChanged(object sender, EventArgs e)
        {
            handleAMuxChanged();
        }

        private void Head_IBattHighRangeChanged(object sender, EventArgs e)
        {
            handleIBattRangeChanged();
        }

        private void InitializeComponent()
        {
            this.m_Head = new CL30_ADC_Head();
            this.m_Label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_Head
            // 
            this.m_Head.Location = new System.Drawing.Point(0, 0);
            this.m_Head.Name = "m_Head";
            this.m_Head.Size = new System.Drawing.Size(581, 27);
            this.m_Head.TabIndex = 0;
            this.m_Head.AMuxChanged += new System.EventHandler(this.Head_AMuxChanged);
            this.m_Head.IBattHighRangeChanged += new System.EventHandler(this.Head_IBattHighRangeChanged);
            // 
            // m_Label
            // 
            this.m_Label.Location = new System.Drawing.Point(0, 0);
            this.m_Label.Name = "m_Label";
            this.m_Label.Size = new System.Drawing.Size(100, 23);
            this.m_Label.TabIndex = 0;
            this.m_Label.Text = "(*) Signal Derived from MAX77650 AMUX";
            this.m_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CL30_ADC
            // 
            this.Name = "CL30_ADC";
            this.ResumeLayout(false);
        }
    }
}
