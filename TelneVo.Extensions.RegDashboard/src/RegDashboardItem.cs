/*
 * Shows one register or bit: its name, with its full ID as a tooltip, and its current value or
 * meaning. The item subscribes to the element's ValueChanged event. On each change it refreshes
 * the value text and flashes the value label yellow. The colour then fades back to the normal
 * control colour in 20 percent steps, one step every 100 ms, using a timer that is created again
 * for each step. The fade progress is kept in the value label's Tag.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using static TelneVo.Data.ProgramData.Importing;
using static TelneVo.Setup.AppData;
using static TelneVo.Setup.AppData.Importing;

using TelneVo.Library;
using TelneVo.Library.GUI;

using TelneVo.ExtensionBase;
using TelneVo.ExtensionBase.UI;

namespace TelneVo.Extensions.RegDashboard
{
    public partial class RegDashboardItem : ExtUserControlBase
    {
        Timer m_Timer;
        IRegisterOrBit m_DevElement;

        public IRegisterOrBit DevElement
        {
            get { return m_DevElement; }

            set
            {
                // Setting the same element again does nothing, so the handler is never subscribed
                // twice.
                if (m_DevElement == value) return;

                // ClearDevElement runs before the new value is assigned, so it unsubscribes from
                // the old element.
                ClearDevElement();
                m_DevElement = value;
                UpdateDevElementInfo();
                UpdateDevElementValue();
            }
        }

        
        public RegDashboardItem()
        {
            InitializeComponent();
        }

        void ClearDevElement()
        {
            if (m_Timer != null)
            {
                m_Timer.Stop();
                m_Timer.Dispose();
                m_Timer = null;
            }

            // This also stops any fade still running.
            m_ToolTipID.RemoveAll();
            m_ToolTipMeaning.RemoveAll();
            if (DevElement != null)
            {
                DevElement.ValueChanged -= OnDevElementValueChanged;
            }

            m_LabelID.Text = string.Empty;
            m_LabelMeaning.Text = string.Empty;
        }

        void UpdateDevElementInfo()
        {
            if (DevElement == null) return;

            m_ToolTipID.SetToolTip(m_LabelID, DevElement.FullID);
            m_LabelID.Text = DevElement.FullName;
            DevElement.ValueChanged += OnDevElementValueChanged;
        }

        void UpdateDevElementValue()
        {
            if (DevElement == null) return;

            string strMeaning;
            // A register with a delegable bit shows that bit's meaning. Any other element falls
            // back to its hex value.
            if (DevElement is Bit bit)
            {
                strMeaning = bit.GetBitValueDisplayString(true);
            }
            else if (DevElement is Register reg && reg.HasDelegableBit)
            {
                strMeaning = reg.DelegableBit.GetBitValueDisplayString(true);
            }
            else
            {
                strMeaning = DevElement.GetBitValueHexString();
            }
            m_LabelMeaning.Text = strMeaning;

            // The label uses AutoEllipsis, so a tooltip with the full text is only added when the
            // text is cut off.
            if (m_LabelMeaning.PreferredWidth <= m_LabelMeaning.Width)
            {
                m_ToolTipMeaning.RemoveAll();
                return;
            }

            m_ToolTipMeaning.SetToolTip(m_LabelMeaning, strMeaning);
        }

        int LerpColor(int from, int to, int weight)
        {
            // Weight is a percentage from 0 to 100. For example, from 255 to 240 at weight 40
            // gives 255 + 40 * -15 / 100, which is 255 - 6 = 249 with integer division.
            return from + (weight * (to - from) / 100);
        }
        Color LerpColor(Color from, Color to, int weight)
        {
            var r = LerpColor(from.R, to.R, weight);
            var g = LerpColor(from.G, to.G, weight);
            var b = LerpColor(from.B, to.B, weight);
            // The blended colour is fully opaque, and alpha is ignored.
            return Color.FromArgb(r, g, b);
        }

        void StartTimer()
        {
            StopTimer();
            // The timer is added to components, so it is also disposed with the control.
            m_Timer = new Timer(components);
            m_Timer.Tick += timer_Tick;
            m_Timer.Interval = 100;
            m_Timer.Start();
        }
        void StopTimer()
        {
            if (m_Timer == null) return;

            m_Timer.Stop();
            m_Timer.Dispose();
            m_Timer = null;
        }

        void SetChangedIndicator()
        {
            // Tag must already hold an int, which OnDevElementValueChanged sets to 0 before the
            // first call. Steps 0, 20, 40, 60, 80 and 100 are drawn, and step 100 is the plain
            // control colour. The next call sees 120 and stops without starting another timer.
            var changingStep = (int)m_LabelMeaning.Tag;
            if (changingStep > 100) return;

            m_LabelMeaning.BackColor = LerpColor(Color.Yellow, SystemColors.Control, changingStep);
            m_LabelMeaning.Tag = changingStep + 20;

            StartTimer();
        }

        void OnDevElementValueChanged(object sender, EventArgs e)
        {
            StopTimer();

            // A new change restarts the fade from full yellow, even in the middle of a fade.
            m_LabelMeaning.Tag = 0;
            
            // Both updates go through BestInvokeAsync against the label, because ValueChanged may
            // be raised off the UI thread.
            GUIThreading.BestInvokeAsync(m_LabelMeaning, new Action(SetChangedIndicator));
            GUIThreading.BestInvokeAsync(m_LabelMeaning, new Action(UpdateDevElementValue));
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // Each timer fires once, and SetChangedIndicator starts the next one if the fade is
            // not finished.
            StopTimer();
            GUIThreading.BestInvokeAsync(m_LabelMeaning, new Action(SetChangedIndicator));
        }
    }
}
