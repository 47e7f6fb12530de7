// Device > Synchronize: lists the device's public slaves with check boxes; the checked ones are
// then read in full (MainForm_SyncDevice).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;

using Slave = TelneVo.Data.ProgramData.Slave;

namespace TelneVo
{
    public partial class SyncDevForm : TelneVoFormBase
    {
        private Slave[] m_Slaves = new Slave[0];

        public string Caption { get { return Text; } set { Text = value; } }
        public string Message { get { return m_LabelMessage.Text; } set { m_LabelMessage.Text = value; } }

        /// <summary>
        /// The slaves checked when the dialog was closed with the read button, in list order.
        /// </summary>
        public IEnumerable<Slave> Slaves { get { return m_Slaves; } }

        public SyncDevForm()
        {
            InitializeComponent();
        }

        private void SyncDevForm_Load(object sender, EventArgs e)
        {
            m_ListView.SetPrivateMonospaceFont();
            m_ListView.Clear();
            m_ListView.Columns.Add("ID");
            m_ListView.Columns.Add("Name");
            m_ListView.Columns.Add("Address");
            // Every slave starts checked.
            foreach (Slave slave in AppData.ProgramData.Device.Slaves.Public())
            {
                var item = m_ListView.Items.Add(slave.ID);
                item.SubItems.Add(slave.Name);
                item.SubItems.Add(slave.GetAddressHexString());
                item.Tag = slave;
                item.Checked = true;
            }
            m_ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            m_ListView.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

            //Expand the last column width to take up the rest of the screen area
            m_ListView.Columns[2].Width = -2;
        }

        private void ButtonRead_Click(object sender, EventArgs e)
        {
            m_Slaves = m_ListView.CheckedItems.Cast<ListViewItem>().Select(_item => (Slave)_item.Tag).ToArray();
            DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
