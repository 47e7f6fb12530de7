// Admin > User Configuration > View Current: the user configurations in force, by section.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;
using TelneVo.User;

namespace TelneVo
{
    public partial class UserConfigForm : TelneVoFormBase
    {
        public UserConfigForm()
        {
            InitializeComponent();
        }

        private void UserConfigForm_Load(object sender, EventArgs e)
        {
            UserConfigCollection userconfigs = AppData.UserConfigs;

            m_LabelMessage.Text = "Saved in \"" + userconfigs.FilePath + "\".";

            m_ListView.SetPrivateMonospaceFont();
            m_ListView.Clear();
            m_ListView.Columns.Add("Key", 240);
            m_ListView.Columns.Add("Value");
            addSection("Program Options", userconfigs.ProgramOpts);
            addSection("Program Constants", userconfigs.ProgramConsts);
            addSection("Execution Parameters", userconfigs.ExecParams);

            //Expand the last column width to take up the rest of the screen area
            m_ListView.Columns[1].Width = -2;
        }

        /// <summary>
        /// One list group per section, one row per key that is set.
        /// </summary>
        private void addSection(string header, UserConfigSection section)
        {
            ListViewGroup group = m_ListView.Groups.Add(header, header);
            foreach (KeyValuePair<string, string> item in section.Items)
            {
                m_ListView.Items.Add(new ListViewItem(new[] { item.Key, item.Value }, group));
            }//foreach
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
