/*
 * Sends a user-typed byte sequence over SPI through the connected device and shows the bytes
 * returned. On Transfer, the MOSI text is parsed into m_MOSIBuffer and the box is rewritten from
 * the parsed bytes. The bytes then go to SPITransfer, which fills m_MISOBuffer; on success the
 * reply is displayed, the text is added to the combo list and the pair is logged in the history
 * box. Connection events enable or disable both input panels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;

namespace TelneVo.Extensions.CMODAdvUI
{
    partial class SPITransferBox : ExtUserControlBase
    {
        public readonly Color NoErrorColor = Color.White;
        public readonly Color ErrorColor = Color.Pink;

        private byte[] m_MOSIBuffer;
        private byte[] m_MISOBuffer;

        public SPITransferBox()
        {
            InitializeComponent();

            m_ComboBoxMOSI.BackColor = NoErrorColor;
            // CS starts asserted and the user can't change it here; its text is what each history
            // entry records.
            m_ToggleButtonCS.Checked = true;
            m_ToggleButtonCS.Enabled = false;

            // Both buffers are still null at this point.
            UpdateMOSIBufferText();
            UpdateMISOBufferText();
            UpdateToggleButtonCSText();
        }

        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();

            m_TableLayoutPanelData.Enabled = true;
            m_TableLayoutPanelControl.Enabled = true;
        }

        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();

            m_TableLayoutPanelData.Enabled = false;
            m_TableLayoutPanelControl.Enabled = false;
        }

        private void UpdateMOSIBufferText()
        {
            m_ComboBoxMOSI.Text = SyntaxTool.ByteArrayToString(m_MOSIBuffer);
        }
        
        private void UpdateMISOBufferText()
        {
            m_LabelMISO.Text = SyntaxTool.ByteArrayToString(m_MISOBuffer);
        }

        private void UpdateToggleButtonCSText()
        {
            if (m_ToggleButtonCS.Checked)
                m_ToggleButtonCS.Text = "1 (Assert)";
            else
                m_ToggleButtonCS.Text = "0 (Deassert)";                
        }

        private void ToggleButtonCS_CheckedChanged(object sender, EventArgs e)
        {
            UpdateToggleButtonCSText();
        }

        private void ComboBoxMOSI_KeyDown(object sender, KeyEventArgs e)
        {
            // SuppressKeyPress keeps Return and Tab from reaching the combo box; focus moves to
            // the parent instead.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                (sender as Control).MoveFocusToParent();
            }
        }

        private void ButtonTransfer_Click(object sender, EventArgs e)
        {
            // Cleared before parsing so an old status message doesn't stay up if the input is
            // rejected.
            ClearServerStatusMessage();

            try
            {
                m_MOSIBuffer = SyntaxTool.SignedStringToByteArray(m_ComboBoxMOSI.Text);
                UpdateMOSIBufferText();
            }
            catch (Exception ex)
            {
                // The error tint and marker stay until ComboBoxMOSI_Enter clears them.
                m_ComboBoxMOSI.BackColor = ErrorColor;
                m_ErrorProvider.SetError(m_LabelMOSI, ex.Message);
                return;
            }

            // The wait cursor is set only after parsing succeeds; the finally block always
            // restores it.
            SetServerWaitCursor(true);
            try
            {
                if (AppData.IsCmodConnected == false)
                    throw Exceptions.CMODNotConnException;

                // m_MISOBuffer is passed as out and is only displayed and logged after the call
                // returns without throwing.
                AppData.CmodComm.SPITransfer(m_MOSIBuffer, out m_MISOBuffer);

                UpdateMISOBufferText();
                // Each successful transfer appends the text, so the same input repeated appears
                // again in the list.
                m_ComboBoxMOSI.Items.Add(m_ComboBoxMOSI.Text);
                m_TransferHistoryBox.AddHistory(m_MOSIBuffer, m_MISOBuffer, m_ToggleButtonCS.Text);

                SetServerStatusMessage("SPI transferred");
            }
            catch (Exception ex)
            {
                // Failures, including no connection, skip the display and history updates.
                ErrMsgBox.Show(FindForm(), ex, "SPI Transfer");
            }
            finally
            {
                SetServerWaitCursor(false);
            }
        }

        private void ComboBoxMOSI_Enter(object sender, EventArgs e)
        {
            m_ComboBoxMOSI.BackColor = NoErrorColor;
            m_ErrorProvider.SetError(m_LabelMOSI, null);
        }
    }
}
