// Admin > Program Data > View Load Log: the lines the start-up and the data load logged.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;

namespace TelneVo
{
    public partial class DataLoadResultForm : TelneVoFormBase
    {
        public DataLoadResultForm()
        {
            InitializeComponent();
        }

        private void DataLoadResultForm_Load(object sender, EventArgs e)
        {
            DataLoadLog.Entry[] entries = AppData.DataLoadLog.Entries;

            m_LabelMessage.Text = string.Format(
                "{0} lines: {1} warnings, {2} errors.",
                entries.Length,
                entries.Count(_entry => _entry.Level == DataLoadLog.Level.Warning),
                entries.Count(_entry => _entry.Level == DataLoadLog.Level.Error));

            m_ListView.SetPrivateMonospaceFont();
            m_ListView.Clear();
            m_ListView.Columns.Add("Time");
            m_ListView.Columns.Add("Level");
            m_ListView.Columns.Add("Message");
            foreach (DataLoadLog.Entry entry in entries)
            {
                ListViewItem item = m_ListView.Items.Add(SyntaxTool.TimeStamp(entry.Time));
                item.SubItems.Add(entry.Level.ToString());
                item.SubItems.Add(entry.Text);
                if (entry.Level == DataLoadLog.Level.Warning)
                {
                    item.ForeColor = BradaTec.DarkYellow;
                }
                else if (entry.Level == DataLoadLog.Level.Error)
                {
                    item.ForeColor = Color.Red;
                }//if-else
            }//foreach
            m_ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            m_ListView.Columns[1].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

            //Expand the last column width to take up the rest of the screen area
            m_ListView.Columns[2].Width = -2;
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
