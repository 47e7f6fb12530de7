/*
 * A user control for picking a 2-wire target address, byte order and command bit count, and for
 * probing the bus for devices that respond. The probe button runs a worker over every even address
 * from 0x00 to 0xFE and appends each one that answers to the combo box, after the "User Input"
 * entry that clearAddressList puts first. Choosing a probed entry writes its address into the user
 * address box and locks that box; choosing index 0 unlocks it. On connect the list is refilled
 * from slaves already marked as probed, and on disconnect it is cleared and the panel disabled.
 * Callers read the chosen values through the public properties.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;
using MaximStyle;

namespace TelneVo.Extensions.CMODAdvUI
{
    partial class TWTargetDevBox : ExtUserControlBase
    {
        #region ... Constants ...

        /// <summary>
        /// Address width in bits. It sets the ByteTextBox bit length, the hex width of list entries
        /// and the progress maximum: (1 &lt;&lt; 8) &gt;&gt; 1 = 128 steps, one for each even
        /// address probed.
        /// </summary>
        private const int AddrWidth = 8;

        #endregion // Constants

        #region ... Events and Event Handling ...

        /// <summary>
        /// Subscriptions go straight to the numeric up-down's ValueChanged, so handlers receive the
        /// up-down, not this control, as sender.
        /// </summary>
        public event EventHandler CommandBitsChanged
        {
            add { NumericUpDownCmdBits.ValueChanged += value; }
            remove { NumericUpDownCmdBits.ValueChanged -= value; }
        }

        public event EventHandler ProbeStarted;
        public event EventHandler ProbeCompleted;

        #endregion // Events and Event Handling

        #region ... Properties ...

        public bool IsValidAddress { get { return TextBoxUserAddr.IsValidNumber; } }
        public int  Address        { get { return TextBoxUserAddr.Number; } }
        public bool IsLittleEndian { get { return ToggleButtonLittleEndian.Checked; } }
        public int  CommandBits    { get { return NumericUpDownCmdBits.Value; } }
        public int  CommandBytes   { get { return CommandBits.DivRoundUp(8); } }

        /// <summary>
        /// Counts list entries left after a probe, not counting the leading "User Input" item; only
        /// ButtonProbe_Click sets it.
        /// </summary>
        public int ProbedDeviceCount { get; private set; }

        #endregion // Properties

        #region ... Fields ...

        /// <summary>
        /// Holds a worker only during ButtonProbe_Click, until that method or CancelProbing
        /// disposes it and sets it back to null.
        /// </summary>
        private Worker m_ProbeWorker;

        #endregion // Fields

        #region ... Construction ...

        public TWTargetDevBox()
        {
            InitializeComponent();

            TextBoxUserAddr.BitLength = AddrWidth;

            ProgressBarProbe.Visible = false;
            ProgressBarProbe.Value = 0;

            ToggleButtonLittleEndian.TextOnChecked = "LSB First";
            ToggleButtonLittleEndian.TextOnUnchecked = "MSB First";

            clearAddressList();
            updateBinaryAddress();
        }

        /// <summary>
        /// Stops a running probe and releases the worker; does nothing when no worker exists.
        /// </summary>
        public void CancelProbing()
        {
            if (m_ProbeWorker != null)
            {
                if (m_ProbeWorker.IsBusy)
                    m_ProbeWorker.CancelWorkerSync();

                m_ProbeWorker.Dispose();
                m_ProbeWorker = null;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            NumericUpDownCmdBits.SetMaximDefaultFont(1);
        }

        #endregion // Construction

        #region ... Base Class Overrides ...

        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();

            clearAddressList();
            // Only slaves whose Probed flag is set are listed.
            addAddressList(ProgramData.Device.I2CSlaves
                                  .Where(_slave => _slave.Probed)
                                  .ToArray());

            TableLayoutPanelRoot.Enabled = true;
        }

        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();

            clearAddressList();

            TableLayoutPanelRoot.Enabled = false;
        }

        #endregion // Base Class Overrides

        #region ... Methods ...

        private void updateBinaryAddress()
        {
            // Shows the upper seven bits with the low bit dropped, e.g. 0xA0 >> 1 = 0x50, followed
            // by "x" in place of that dropped bit.
            TextBoxAddrBin.Text = (Address >> 1).BinStringPrefixed0b(7) + "x";
        }

        private void clearAddressList()
        {
            ComboBoxProbedAddr.Items.Clear();
            // Index 0 stands for manual entry: SelectedIndexChanged unlocks the text box for it
            // and ProbedDeviceCount subtracts it.
            ComboBoxProbedAddr.Items.Add("User Input");
            ComboBoxProbedAddr.SelectedIndex = 0;
        }

        private void addAddressList(int addr)
        {
            // Called from DoWork on the worker thread during a probe, so the call is re-run on the
            // control's thread through Invoke before touching Items.
            if (ComboBoxProbedAddr.InvokeRequired)
            {
                ComboBoxProbedAddr.Invoke(new Action<int>(addAddressList), addr);
                return;
            }

            // A known slave is listed as "hex (name)", an unknown one as "0x" plus hex; in both
            // cases the text before the first space is what SelectedIndexChanged parses back into
            // the address.
            var dev = AppData.ProgramData.Device.LookupSlave(addr.ToString());

            if (dev == null)
            {
                ComboBoxProbedAddr.Items.Add("0x" + addr.HexString(AddrWidth));
            }
            else
            {
                ComboBoxProbedAddr.Items.Add(MyString.Format("{0} ({1})"
                                                             , dev.GetAddressHexString()
                                                             , dev.Name));
            }
        }

        private void addAddressList(params Slave[] slaves)
        {
            foreach (var slave in slaves)
                addAddressList(slave.Address);
        }

        #endregion // Methods

        #region ... Event Handling ...

        private void ProbeWorker_ProgressChanged(object sender, Worker.ProgressChangedEventArgs e)
        {
            ProgressBarProbe.PerformStep();
        }

        private void ProbeWorker_DoWork(object sender, EventArgs e)
        {
            // Even addresses only, 0x00 through 0xFE: 128 iterations with one progress report
            // each.
            for (int addr = 0x00; addr < 0x100; addr += 0x02)
            {
                // Checked before each address, so a cancel takes effect between bus queries.
                if (m_ProbeWorker.Aborting)
                    return;

                if (AppData.CmodComm.I2CExists(addr))
                    addAddressList(addr);

                m_ProbeWorker.ReportProgressAsync(0);
            }

            m_ProbeWorker.ReportProgressAsync(100);
        }

        #endregion // Event Handling

        private void ButtonProbe_Click(object sender, EventArgs e)
        {
            ClearServerStatusMessage();
            if (!IsCmodConnected)
            {
                ErrMsgBox.NotConnException.Show(FindForm(), "Probe Devices");
                return;
            }

            int addrBits = AddrWidth;
            ProgressBarProbe.Value = 0;
            ProgressBarProbe.Minimum = 0;
            ProgressBarProbe.Maximum = (1 << addrBits) >> 1;
            ProgressBarProbe.Step = 1;
            ProgressBarProbe.Visible = true;

            clearAddressList();
            ErrorProvider.Clear();
            TextBoxUserAddr.Enabled = false;
            ComboBoxProbedAddr.Enabled = false;
            ButtonProbe.Enabled = false;

            GUIThreading.RaiseEvent(ProbeStarted, this);
            SetServerStatusMessage("Probing devices...");

            m_ProbeWorker = new Worker("2-Wire Device Probe");
            m_ProbeWorker.ProgressChanged += ProbeWorker_ProgressChanged;
            m_ProbeWorker.DoWork += ProbeWorker_DoWork;

            m_ProbeWorker.RunWorkerSync();

            // An aborted probe throws away partial results, leaving only "User Input".
            if (m_ProbeWorker.Aborted)
                clearAddressList();

            ComboBoxProbedAddr.SelectedIndex = 0;

            m_ProbeWorker.Dispose();
            m_ProbeWorker = null;

            // Subtracts the "User Input" entry: 3 items means 2 devices.
            ProbedDeviceCount = ComboBoxProbedAddr.Items.Count - 1;

            GUIThreading.RaiseEvent(ProbeCompleted, this);

            if (ProbedDeviceCount <= 0)
                SetServerStatusMessage("No device probed");
            else
                SetServerStatusMessage("{0} device(s) probed", ProbedDeviceCount);

            ButtonProbe.Enabled = true;
            ComboBoxProbedAddr.Enabled = true;
            TextBoxUserAddr.Enabled = true;
            ProgressBarProbe.Visible = false;
        }

        private void TextBoxUserAddr_NumberChanged(object sender, EventArgs e)
        {
            if (!IsValidAddress)
            {
                // Invalid input empties the binary view and marks the box; the mark is cleared as
                // soon as the number becomes valid.
                TextBoxAddrBin.Text = "";
                ErrorProvider.SetError(TextBoxUserAddr
                                       , MyString.Format("{0} is empty or contents is not valid."
                                                         , LabelAddr.Text));
            }
            else
            {
                ErrorProvider.Clear();
                updateBinaryAddress();
            }
        }

        private void ComboBoxProbedAddr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 ("User Input") or no selection (-1) keeps the address box editable.
            if (ComboBoxProbedAddr.SelectedIndex < 1)
            {
                TextBoxUserAddr.ReadOnly = false;
            }
            else
            {
                TextBoxUserAddr.ReadOnly = true;
                // Takes the text before the first space, e.g. "0x50" from "0x50 (name)", and
                // converts it with ConvertSigned.
                TextBoxUserAddr.Number = ((string)ComboBoxProbedAddr.SelectedItem)
                                            .Split(' ')[0]
                                            .ConvertSigned();
            }
        }
    }
}
