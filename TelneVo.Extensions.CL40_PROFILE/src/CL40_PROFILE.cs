/*
 * Measures a battery charging session through a USB I2C adapter and plots it as a live voltage and
 * current chart. The Start button checks the adapter link and the charger type, saves and changes
 * one charger register, and records a fuel-gauge baseline before starting a one-second timer. Each
 * tick advances a seconds counter and refreshes the elapsed time and charged-capacity labels, and
 * every 60 ticks a voltage and current point is added to the chart. Stop writes the saved charger
 * register value back and shows the final totals. The class fields hold the state that carries
 * over between ticks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library.GUI;
using TelneVo.Setup;

using TelneVo;


namespace TelneVo.Extensions.CL40_PROFILE
{
    public class CL40_PROFILE : ExtClientExtUIDataBased
    {
        /// <summary>
        /// Used only by ChangeChargerMode, which converts the read charger byte through this
        /// slave's DevToInt32.
        /// </summary>
        Slave ChargerSlave { get { return this.ExtUIData.DefaultSlave;  } }
        private byte SlaveAddressCharger = 0xD2; // Slave Address : Charger
        private byte SlaveAddressFuelGuage = 0x6C; // Slave Address : Fuelgauge
        private byte SlaveAddressUIC = 0x4A; // Slave Address : UIC


        /// <summary>
        /// Seconds since Start; the timer fires every 1000 ms. Chart X values and the time label
        /// are derived from it.
        /// </summary>
        private long m_timer_count;
        /// <summary>
        /// Written only by ChangeChargerMode(false), so a rollback is meaningful only after a Start
        /// has run.
        /// </summary>
        private byte m_chg_mode_saved;                // To save the value of charger mcu register
        /// <summary>
        /// Baseline captured on Start; UpdateQHDelta reports the distance from it.
        /// </summary>
        private int m_QHRegValStart;                  // To save the value of QH register

        // Constructor
        public CL40_PROFILE()
        {
            // The order matters: InitializeChart indexes Series[0] and Series[1], which exist only
            // after InitializeComponent has added both series.
            this.InitializeComponent();
            this.InitializeChart();
        }

        // Update chart size when size of the extention window is changed
        protected override void OnSizeChanged(EventArgs e)
        {
            // The chart tracks the control's size, leaving 30 px horizontally and the top group
            // box plus 140 px vertically.
            m_chgprofile_chart.Width = Width - 30;
            m_chgprofile_chart.Height = Height - groupBox1.Height - 140;
            this.Invalidate();
            base.OnSizeChanged(e);
        }

        // Chart initialize
        private void InitializeChart()
        {
            // Series are addressed by position: 0 is battery voltage and 1 is charging current,
            // matching the order InitializeComponent adds them.
            this.m_chgprofile_chart.Series[0].Points.Clear();
            this.m_chgprofile_chart.Series[1].Points.Clear();
        }

        // Timer initialize - start and last value
        private void InitializeTimer(bool enable)
        {
            // Enabling resets the count to 0 for a new run. Disabling keeps the count so Stop can
            // still show the final elapsed time.
            m_timer_count = (enable == true) ? 0 : this.m_timer_count;
            this.m_chgprofile_timer.Enabled = enable;
        }

        // Time and Charged capacity initialize
        private void InitializeCapacity()
        {
            this.m_chgprofile_time.Text = "0 min, 0 sec";
            this.m_chgprofile_capacity.Text = "0 mAh";
        }

        // Initialize extension UI
        public override void Initialize()
        {
            base.Initialize();
            this.SuspendLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Check the connection between program and CmodUSB
        private bool CheckCmodConnection(string caption)
        {
            // Disabling the timer here stops further ticks, so a lost link does not raise a new
            // error message every second.
            if (AppData.IsCmodConnected == false)
            {
                if (this.m_chgprofile_timer.Enabled == true)
                {
                    this.m_chgprofile_timer.Enabled = false;
                }
                ErrMsgBox.NotConnException.Show(this.FindForm(), caption);
                return false;
            }

            return true;
        }

        // Check charger type(adapter number) from UIC
        private bool CheckChargerType()
        {
            byte[] rbuf_uic;
            byte cid;

            // Reads one byte from UIC register 0x02, and only its low three bits are used. For
            // example 0x2D & 0x07 = 5, which lets the start proceed. The switch covers all eight
            // possible values.
            rbuf_uic = AppData.CmodComm.I2CReadBytes(SlaveAddressUIC, new byte[] { 0x02 }, 1); // Read register value from UIC
            // A cid of 0 or 7 blocks the start with a message; every other value lets it proceed.
            cid = (byte)(rbuf_uic[0] & 0x07);

            // Error when charger is not connected or type 7
            switch (cid)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    break;
                case 0:
                case 7:
                    MessageBox.Show("Did you connect a charger to an EVKIT?\n" +
                        "Please verify the connection and then try again.", "Charger Connection", MessageBoxButtons.OK);
                    return false;
            }
            return true;
        }

        // Configure the particular register of charger mcu
        private void ChangeChargerMode(bool rollback)
        {
            // The first byte is the register address and the second is the value to write. Both
            // branches send the buffer to the same register that is read below.
            byte[] wbuf_charger = new byte[2] { 0xB7, 0x00 };

            // Return to the original value
            if (rollback)
            {
                wbuf_charger[1] = m_chg_mode_saved;
            }
            // Save the original value and write to register
            else
            {
                byte[] rbuf_charger;
                rbuf_charger = AppData.CmodComm.I2CReadBytes(SlaveAddressCharger, new byte[] { 0xB7 }, 1);  // Read charger register value
                m_chg_mode_saved = rbuf_charger[0];
                // Sets bits 0 and 2 on top of the current value and leaves the other bits as they
                // were.
                wbuf_charger[1] = (byte)(ChargerSlave.DevToInt32(rbuf_charger) | 0x05);
            }

            AppData.CmodComm.I2CWriteBytes(SlaveAddressCharger, wbuf_charger);  // Write charger register value
        }

        // Read QH register value and convert to int type
        private int GetQH()
        {
            byte[] rbuf_fg_qh = new byte[2];
            int QH;

            rbuf_fg_qh = AppData.CmodComm.I2CReadBytes(SlaveAddressFuelGuage, new byte[] { 0x4D }, 2);
            // Little-endian 16-bit value, unsigned, from 0 to 65535.
            QH = (rbuf_fg_qh[1] << 8 | rbuf_fg_qh[0]);

            return QH;
        }

        // Get charging current
        private double GetChargingCurrent()
        {
            double Rsense = 2.500;
            double CurrentSelect = 100;
            double Current;
            double SelectDac;
            double SelectCurrent;
            double ChargingCurrnet;
            byte[] fg_curr = new byte[2];
            byte[] fg_sel_dac = new byte[2];
            byte[] fg_select_current = new byte[2];

            fg_curr = AppData.CmodComm.I2CReadBytes(SlaveAddressFuelGuage, new byte[] { 0x0A }, 2); // Read current register value from fuel guage
            // When bit 15 is set, the reading is negative and is negated through one's complement
            // plus one. For example, bytes [0]=0xFE and [1]=0xFF invert to 0x01 and 0x00, which
            // gives (0 | 2) * -1 = -2.
            if (fg_curr[1] >> 7 > 0)
            {
                fg_curr[1] = (byte)(fg_curr[1] ^ 0xFF);
                fg_curr[0] = (byte)(fg_curr[0] ^ 0xFF);

                Current = (fg_curr[1] << 8 | (fg_curr[0] + 1)) * -1;
            }
            else
                Current = (fg_curr[1] << 8 | fg_curr[0]);

            fg_sel_dac = AppData.CmodComm.I2CReadBytes(SlaveAddressFuelGuage, new byte[] { 0x2E }, 2); // Read DAC register value from fuel guage
            SelectDac = (fg_sel_dac[1] << 8 | fg_sel_dac[0]);

            fg_select_current = AppData.CmodComm.I2CReadBytes(SlaveAddressFuelGuage, new byte[] { 0x2F }, 2); // Read select current register value from fuel guage
            SelectCurrent = (fg_select_current[1] << 8 | fg_select_current[0]);

            // A scale factor in percent. For example, SelectDac = 16384 and SelectCurrent = 0 give
            // 100, so the factor is 1. In that case a raw Current of 400 returns 2.5 * 400 * 1 /
            // 1000 = 1.0, plotted on the amperes axis.
            ChargingCurrnet = CurrentSelect * (SelectDac / 16384) + 2 * SelectCurrent;

            return Rsense * Current * (ChargingCurrnet / 100) / 1000;
        }

        // Get current battery voltage
        // Refer to the Max17050 datasheet
        private double GetVoltage()
        {
            double LSB = 0.078125;
            byte[] reg_voltage = new byte[2];

            reg_voltage = AppData.CmodComm.I2CReadBytes(SlaveAddressFuelGuage, new byte[] { 0x09 }, 2);  // Read voltage register value from fuel guage

            int volt = reg_voltage[0];
            volt = volt | reg_voltage[1] << 8;

            // 16-bit raw count times 0.078125, divided by 1000. For example, a raw value of 51200
            // gives 4000, which returns 4.0 and is plotted on the volts axis.
            return volt * LSB / 1000;
        }

        // Add the charging time, total current and battery voltage to graph data buffer
        private void UpdateGraphInfo()
        {
            double Curr, Voltage;
            Curr = GetChargingCurrent();
            Voltage = GetVoltage();

            // The X value is whole minutes, from integer division of the seconds counter. Start
            // plots minute 0, and each 60th tick adds minute 1, 2 and so on. Y values are
            // formatted to three decimals.
            m_chgprofile_chart.Series[0].Points.AddXY(m_timer_count / 60, String.Format("{0:F3}", Voltage)); // Add xy point for Voltage on graph
            m_chgprofile_chart.Series[1].Points.AddXY(m_timer_count / 60, String.Format("{0:F3}", Curr));    // Add xy point for Total current on graph
        }

        // Update the charged quantity of electricity during charging
        private void UpdateQHDelta()
        {
            int QH = 0;
            // The absolute difference from the Start baseline is shown as mAh. For example, a
            // baseline of 1000 and a current reading of 1250 display "250 mAh".
            QH = Math.Abs(GetQH() - m_QHRegValStart);
            // For example, a count of 125 displays "2 min, 5 sec".
            m_chgprofile_time.Text = (m_timer_count / 60).ToString("d") + " min, " + (m_timer_count % 60).ToString("d") + " sec";
            m_chgprofile_capacity.Text = (QH).ToString("d") + " mAh";
        }

        // [Event handler] Click 'Start'-button
        private void m_chgprofile_btn_start_Click(Object sender, EventArgs e)
        {
            // && short-circuits, so the UIC is read only when the adapter is connected.
            if (CheckCmodConnection("Start Timer") == true && CheckChargerType() == true)
            {
                InitializeChart();
                m_chgprofile_btn_start.Text = "Running";
                m_chgprofile_btn_start.Enabled = false;
                m_chgprofile_btn_stop.Enabled = true;

                // The charger register is saved before it is changed. Stop restores it from
                // m_chg_mode_saved.
                ChangeChargerMode(false);
                InitializeCapacity();
                // The baseline is taken before the timer starts, so every tick's delta is measured
                // from this reading.
                m_QHRegValStart = GetQH();
                InitializeTimer(true);
                // Adds the minute-0 point right away instead of waiting for the first 60 ticks.
                UpdateGraphInfo();
            }
        }

        // [Eevnt handler] Click 'Stop'-button
        private void m_chgprofile_btn_stop_Click(Object sender, EventArgs e)
        {
            // If the link is down, the buttons stay in the running state and the charger register
            // is not restored. The timer is already stopped by CheckCmodConnection.
            if (CheckCmodConnection("Stop Timer"))
            {
                m_chgprofile_btn_start.Text = "Start";
                m_chgprofile_btn_start.Enabled = true;
                m_chgprofile_btn_stop.Enabled = false;

                ChangeChargerMode(true);
                InitializeTimer(false);
                // Refreshes the labels one last time with the kept count, so the message box shows
                // current totals.
                UpdateQHDelta();
                MessageBox.Show("Elapsed Time : " + m_chgprofile_time.Text + "\nAccumulated Charged Capacity : " + m_chgprofile_capacity.Text, "Time and Capacity", MessageBoxButtons.OK);
            }
        }

        // [Event handler] Every specified time, update time and charged quantity of electricity
        private void m_chgprofile_timer_Tick(Object sender, EventArgs e)
        {
            // Each tick stands for one second. A disconnected adapter stops the timer, so the
            // count freezes.
            if (CheckCmodConnection("Timer Tick"))
            {
                m_timer_count++;
                UpdateQHDelta();

                // Every minute a point is added to the graph
                if (m_timer_count % 60 == 0)
                {
                    UpdateGraphInfo();
                }

                // After 10 minutes - MessageBox will be displayed
                if (m_timer_count == 600)
                {
                    MessageBox.Show("Elapsed Time = "
                         + m_chgprofile_time.Text + "\nAccumulated Charged Capacity = "
                         + m_chgprofile_capacity.Text, "Time and Capacity", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container that owns the timer, then lets the base class release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private System.ComponentModel.IContainer components;	// Required designer variable.

        /// <summary>
        /// Builds the layout. Voltage uses the primary Y axis starting at 3, current uses the
        /// secondary Y axis starting at 0, the timer interval is 1000 ms, and Stop starts disabled
        /// until a run begins.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.groupBox1 = new TelneVo.Library.GUI.GroupBox();
            this.m_chgprofile_capacity = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_chgprofile_time = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new TelneVo.Library.GUI.GroupBox();
            this.m_chgprofile_chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.m_chgprofile_btn_start = new System.Windows.Forms.Button();
            this.m_chgprofile_btn_stop = new System.Windows.Forms.Button();
            this.m_chgprofile_timer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_chgprofile_chart)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackgroundColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.m_chgprofile_capacity);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.m_chgprofile_time);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.groupBox1.Size = new System.Drawing.Size(308, 125);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Time and Capacity";
            // 
            // m_chgprofile_capacity
            // 
            this.m_chgprofile_capacity.AutoSize = true;
            this.m_chgprofile_capacity.Location = new System.Drawing.Point(199, 72);
            this.m_chgprofile_capacity.Name = "m_chgprofile_capacity";
            this.m_chgprofile_capacity.Size = new System.Drawing.Size(42, 15);
            this.m_chgprofile_capacity.TabIndex = 3;
            this.m_chgprofile_capacity.Text = "0 mAh";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(185, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "Accumulated Charged Capacity :";
            // 
            // m_chgprofile_time
            // 
            this.m_chgprofile_time.AutoSize = true;
            this.m_chgprofile_time.Location = new System.Drawing.Point(199, 26);
            this.m_chgprofile_time.Name = "m_chgprofile_time";
            this.m_chgprofile_time.Size = new System.Drawing.Size(74, 15);
            this.m_chgprofile_time.TabIndex = 1;
            this.m_chgprofile_time.Text = "0 min, 0 sec";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Elapsed Time :";
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.BackgroundColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.m_chgprofile_chart);
            this.groupBox2.Location = new System.Drawing.Point(3, 135);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.groupBox2.Size = new System.Drawing.Size(798, 293);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Charging Profile";
            // 
            // m_chgprofile_chart
            // 
            this.m_chgprofile_chart.AccessibleDescription = "";
            this.m_chgprofile_chart.AccessibleName = "";
            chartArea2.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea2.AxisX.IsLabelAutoFit = false;
            chartArea2.AxisX.Minimum = 0D;
            chartArea2.AxisX.Title = "Charging Time (mins)";
            chartArea2.AxisX.TitleFont = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea2.AxisX2.IsLabelAutoFit = false;
            chartArea2.AxisX2.Minimum = 0D;
            chartArea2.AxisX2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea2.AxisY.IsLabelAutoFit = false;
            chartArea2.AxisY.IsStartedFromZero = false;
            chartArea2.AxisY.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            chartArea2.AxisY.LineWidth = 3;
            chartArea2.AxisY.Minimum = 3D;
            chartArea2.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea2.AxisY.Title = "Voltage (V)";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea2.AxisY2.IsLabelAutoFit = false;
            chartArea2.AxisY2.IsStartedFromZero = false;
            chartArea2.AxisY2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            chartArea2.AxisY2.LineWidth = 3;
            chartArea2.AxisY2.Minimum = 0D;
            chartArea2.AxisY2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated90;
            chartArea2.AxisY2.Title = "Charging Current (A)";
            chartArea2.AxisY2.TitleFont = new System.Drawing.Font("Arial", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.Name = "ChartArea1";
            this.m_chgprofile_chart.ChartAreas.Add(chartArea2);
            legend2.BorderWidth = 2;
            legend2.ForeColor = System.Drawing.Color.DarkRed;
            legend2.Name = "Charging Profile";
            legend2.Title = "Charging Profile";
            legend2.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chgprofile_chart.Legends.Add(legend2);
            this.m_chgprofile_chart.Location = new System.Drawing.Point(6, 26);
            this.m_chgprofile_chart.Name = "m_chgprofile_chart";
            series3.BorderWidth = 4;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            series3.Legend = "Charging Profile";
            series3.Name = "Battery Voltage (V)";
            series3.ToolTip = "#SERIESNAME, #VALX mins, #VALV";
            series4.BorderWidth = 4;
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series4.Legend = "Charging Profile";
            series4.Name = "Total Charging Current (A)";
            series4.ToolTip = "#SERIESNAME, #VALX mins, #VALA";
            series4.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series4.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.m_chgprofile_chart.Series.Add(series3);
            this.m_chgprofile_chart.Series.Add(series4);
            this.m_chgprofile_chart.Size = new System.Drawing.Size(778, 259);
            this.m_chgprofile_chart.TabIndex = 0;
            this.m_chgprofile_chart.Text = "Charging Time (mins)";
            // 
            // m_chgprofile_btn_start
            // 
            this.m_chgprofile_btn_start.Location = new System.Drawing.Point(317, 23);
            this.m_chgprofile_btn_start.Name = "m_chgprofile_btn_start";
            this.m_chgprofile_btn_start.Size = new System.Drawing.Size(123, 46);
            this.m_chgprofile_btn_start.TabIndex = 3;
            this.m_chgprofile_btn_start.Text = "Start";
            this.m_chgprofile_btn_start.UseVisualStyleBackColor = true;
            this.m_chgprofile_btn_start.Click += new System.EventHandler(this.m_chgprofile_btn_start_Click);
            // 
            // m_chgprofile_btn_stop
            // 
            this.m_chgprofile_btn_stop.Enabled = false;
            this.m_chgprofile_btn_stop.Location = new System.Drawing.Point(317, 79);
            this.m_chgprofile_btn_stop.Name = "m_chgprofile_btn_stop";
            this.m_chgprofile_btn_stop.Size = new System.Drawing.Size(123, 46);
            this.m_chgprofile_btn_stop.TabIndex = 4;
            this.m_chgprofile_btn_stop.Text = "Stop";
            this.m_chgprofile_btn_stop.UseVisualStyleBackColor = true;
            this.m_chgprofile_btn_stop.Click += new System.EventHandler(this.m_chgprofile_btn_stop_Click);
            // 
            // m_chgprofile_timer
            // 
            this.m_chgprofile_timer.Interval = 1000;
            this.m_chgprofile_timer.Tick += new System.EventHandler(this.m_chgprofile_timer_Tick);
            // 
            // CL40_PROFILE
            // 
            this.Controls.Add(this.m_chgprofile_btn_stop);
            this.Controls.Add(this.m_chgprofile_btn_start);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "CL40_PROFILE";
            this.Size = new System.Drawing.Size(801, 437);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_chgprofile_chart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Controls created in InitializeComponent. The timer, labels, buttons and chart are the
        /// ones the methods above use.
        /// </summary>
        private TelneVo.Library.GUI.GroupBox groupBox1;
        private System.Windows.Forms.Label m_chgprofile_capacity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label m_chgprofile_time;
        private System.Windows.Forms.Label label1;
        private TelneVo.Library.GUI.GroupBox groupBox2;
        private System.Windows.Forms.DataVisualization.Charting.Chart m_chgprofile_chart;
        private System.Windows.Forms.Button m_chgprofile_btn_start;
        private System.Windows.Forms.Button m_chgprofile_btn_stop;
        private System.Windows.Forms.Timer m_chgprofile_timer;
    }
}
