/*
 * Lets the user choose a GPIO pin, an edge polarity and signal high/low times, and exposes them as
 * read-only properties. SWControlPropertyChanged is raised when any of these change. When a
 * connection is made, the pin combo box is reconciled in place against CmodComm.GPIOInfos. Later
 * GPIO status events are moved onto the UI thread and refresh the matching item's name and alias.
 * ComboBoxPinItem wraps each pin so the list shows its name and any alias.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Cmod;
using PinInfo = TelneVo.Cmod.CmodComm.PinInfo;


namespace TelneVo.Extensions.CMODAdvUI
{
    partial class SWParams : ExtUserControlBase
    {
        /// <summary>
        /// Raised on load, after a connection refresh, and on user changes to the pin, edge or
        /// high/low times; subscribers read the properties below to get the new state.
        /// </summary>
        public event EventHandler SWControlPropertyChanged;

        /// <summary>
        /// While this tap is suspended, ComboBoxPin_SelectedIndexChanged ignores selection changes.
        /// </summary>
        Tap m_ComboBoxPinEventTap = new Tap(null, null, null);


        // Construction/Destruction
        public SWParams()
        {
            InitializeComponent();

            // Subscribing only at runtime keeps a designer-hosted instance off the GPIO status
            // event.
            if (!DesignMode && (LicenseManager.UsageMode == LicenseUsageMode.Runtime))
            {
                CmodCommGPIOStatusChanged += onCmodCommGPIOStatusChanged;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Raised once on load so listeners pick up the initial control values.
            ThreadTool.SafeInvoke(SWControlPropertyChanged, this);
        }

        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();

            using (ComboBoxExtension.UpdatingFlag(m_ComboBoxPin))
            {
                // Update m_ComboBoxPin.Items
                for (int i = 0; i < Math.Max(m_ComboBoxPin.Items.Count, CmodComm.GPIOInfos.SafeCount()); i++)
                {
                    // Walks up to the larger of both counts, updating, trimming or appending
                    // items. Example: 3 items and 2 infos update items 0 and 1, then remove item
                    // 2.
                    if (i < m_ComboBoxPin.Items.Count && i < CmodComm.GPIOInfos.SafeCount()) // Item still fits the new count. Check and update it.
                    {
                        ((ComboBoxPinItem)m_ComboBoxPin.Items[i]).UpdatePinInfo(CmodComm.GPIOInfos.ElementAt(i));
                    }
                    else if (i < m_ComboBoxPin.Items.Count) // Item does not fit the new count. Remove it.
                    {
                        m_ComboBoxPin.Items.RemoveAt(i);
                        // Stepping back keeps i on the same index after RemoveAt shifts later
                        // items down, so that index is checked again against the reduced count.
                        i--;
                    }
                    else if (i < CmodComm.GPIOInfos.SafeCount()) // Item count needs to be higher for the new count. Add new item with update.
                    {
                        m_ComboBoxPin.Items.Add(new ComboBoxPinItem(CmodComm.GPIOInfos.ElementAt(i)));
                    }
                    else // Nothing left to check.
                    {
                        break;
                    }
                }

                // Ensure an item is always selected
                if (m_ComboBoxPin.SelectedIndex < 0 && m_ComboBoxPin.Items.Count > 0)
                {
                    // Falls back to the first pin so PinName is not null whenever pins exist.
                    m_ComboBoxPin.SelectedIndex = 0;
                }
            }

            // Listeners are notified once after the rebuild, whether or not the selection changed.
            handleComboBoxPinSelectedIndexChanged();
        }

        private void handleCmodCommGPIOStatusChanged(CmodCommGPIOStatusChangedEventArgs e)
        {
            // Status events that arrive before the pin list is filled are dropped.
            if ((m_ComboBoxPin == null) || (m_ComboBoxPin.Items.Count <= 0))
                return;

            // get the ComboBoxPinItem to be updated
            ComboBoxPinItem item = m_ComboBoxPin.Items.
                Cast<ComboBoxPinItem>().
                FirstOrDefault(_item => e.PinInfo.MatchName(_item.PinName));

            // Pins not in the list are ignored; a matched item only refreshes its name and alias,
            // so the selection is unchanged.
            if (item != null)
                item.UpdatePinInfo(e.PinInfo);
        }

        private void handleComboBoxPinSelectedIndexChanged()
        {
            ThreadTool.SafeInvoke(SWControlPropertyChanged, this);
        }


        #region Event Handlers

        void onCmodCommGPIOStatusChanged(object sender, CmodCommGPIOStatusChangedEventArgs e)
        {
            // Runs the update through BestInvokeSync, because the combo box items must be changed
            // through the control.
            this.BestInvokeSync(handleCmodCommGPIOStatusChanged, e);
        }

        private void ComboBoxPin_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ComboBoxPinEventTap.IsSuspended)
                return;

            // A user edit makes any earlier server status message stale.
            ClearServerStatusMessage();
            handleComboBoxPinSelectedIndexChanged();
        }

        private void ToggleButtonEdge_CheckedChanged(object sender, EventArgs e)
        {
            ClearServerStatusMessage();
            ThreadTool.SafeInvoke(SWControlPropertyChanged, this);
        }

        private void TextBoxHTrackBarHiTime_ValueChanged(object sender, EventArgs e)
        {
            ClearServerStatusMessage();
            ThreadTool.SafeInvoke(SWControlPropertyChanged, this);
        }

        private void TextBoxHTrackBarLoTime_ValueChanged(object sender, EventArgs e)
        {
            ClearServerStatusMessage();
            ThreadTool.SafeInvoke(SWControlPropertyChanged, this);
        }

        #endregion


        #region Properties

        [System.ComponentModel.Browsable(false)]
        public string PinName
        {
            get
            {
                // Null when nothing is selected, for example before any pins are listed.
                return m_ComboBoxPin.SelectedItem != null ? ((ComboBoxPinItem)m_ComboBoxPin.SelectedItem).PinName : null;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool NegativeEdge
        {
            // Unchecked shows "Falling / Negative", so NegativeEdge is true by default.
            get { return !m_ToggleButtonEdge.Checked; }
        }


        [System.ComponentModel.Browsable(false)]
        public double SignalHighTime { get { return m_TextBoxHTrackBarHiTime.Value; } }

        [System.ComponentModel.Browsable(false)]
        public double SignalLowTime { get { return m_TextBoxHTrackBarLoTime.Value; } }
        #endregion


        #region ComboBoxPinItem Class
        class ComboBoxPinItem
        {
            public string PinName { get; private set; }
            public string PinAlias { get; private set; }

            public ComboBoxPinItem(PinInfo pinInfo)
            {
                UpdatePinInfo(pinInfo);
            }

            public PinInfo GetPinInfo(CmodComm cmodComm)
            {
                // Looks up fresh info by name and returns null without a CmodComm.
                return cmodComm != null ? cmodComm.GPIOGetInfo(PinName) : null;
            }

            public void UpdatePinInfo(PinInfo pinInfo)
            {
                PinName = pinInfo.Name;
                PinAlias = pinInfo.Alias;
            }

            public override string ToString()
            {
                // Shows "name (alias)" only when the alias is meaningful, otherwise the name
                // alone.
                return !PinAlias.IsMeaningful() ? PinName : MyString.Format("{0} ({1})", PinName, PinAlias);
            }
        }
        #endregion
    }
}
