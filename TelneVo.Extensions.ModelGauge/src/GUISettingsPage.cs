/*
 * Keeps the settings page in step with the ModelGauge slave's environment variables. When HAL
 * becomes ready, syncUp fills the read-only boxes, converting base units to display units. The
 * page then links the task-period bit to TASK_PERIOD_RAW. A change to the sense-resistor choice or
 * to that bit is written back to its environment variable, the whole page is re-read, and the
 * matching event is raised. Nothing reads HAL before Ready fires.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ModelGauge
{
    partial class GUISettingsPage : TelneVoUserControlBase
    {
        /// <summary>
        /// Stored in ohms under R_SENSE, while the combo box lists milliohms.
        /// </summary>
        [Browsable(false)]
        public double RsenseInOhm
        {
            get { return HAL.ModelGaugeSlave.TranslateEnvVarToDouble("R_SENSE"); }
            private set { HAL.ModelGaugeSlave.EnvVars.SetValue("R_SENSE", value, true); }
        }

        [Browsable(false)]
        public int TaskPeriodRaw
        {
            get { return HAL.ModelGaugeSlave.TranslateEnvVarToInt32("TASK_PERIOD_RAW"); }
            private set { HAL.ModelGaugeSlave.EnvVars.SetValue("TASK_PERIOD_RAW", value, true); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public uint ChartMaxPoint
        {
            // Write-only; "N0" formats with the current culture's group separators and no
            // decimals, e.g. 12000 becomes "12,000" in en-US.
            set { m_TextBoxChartMaxPoint.Text = value.ToString("N0"); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public uint ChartPointPerMinute
        {
            set { m_TextBoxChartPointPerMin.Text = value.ToString("N0"); }
        }

        public event EventHandler RsenseChanged;
        public event EventHandler TaskPeriodChanged;

        /// <summary>
        /// Constructor.
        /// </summary>
        public GUISettingsPage()
        {
            InitializeComponent();
            HAL.Ready += onHALReady;
        }
        /// <summary>
        /// Synchronizes UI components with the programmer environmental variables.
        /// </summary>
        void syncUp()
        {
            // These values are in base units; the lines below multiply some by 1000 for display,
            // e.g. a TASK_PERIOD of 0.175 shows as "175.000" ms.
            double taskPeriodInSec = HAL.ModelGaugeSlave.TranslateEnvVarToDouble("TASK_PERIOD");
            double lsbTimeInSec    = HAL.ModelGaugeSlave.TranslateEnvVarToDouble("TIME_LSB");
            double lsbCapInAmpHr   = HAL.ModelGaugeSlave.TranslateEnvVarToDouble("CAP_LSB");
            double lsbSOCInPerc    = HAL.ModelGaugeSlave.TranslateEnvVarToDouble("SOC_LSB");
            double lsbVoltInVolt   = HAL.ModelGaugeSlave.TranslateEnvVarToDouble("VOLT_LSB");
            double lsbTempInCelsius= HAL.ModelGaugeSlave.TranslateEnvVarToDouble("TEMP_LSB");
            double lsbCurrInAmp    = HAL.ModelGaugeSlave.TranslateEnvVarToDouble("CURR_LSB");

            m_TextBoxTaskPeriod.Text = (taskPeriodInSec * 1000).ToString("F3");
            // The combo box is a DropDownList, so this selects an entry only when the string
            // equals an item text such as "5" or "10".
            m_ComboBoxRsns.SelectedItem = (RsenseInOhm * 1000).ToString();

            m_TextBoxSOCLSB.Text = (lsbSOCInPerc).ToString("F3");
            m_TextBoxCurrLSB.Text = (lsbCurrInAmp * 1000).ToString("F3");
            m_TextBoxVoltLSB.Text = (lsbVoltInVolt * 1000).ToString("F3");
            m_TextBoxCapLSB.Text = (lsbCapInAmpHr * 1000).ToString("F3");
            m_TextBoxTempLSB.Text = lsbTempInCelsius.ToString("F3");
            m_TextBoxTimeLSB.Text = lsbTimeInSec.ToString("F3");

        }
        /// <summary>
        /// A callback function when HAL gets ready.
        /// </summary>
        void onHALReady(object sender, EventArgs e)
        {
            // Layout is suspended so the many text updates cause a single relayout at the end.
            SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();

            syncUp();

            Bit taskPeriodBit = HAL.ResolveBit("TASKPERIOD_BIT");

            // Without this bit, task-period changes are never tracked.
            if (taskPeriodBit != null)
            {
                // The bit is loaded before subscribing, so this initial push is not handled as a
                // user change.
                taskPeriodBit.IntValue = TaskPeriodRaw;
                taskPeriodBit.ValueChanged += onTaskPeriodBitValueChanged;
            }

            m_TableLayoutPanelRoot.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        /// <summary>
        /// A callback function when the value of the task period bit is changed.
        /// </summary>
        void onTaskPeriodBitValueChanged(object sender, EventArgs e)
        {
            Bit taskPeriodBit = HAL.ResolveBit("TASKPERIOD_BIT");

            // An unchanged value returns early, so no write-back or event happens.
            if (TaskPeriodRaw == (taskPeriodBit as Bit).IntValue)
            {
                return;
            }

            TaskPeriodRaw = (taskPeriodBit as Bit).IntValue;
            syncUp();
            ThreadTool.SafeInvoke(TaskPeriodChanged, this);
        }
        /// <summary>
        /// A callback function to handle the rense selection changed event.
        /// </summary>
        void ComboBoxRsns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item text is in milliohms, e.g. "10" becomes 10 and is stored as 0.01 ohm below.
            int newRsense = m_ComboBoxRsns.SelectedItem.ToString().ConvertSigned();

            // syncUp sets SelectedItem, which raises this handler again; this equality check stops
            // that from writing back and re-raising RsenseChanged.
            if (RsenseInOhm * 1000 == newRsense)
            {
                return;
            }

            RsenseInOhm = newRsense / 1000.0;
            syncUp();
            ThreadTool.SafeInvoke(RsenseChanged, this);
        }
    }
}
