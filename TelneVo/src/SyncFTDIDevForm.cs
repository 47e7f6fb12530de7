/*
 * Lists the connected FTDI devices, probes each one for a slave address, and lets the user pick a
 * single device whose id is then read through FTDIPort. The device list comes from
 * CmodComm.ConnectedFTDIList. forEachFTDIDev turns each row into a list item, opening the device
 * briefly to run slave detection and closing it again. Load builds the full four-column view. The
 * two public lookup methods rebuild the list and then search it or count it, so every call probes
 * all devices again. The ItemCheck handler keeps at most one row checked, and the Connect button
 * stores that row's device id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;

namespace TelneVo
{
    public partial class SyncFTDIDevForm : TelneVoFormBase
    {
        /// <summary>
        /// Holds the FTDI device id taken from the chosen row's Tag, not its position in the list.
        /// It stays 0, or keeps its earlier value, if Connect is pressed with nothing checked.
        /// </summary>
        private UInt32 m_PortIndex;
        private string m_cmodType;

        public string Caption { get { return Text; } set { Text = value; } }
        public string Message { get { return m_LabelMessage.Text; } set { m_LabelMessage.Text = value; } }
        public UInt32 FTDIPort { get { return m_PortIndex; } }

        /// <summary>
        /// cmodType must be the name of a CMOD enum member, because forEachFTDIDev passes it to
        /// Enum.Parse, which throws otherwise.
        /// </summary>
        public SyncFTDIDevForm(string cmodType)
        {
            InitializeComponent();
            m_cmodType = cmodType;
        }

        private string DetectSlaves(CmodComm cmodcomm, IEnumerable<Data.ProgramData.Slave> slaves)
        {
            // Detect is run once here and again on the next line, so each slave is probed twice on
            // the open device.
            var foundSlaves = slaves.Where(_slave => _slave.Detect(cmodcomm)).ToArray();
            var missingSlaves = slaves.Where(_slave => !_slave.Detect(cmodcomm)).ToArray();
            if ((null == foundSlaves) || (foundSlaves.NullOrEmpty()))
            {
                return "";
            }
            else
            {
                // Only the first detected slave is reported, as at least two uppercase hex digits.
                // For example, address 10 gives "0A".
                return Convert.ToUInt16(foundSlaves.ElementAt(0).Address).ToString("X2");
            }
        }

        private void forEachFTDIDev(ref DataTable table)
        {
            var userconfigs = Setup.AppData.UserConfigs;
            var programdata = Setup.AppData.ProgramData;
            var cmodcomm = Setup.AppData.CmodComm;
            var cmod = (CMOD)Enum.Parse(typeof(CMOD), m_cmodType);
            string sidhexaddr = "";
            foreach (DataRow row in table.Rows)
            {
                // Additional_Info holds a port name such as "COM3", so stripping "COM" gives 3
                // here.
                int index = int.Parse(row["Additional_Info"].ToString().Replace("COM", ""));
                var item = m_ListView.Items.Add(row["Index"].ToString());
                item.SubItems.Add(row["Desc"].ToString());
                // With "COM3", the Port Number cell reads "COM3, COM4".
                item.SubItems.Add(row["Additional_Info"].ToString() + ", COM" + (index + 1).ToString());
                // The Tag keeps the device id as text, and ButtonRead_Click and
                // SyncFTDIDevForm_Get_Port read it back from there.
                item.Tag = row["Additional"].ToString();
                uint ftdi_dev_id = uint.Parse(row["Additional"].ToString());
                try
                {
                    // Opens the row's device for probing only; every path out of this iteration
                    // must call TemporaryClose.
                    cmodcomm.TemporaryOpen(cmod, ftdi_dev_id);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                try
                {
                    var unhidden_slaves = programdata.Device.Slaves.Public();
                    sidhexaddr = DetectSlaves(cmodcomm, unhidden_slaves);
                    if (sidhexaddr.NullOrEmpty())
                    {
                        // A blank SID cell keeps the column count the same for rows with no
                        // detected slave.
                        item.SubItems.Add(" ");
                    }
                    else
                    {
                        item.SubItems.Add("0x" + sidhexaddr);
                    }
                }
                catch (Exception ex)
                {
                    // Closes the device before the exception leaves the loop so the connection is
                    // not left open.
                    cmodcomm.TemporaryClose();
                    throw ex;
                }
                cmodcomm.TemporaryClose();
                item.ForeColor = System.Drawing.SystemColors.GrayText;
                item.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        /// <summary>
        /// Builds the four columns in the order forEachFTDIDev fills them: Index, Module Name, Port
        /// Number, SID.
        /// </summary>
        private void SyncFTDIDevForm_Load(object sender, EventArgs e)
        {
            var ConnectedFTDIList = Setup.AppData.CmodComm.ConnectedFTDIList;
            m_ListView.SetPrivateMonospaceFont();
            m_ListView.Clear();
            m_ListView.Columns.Add("Index");
            m_ListView.Columns.Add("Module Name");
            m_ListView.Columns.Add("Port Number");
            m_ListView.Columns.Add("SID");
            forEachFTDIDev(ref ConnectedFTDIList);
            m_ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            m_ListView.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            m_ListView.Columns[0].TextAlign = HorizontalAlignment.Left;

            m_ListView.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            m_ListView.Columns[1].TextAlign = HorizontalAlignment.Left;

            m_ListView.Columns[2].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            m_ListView.Columns[2].TextAlign = HorizontalAlignment.Left;

            //Expand the last column width to take up the rest of the screen area
            m_ListView.Columns[3].Width = -2;
        }

        /// <summary>
        /// Returns the hex value of the Index cell for the row whose Tag equals ftdi_dev_id and
        /// whose Module Name equals port, or 0 when no row matches.
        /// </summary>
        public UInt32 SyncFTDIDevForm_Get_Port(string port, UInt32 ftdi_dev_id)
        {
            uint ListViewIndex = 0;
            m_ListView.SetPrivateMonospaceFont();
            m_ListView.Clear();
            m_ListView.Columns.Add("Index");
            m_ListView.Columns.Add("Module Name");
            var ConnectedFTDIList = Setup.AppData.CmodComm.ConnectedFTDIList;
            forEachFTDIDev(ref ConnectedFTDIList);
            m_ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            m_ListView.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

            //Expand the last column width to take up the rest of the screen area
            m_ListView.Columns[1].Width = -2;

            foreach (ListViewItem item in m_ListView.Items)
            {
                string ite1 = item.Tag.ToString();
                string ite2 = item.SubItems[1].Text.ToString();

                if (ite1 == ftdi_dev_id.ToString() && ite2 == port)
                {
                    // The Index text is read as base 16, so "10" gives 16.
                    ListViewIndex = Convert.ToUInt32(item.SubItems[0].Text, 16);
                    break;
                }

            }
            return ListViewIndex;
        }

        /// <summary>
        /// Returns the number of listed devices after reprobing them all; this equals
        /// m_ListView.Items.Count.
        /// </summary>
        public UInt32 SyncFTDIDevForm_check_MAXUSB_count(string port, UInt32 ftdi_dev_id)
        {
            uint Max_count = 0;
            m_ListView.SetPrivateMonospaceFont();
            m_ListView.Clear();
            m_ListView.Columns.Add("Index");
            m_ListView.Columns.Add("Module Name");
            var ConnectedFTDIList = Setup.AppData.CmodComm.ConnectedFTDIList;
            forEachFTDIDev(ref ConnectedFTDIList);
            m_ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            m_ListView.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

            //Expand the last column width to take up the rest of the screen area
            m_ListView.Columns[1].Width = -2;

            foreach (ListViewItem item in m_ListView.Items)
            {
                Max_count += 1;
            }
            return Max_count;
        }

        /// <summary>
        /// CheckedItems holds at most one row because of the ItemCheck handler. The dialog still
        /// closes with OK when nothing is checked.
        /// </summary>
        private void ButtonRead_Click(object sender, EventArgs e)
        {
            foreach (var value in m_ListView.CheckedItems.Cast<ListViewItem>().Select(x => x.Tag))
            {
                string index = value.ToString();
                m_PortIndex = UInt32.Parse(index);
            }
            DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        // Uncheck previous item and check only last checked item
        private void m_ListView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Setting Checked below raises ItemCheck again, so the handler is detached to avoid
            // reentering itself.
            m_ListView.ItemCheck -= m_ListView_ItemCheck;
            // ItemCheck fires before the clicked item's new state is applied, so clearing every
            // checked row here leaves only the clicked item checked afterwards. Clicking an
            // already checked item leaves none checked.
            if (m_ListView.CheckedItems.Count > 0)
            {
                foreach (ListViewItem li in m_ListView.Items)
                {
                    if (true == li.Checked)
                    {
                        li.Checked = false;
                    }
                }
            }
            m_ListView.ItemCheck += m_ListView_ItemCheck;
        }
    }
}
