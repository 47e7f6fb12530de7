/*
 * Lets the user pick a ModelGauge INI file and either load it, listing each register it writes in
 * the inherited register grid, or verify it against the connected command module. Both buttons go
 * through one handler, which picks its mode from the clicked button and from whether the module is
 * connected. A Verify click while disconnected therefore takes the same file-check path as Load.
 * Register rows arrive through the INI file's IniRegisterWritten event. A failure while connected
 * can be retried or ends in a device reset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;

namespace TelneVo.Extensions.ModelGauge
{
    internal class CustomModelPage : RegisterGridViewContainedPage
    {
        public CustomModelPage()
        {
            this.InitializeComponent();
            this.RegisterGridViewGroup = "Custom Model";
        }

        /// <summary>
        /// Returns null when the dialog is cancelled and also when parsing the chosen file throws,
        /// after showing the error under the given caption, so callers only need a null check.
        /// </summary>
        private IniFile openIniFile(string caption)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "Select INI File";
                ofd.Filter = "ModelGauge Initialization File|*.ini;*.ini.txt";
                ofd.RestoreDirectory = true;
                ofd.Multiselect = false;

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        return new IniFile(ofd.FileName);
                    }
                    catch (Exception ex)
                    {
                        ErrMsgBox.Show(this.FindForm(), ex, caption);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Wraps the single AddSource in a Begin/End pair so each written register is applied to
        /// the grid as one data-source edit.
        /// </summary>
        private void handleIniRegisterWritten(Data.ProgramData.Register register)
        {
            this.RegisterGridView.BeginDataSourceEdit();
            this.RegisterGridView.AddSource(register);
            this.RegisterGridView.EndDataSourceEdit();
        }

        private void onIniRegisterWritten(object sender, Data.RegisterEventArgs e)
        {
            // Passes the register to the grid's BestInvokeSync helper instead of editing the grid
            // directly from the event.
            this.RegisterGridView.BestInvokeSync(this.handleIniRegisterWritten, e.Register);
        }

        private void handleLoadOrVerifyClick(Button button)
        {
            // ButtonLoad_Click and ButtonVerify_Click both land here, so the mode is chosen by
            // comparing the sender with the Verify button.
            bool verification = (button == this.m_ButtonVerify);
            string caption = (verification ? "Verify" : "Load") + " Model";

            if (!AppData.IsCmodConnected)
            {
                string msg = "Command module is not connected.\r\nHowever, you can continue to verify the ini file.\r\nAre you sure you want to continue?";
                if (!YesNoMsgBox.Show(this.FindForm(), msg, caption, null))
                    return;
            }

            IniFile iniFile = this.openIniFile(caption);
            if (iniFile == null)
                return;

            // Each pass repeats the whole attempt, including clearing the grid. It stops on
            // success, when the user declines a retry, or on any error while disconnected.
            for (;;)
            {
                try
                {
                    // Only a connected Verify writes and checks the file without touching the path
                    // box or the grid.
                    if (AppData.IsCmodConnected && verification)
                    {
                        iniFile.WriteAndVerify(this.FindForm(), true);
                        InfoMsgBox.Show(this.FindForm(), "Model verification is done successfully.", caption);
                    }
                    else
                    {
                        this.m_TextBoxIniPath.Text = iniFile.FilePath;
                        iniFile.IniRegisterWritten += this.onIniRegisterWritten;

                        // Clear the register grid
                        this.RegisterGridView.BeginDataSourceEdit();
                        this.RegisterGridView.Clear();
                        this.RegisterGridView.EndDataSourceEdit();

                        // Offline the file is only checked; online, Load writes it to the module
                        // and the grid fills through the event.
                        if (!AppData.IsCmodConnected)
                        {
                            iniFile.VerifyFile();
                            InfoMsgBox.Show(this.FindForm(), "INI file verification is done successfully.", caption);
                        }
                        else
                        {
                            iniFile.WriteAndVerify(this.FindForm(), false);
                        }
                    }
                    return;
                }
                catch (Exception ex)
                {
                    // Without a module there is nothing to retry or reset, so the error is shown
                    // once and the attempt ends.
                    if (!AppData.IsCmodConnected)
                    {
                        ErrMsgBox.Show(this.FindForm(), ex, caption);
                        return;
                    }

                    if (!YesNoMsgBox.Show(this.FindForm(), ex.Message + "\r\n\r\nDo you want to retry?", caption, null))
                    {
                        // Declining a retry after a connected failure resets the device before
                        // leaving.
                        HAL.ResetDevice();
                        return;
                    }
                }
            }
        }

        private void ButtonLoad_Click(object sender, EventArgs e)
        {
            this.handleLoadOrVerifyClick((Button)sender);
        }

        private void ButtonVerify_Click(object sender, EventArgs e)
        {
            this.handleLoadOrVerifyClick((Button)sender);
        }

        private System.ComponentModel.IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelTop;
        private MaximStyle.MaximButton m_ButtonLoad;
        private MaximStyle.MaximButton m_ButtonVerify;
        private PathTextBox m_TextBoxIniPath;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Load and Verify sit in two fixed 51-pixel columns, and the read-only path box fills the
        /// rest of the single row.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelTop = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonLoad = new MaximStyle.MaximButton();
            this.m_ButtonVerify = new MaximStyle.MaximButton();
            this.m_TextBoxIniPath = new PathTextBox();
            this.m_PanelAddOns.SuspendLayout();
            this.m_TableLayoutPanelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelAddOns
            // 
            this.m_PanelAddOns.Controls.Add(this.m_TableLayoutPanelTop);
            this.m_PanelAddOns.Size = new System.Drawing.Size(952, 31);
            // 
            // m_TableLayoutPanelTop
            // 
            this.m_TableLayoutPanelTop.AutoSize = true;
            this.m_TableLayoutPanelTop.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelTop.ColumnCount = 3;
            this.m_TableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 51F));
            this.m_TableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 51F));
            this.m_TableLayoutPanelTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.m_TableLayoutPanelTop.Controls.Add(this.m_ButtonLoad, 0, 0);
            this.m_TableLayoutPanelTop.Controls.Add(this.m_ButtonVerify, 1, 0);
            this.m_TableLayoutPanelTop.Controls.Add(this.m_TextBoxIniPath, 2, 0);
            this.m_TableLayoutPanelTop.Dock = DockStyle.Fill;
            this.m_TableLayoutPanelTop.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelTop.Margin = new Padding(0);
            this.m_TableLayoutPanelTop.Name = "m_TableLayoutPanelTop";
            this.m_TableLayoutPanelTop.RowCount = 1;
            this.m_TableLayoutPanelTop.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.m_TableLayoutPanelTop.Size = new System.Drawing.Size(952, 31);
            this.m_TableLayoutPanelTop.TabIndex = 3;
            // 
            // m_ButtonLoad
            // 
            this.m_ButtonLoad.AutoSize = true;
            this.m_ButtonLoad.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_ButtonLoad.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonLoad.Name = "m_ButtonLoad";
            this.m_ButtonLoad.Size = new System.Drawing.Size(45, 25);
            this.m_ButtonLoad.TabIndex = 0;
            this.m_ButtonLoad.Text = "Load";
            this.m_ButtonLoad.UseVisualStyleBackColor = true;
            this.m_ButtonLoad.Click += new EventHandler(this.ButtonLoad_Click);
            // 
            // m_ButtonVerify
            // 
            this.m_ButtonVerify.AutoSize = true;
            this.m_ButtonVerify.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_ButtonVerify.Location = new System.Drawing.Point(54, 3);
            this.m_ButtonVerify.Name = "m_ButtonVerify";
            this.m_ButtonVerify.Size = new System.Drawing.Size(45, 25);
            this.m_ButtonVerify.TabIndex = 1;
            this.m_ButtonVerify.Text = "Verify";
            this.m_ButtonVerify.UseVisualStyleBackColor = true;
            this.m_ButtonVerify.Click += new EventHandler(this.ButtonVerify_Click);
            // 
            // m_TextBoxIniPath
            // 
            this.m_TextBoxIniPath.Dock = DockStyle.Fill;
            this.m_TextBoxIniPath.Location = new System.Drawing.Point(105, 5);
            this.m_TextBoxIniPath.Margin = new Padding(3, 5, 3, 3);
            this.m_TextBoxIniPath.Name = "m_TextBoxIniPath";
            this.m_TextBoxIniPath.ReadOnly = true;
            this.m_TextBoxIniPath.Size = new System.Drawing.Size(844, 21);
            this.m_TextBoxIniPath.TabIndex = 2;
            // 
            // CustomModelPage
            // 
            this.AddOnsPanelHeight = 31;
            this.Name = "CustomModelPage";
            this.m_PanelAddOns.ResumeLayout(false);
            this.m_PanelAddOns.PerformLayout();
            this.m_TableLayoutPanelTop.ResumeLayout(false);
            this.m_TableLayoutPanelTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
