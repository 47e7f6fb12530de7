// Picks one program data file from a given list: Admin > Program Data > Change Default (where
// picking none means no data file) and the release tool's choice of the file to publish.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;

namespace TelneVo
{
    public partial class SelectDataForm : TelneVoFormBase
    {
        private string[] m_DataFileList = new string[0];
        private string m_SelectedDataFile = null;

        /// <summary>
        /// The files to choose from, as paths.
        /// </summary>
        public IEnumerable<string> DataFileList
        {
            get { return m_DataFileList; }
            set { m_DataFileList = (value ?? Enumerable.Empty<string>()).ToArray(); }
        }

        public string UserMessage { get { return m_LabelMessage.Text; } set { m_LabelMessage.Text = value; } }
        public string UserHelpText { get { return m_LabelHelp.Text; } set { m_LabelHelp.Text = value; } }

        /// <summary>
        /// Full path of the file selected when the dialog was closed with OK; null when none was.
        /// </summary>
        public string SelectedDataFileFullPath
        {
            get { return m_SelectedDataFile == null ? null : Path.GetFullPath(m_SelectedDataFile); }
        }

        /// <summary>
        /// File name of the selected file; null when none was.
        /// </summary>
        public string SelectedDataFileName
        {
            get { return m_SelectedDataFile == null ? null : Path.GetFileName(m_SelectedDataFile); }
        }

        public SelectDataForm()
        {
            InitializeComponent();
        }

        private void SelectDataForm_Load(object sender, EventArgs e)
        {
            m_ListView.SetPrivateMonospaceFont();
            m_ListView.Clear();
            m_ListView.Columns.Add("File");
            m_ListView.Columns.Add("Folder");
            foreach (string file in m_DataFileList)
            {
                var item = m_ListView.Items.Add(Path.GetFileName(file));
                item.SubItems.Add(Path.GetDirectoryName(Path.GetFullPath(file)));
                item.Tag = file;
            }
            m_ListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            m_ListView.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

            //Expand the last column width to take up the rest of the screen area
            m_ListView.Columns[1].Width = -2;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            m_SelectedDataFile = m_ListView.SelectedItems.Cast<ListViewItem>()
                .Select(_item => (string)_item.Tag)
                .FirstOrDefault();
            DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
