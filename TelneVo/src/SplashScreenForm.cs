// Splash screen of the start-up (with a line of progress messages) and the Help > About box
// (without): logo, program name and version, copyright.
using System;
using System.Drawing;
using System.Windows.Forms;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;

namespace TelneVo
{
    public partial class SplashScreenForm : TelneVoFormBase
    {
        private bool m_ShowMessage = true;

        /// <summary>
        /// Whether the progress message line is shown.
        /// </summary>
        public bool ShowMessage
        {
            get { return m_ShowMessage; }
            set
            {
                m_ShowMessage = value;
                m_LabelMessage.Visible = value;
            }
        }

        public SplashScreenForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a progress message. May be called from a worker thread; it returns once the
        /// message is painted.
        /// </summary>
        public void PutMessage(string message)
        {
            this.BestInvokeSync((_message) =>
            {
                m_LabelMessage.Text = _message;
                m_LabelMessage.Refresh();
            }, message);
        }

        private void SplashScreenForm_Load(object sender, EventArgs e)
        {
            m_LabelVersion.SetMaximDefaultFont(1, FontStyle.Bold);
            m_LabelVersion.Text = AppData.DisplayFullName;
            m_LabelCopyright.Text = AppData.Copyright + Environment.NewLine + "All Rights Reserved.";
        }
    }
}
