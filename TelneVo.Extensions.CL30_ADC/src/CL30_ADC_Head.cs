/*
 * Provides the header control with an AMUX selector and a battery-current range toggle. Both
 * controls report changes through a single queue, so the owner receives AMuxChanged and
 * IBattHighRangeChanged in order. While an EventLock flag is held, events are only queued, and
 * releasing the flag flushes them. The queue's TryLock stops a nested RaiseEvent from draining the
 * queue a second time.
 */
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TelneVo.Extensions.CL30_ADC
{
    public partial class CL30_ADC_Head : TelneVoUserControlBase
    {
        /// <summary>
        /// This is held while events must wait in m_PendingEvnets.
        /// </summary>
        private readonly Tap m_EventSuspendResumeControl = new Tap();
        private Queue<EventHandler> m_PendingEvnets = new Queue<EventHandler>();

        public event EventHandler AMuxChanged;
        public event EventHandler IBattHighRangeChanged;

        private ComboBoxAMUXItem ComboBoxAMUXSelectedItem
        {
            get { return m_ComboBoxAMUX.SelectedItem as ComboBoxAMUXItem; }
        }

        [Browsable(false)]
        public DisposableFlag EventLock
        {
            get
            {
                // Each get returns a new flag, and its callback flushes the queued events when the
                // flag is released, so callers should dispose it with using.
                return m_EventSuspendResumeControl.GetOneTimeFlag((_sender, _e) => RaiseEvent(null));
            }
        }

        [Browsable(false)]
        public CL30_ADC.AMUX? AMux
        {
            get
            {
                // Item 0 is the plain "Auto" string rather than a ComboBoxAMUXItem, so selecting
                // it yields null.
                return (ComboBoxAMUXSelectedItem != null) ? ComboBoxAMUXSelectedItem.AMux : (CL30_ADC.AMUX?)null;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IBattHighRange
        {
            get { return m_ToggleButtonIBATTRange.Checked; }
            set { m_ToggleButtonIBATTRange.Checked = value; }
        }

        public CL30_ADC_Head()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OFF is always offered. Duplicates are removed and the entries are sorted numerically
        /// after "Auto", so {VSYS, VBATT} lists Auto, OFF, VBATT, VSYS. Setting the index to 0
        /// selects "Auto".
        /// </summary>
        public void InitializeAMUXSelComboBox(IEnumerable<CL30_ADC.AMUX> avails)
        {
            m_ComboBoxAMUX.BeginUpdate();
            m_ComboBoxAMUX.Items.Clear();
            m_ComboBoxAMUX.Items.Add("Auto (GUI Controlled)");
            m_ComboBoxAMUX.Items.AddRange
                (avails
                . Concat(new CL30_ADC.AMUX[] { CL30_ADC.AMUX.OFF })
                . Distinct()
                . OrderBy(_amux => (int)_amux)
                . Select(_amux => new ComboBoxAMUXItem(_amux))
                . ToArray()
                );
            m_ComboBoxAMUX.SelectedIndex = 0;
            m_ComboBoxAMUX.EndUpdate();
        }

        /// <summary>
        /// A null handler enqueues nothing and only attempts a flush.
        /// </summary>
        private void RaiseEvent(EventHandler eventHandler)
        {
            if (eventHandler != null)
            {
                m_PendingEvnets.Enqueue(eventHandler);
            }

            if (m_EventSuspendResumeControl.IsSuspended)
            {
                return;
            }

            // If another call is already draining, locker is null and this call returns, leaving
            // the outer loop to pick up what was just enqueued.
            using (var locker = m_PendingEvnets.TryLock())
            {
                if (locker == null)
                {
                    return;
                }

                while (m_PendingEvnets.Count > 0)
                {
                    GUIThreading.RaiseEvent(m_PendingEvnets.Dequeue(), this);
                }
            }
        }

        private void ToggleButtonIBATTRange_CheckedChanged(object sender, EventArgs e)
        {
            RaiseEvent(IBattHighRangeChanged);
        }

        private void ComboBoxAMUX_SelectedIndexChanged(object sender, EventArgs e)
        {
            RaiseEvent(AMuxChanged);
        }

        private class ComboBoxAMUXItem
        {
            public CL30_ADC.AMUX AMux { get; private set; }

            public ComboBoxAMUXItem(CL30_ADC.AMUX amux)
            {
                AMux = amux;
            }

            public override string ToString()
            {
                // For example, VSYS shows as "0xA = VSYS".
                return MyString.Format("0x{0:X} = {1}", (int)AMux, AMux.ToString());
            }
        }
    }
}
