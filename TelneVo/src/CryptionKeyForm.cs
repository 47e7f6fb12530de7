// Admin > SW Dev Tools > Encrypt and Decrypt: asks for the key.
using System;
using System.Windows.Forms;

using TelneVo.Library.GUI;

namespace TelneVo
{
    public partial class CryptionKeyForm : TelneVoFormBase
    {
        /// <summary>
        /// The key as typed.
        /// </summary>
        public string Key { get { return m_TextBoxKey.Text; } }

        public CryptionKeyForm()
        {
            InitializeComponent();
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
