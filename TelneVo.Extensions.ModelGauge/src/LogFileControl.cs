// The bottom bar's log file choice: the path of the CSV file the continuous reading logs to, and
// a button to pick another.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ModelGauge
{
    internal partial class LogFileControl : TelneVoUserControlBase
    {
        #region Events

        public event EventHandler LogFilePathChanged;

        #endregion

        #region Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LogFilePath
        {
            get { return m_TextBoxLogFilePath.FullPath; }
            set
            {
                if (value == m_TextBoxLogFilePath.FullPath)
                    return;
                m_TextBoxLogFilePath.Text = value;
                LogFilePathChanged.SafeInvoke(this);
            }
        }

        #endregion

        #region Constructors

        public LogFileControl()
        {
            InitializeComponent();

            // The log starts in the documents folder, named by the time the panel was created.
            m_TextBoxLogFilePath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                MyString.Format("ModelGaugeLog_{0}.csv", SyntaxTool.FilenameTimeStamp(DateTime.Now)));
        }

        #endregion

        #region Callbacks

        private void ButtonBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "CSV File|*.csv";
                dialog.Title = "Select Log File";
                dialog.RestoreDirectory = true;
                // Logs are appended to an existing file.
                dialog.OverwritePrompt = false;
                dialog.InitialDirectory = Path.GetDirectoryName(LogFilePath);
                dialog.FileName = Path.GetFileName(LogFilePath);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    LogFilePath = dialog.FileName;
                }
            }
        }

        #endregion
    }
}
