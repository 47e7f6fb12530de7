using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;
using TelneVo.Setup;
using MaximStyle;

namespace TelneVo.Extensions.CMODAdvUI
{
    partial class CmodNVMEMProg : ExtUserControlBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmodNVMEMProg"/> class.
        /// </summary>
        public CmodNVMEMProg()
        {
            this.InitializeComponent();

            m_TextBoxAddr.Number = 0xC000;
            m_TextBoxData.BackColor = NoErrorColor;
            // The icon goes to the left of the DATA label, so it sits between the address box and
            // that label.
            m_ErrorProvider.SetIconAlignment(m_LabelData, ErrorIconAlignment.MiddleLeft);
        }

        #region Private members

        private TipPopUp m_TipPopUp = new TipPopUp();

        /// <summary>
        /// Gets the bytes programmed to Flash Memory of MAX32625.
        /// </summary>
        private byte[] DataToProgram 
        {
            get; set;
        }

        // Maybe specified to 1 when not connected to CMOD.
        private int BytesPerWord
        {
            get
            {
                // With no module connected the word size is 1, so any non-empty length passes the
                // alignment check; the connection is only tested after the user confirms.
                return AppData.IsCmodConnected ? AppData.CmodComm.NVMEMWordByteLength : 1;
            }
        }

        // Maybe specified to 256 when not connected to CMOD.
        private int WordsPerPage
        {
            get
            {
                return AppData.IsCmodConnected ? AppData.CmodComm.NVMEMPageWordLength : 256;
            }
        }

         // Address by number; Only available after ensuring correctness for TextBox input
        private int AddrToProgram
        {
            get
            {
                return m_TextBoxAddr.Number;
            }
        }

        /// <summary>
        /// Ask for user's confirmation whether Data are to be programmed to Flash Memory. 
        /// </summary>
        /// <param name="caption">The caption of dialog.</param>
        /// <returns>true, if proceding programming</returns>
        private bool ConfirmProgram(string caption)
        {
            // Show the data that will be programmed in rows of 8 bytes.

            StringBuilder stringBuilder = new StringBuilder();
            for (int localAddr = 0; localAddr < DataToProgram.Length; localAddr += 8)
            {
                // Each row takes the smaller of 8 and the bytes left, so 20 bytes print as rows of
                // 8, 8 and 4.
                byte[] targetData = DataToProgram.
                    Skip(localAddr).Take((DataToProgram.Length - localAddr).LimitMax(8)).ToArray();
                stringBuilder.AppendLine(SyntaxTool.ByteArrayToString(targetData));
            }

            // The address prints as four hex digits, matching the 16-bit address box, e.g. 0xC000.
            stringBuilder.AppendLine(MyString.Format("\r\n{0} byte(s) at 0x{1:X4} will be programmed to the above.", DataToProgram.Length, AddrToProgram));
            stringBuilder.AppendLine("Are you sure you want to program?");

            return YesNoMsgBox.Show(FindForm(), stringBuilder.ToString(), caption);
        }

        #region Event Listeners

        // Program Flash Memory

        private void ButtonProgram_Click(object sender, EventArgs e)
        {
            // The confirmation dialog and any write error dialog share this caption.
            string myName = "Program Flash Memory";

            // Clearing first keeps an earlier "written" message from showing after a failed or
            // cancelled attempt.
            ClearServerStatusMessage();

            try
            {
                // 1. Convert ASCII(HEX or SIGNED) data and check its length.
                DataToProgram = m_TextBoxData.Text.SignedStringToShortestByteArray();
                if (DataToProgram.NullOrEmpty())
                    throw Exceptions.New<FormatException>(m_LabelData.Text + " is empty.");

                // Length must be integral multiple of number of bytes per word.
                if (!DataToProgram.Length.IsMultipleOf(BytesPerWord))
                    throw Exceptions.New<FormatException>("Length not aligned on boundary of {0}-byte memory word.", BytesPerWord);
            }
            catch (Exception ex)
            {
                // Syntax error
                m_TextBoxData.BackColor = ErrorColor;
                // To show an error icon, just after Data label.
                m_ErrorProvider.SetError(m_LabelData, ex.Message);
                // The pink background and error icon stay until the data box is entered again.
                return;
            }
           
            // 2. Confirm and do something
            if (!ConfirmProgram(myName)) return;

            // Write and connection errors go to a message box; the data box keeps its normal color
            // because the input itself was valid.
            try
            {
                // 2.1 Execute something

                // Case 1 : CMOD is NOT connected
                if (!AppData.IsCmodConnected)
                    throw Exceptions.CMODNotConnException;

                // Case 2 : CMOD is connected
                AppData.CmodComm.NVMEMEraseAndWrite(AddrToProgram, DataToProgram);

                SetServerStatusMessage(DataToProgram.Length + " byte(s) written");
            }
            catch (Exception ex)
            {
                // 2.2 Report error with the same caption.
                ErrMsgBox.Show(FindForm(), ex, myName);
            }
        }

        private void TextBoxData_Enter(object sender, EventArgs e)
        {
            // Entering the box clears the error state set by the last failed check, so the user
            // can retry.
            m_TextBoxData.BackColor = NoErrorColor;
            m_ErrorProvider.SetError(m_LabelData, null);

            string tip = "Input programming data as hex-formatted or signed-integer,";
            tip += "\r\nwhich are separated by white-space and/or comma.";
            m_TipPopUp.Show(m_TextBoxData, tip);
        }

        private void TextBoxData_Leave(object sender, EventArgs e)
        {
            m_TipPopUp.Hide();
        }

        #endregion Event Listner

        // Color when there is no error that could occure in TextBox input
        public readonly Color NoErrorColor = Color.White;
        
        // Color that represents there is some error in TextBox
	    public readonly Color ErrorColor = Color.Pink;

        #endregion
    }
}
