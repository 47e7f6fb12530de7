/*
 * Lets the user view and set the CMOD SPI clock speed through one SpeedByteBox. At runtime the
 * constructor loads the box with speed bytes built from six preset frequencies and, if the CMOD is
 * connected, the current device value. Connect and disconnect notifications from the base class
 * refresh the value and enable or disable the whole panel. The box's Set button writes the chosen
 * byte to CmodComm.SPISpeed and posts it as a server status message. It then reads the speed back,
 * so the box shows the value the device reports.
 */
using System.ComponentModel;
using TelneVo.Library;
using System;
using System.Collections.Generic;
using System.Linq;
using TelneVo.Resources;
using MaximStyle;
using TelneVo.Library.GUI;
using System.Drawing;

namespace TelneVo.Extensions.CMODAdvUI
{
    internal class SPICLKFreqBox : ExtUserControlBase
    {
        /// <summary>
        /// Return a list of preset CMOD SPI Frequencies.
        /// </summary>
        private static readonly IEnumerable<uint> PresetFrequencies = new [] {
            8000000u,
            4000000u,
            2000000u,
            1000000u,
            400000u,
            100000u
        };

        public SPICLKFreqBox ()
        {
            InitializeComponent();

            // DesignMode is still false inside a constructor because the control has not yet been
            // sited, so the LicenseManager check is what keeps the designer from running this
            // device-dependent setup.
            if (!DesignMode && LicenseManager.UsageMode == LicenseUsageMode.Runtime) {
                // Select is deferred, so SpeedConfigByte converts each preset, from 8000000 down
                // to 100000, only when the sequence is enumerated, not here.
                m_SpeedByteBox.PresetSpeedBytes = PresetFrequencies.Select(_freq => TelneVo.Cmod.CmodComm.SpeedConfigByte(_freq));
                // Fills in the current device speed only if the CMOD is already connected;
                // otherwise HandleCmodCommConnected does it later.
                updateSpeedByteBox();
            }
        }

        protected override void HandleCmodCommConnected ()
        {
            // The base handler runs first, and the box is refreshed before the panel is enabled,
            // so the panel is enabled already holding the device value.
            base.HandleCmodCommConnected();
            updateSpeedByteBox();
            m_TableLayoutPanelRoot.Enabled = true;

        }   // End HandleCmodCommConnected override

        protected override void HandleCmodCommDisconnected ()
        {
            base.HandleCmodCommDisconnected();
            // Disabling the root panel also disables the SpeedByteBox, since the box is the
            // panel's only child.
            m_TableLayoutPanelRoot.Enabled = false;
        }   // End HandleCmodCommDisconnected override

        /// <summary>
        /// Uses the CmodComm to query the CMOD SPI speed and then
        /// pass the result to the SpeedByteBox.
        /// 
        /// This helper method should not be used with frequency boxes
        /// from full GPIO pages because they will have their own shared
        /// SpeedByteBox control.
        /// </summary>
        private void updateSpeedByteBox ()
        {
            // Returns without touching the box when disconnected, so the box keeps whatever byte
            // it last showed.
            if (!IsCmodConnected) {
                return;
            }

            m_SpeedByteBox.SpeedByte = CmodComm.SPISpeed;

        }   // End updateSpeedByteBox method

        #region Event Handlers

        private void SpeedByteBox_QueryButtonClick (object sender, EventArgs e)
        {
            updateSpeedByteBox();
        }

        private void SpeedByteBox_SetButtonClick (object sender, EventArgs e)
        {
            // The wait cursor is reset in the finally block, so it is cleared whether the write
            // succeeds or throws.
            SetServerWaitCursor(true);

            try {
                ClearServerStatusMessage();

                // Throwing here routes the disconnected case to the same error box as a failed
                // write.
                if (!IsCmodConnected) {
                    throw TelneVo.Library.Exceptions.CMODNotConnException;
                }

                var speedByte = m_SpeedByteBox.SpeedByte;

                CmodComm.SPISpeed = speedByte;
                // The status text shows the byte in 0x-prefixed hex, not the frequency it stands
                // for.
                SetServerStatusMessage("CLK freq written {0}", speedByte.HexStringPrefixed0x());

                // Reading back after the write makes the box show what the SPISpeed getter now
                // returns, not only the value requested.
                updateSpeedByteBox();

            } catch (Exception ex) {
                // Errors, including the not-connected exception, appear in a dialog owned by the
                // form that contains this control.
                ErrMsgBox.Show(this.FindForm(), ex, "Set CLK Frequency", TelneVoFontType.DISPLAY_SMALL);
            } finally {
                SetServerWaitCursor(false);
            }
        }

        #endregion // Event Handlers

        #region Dispose Override
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Window Control Init
        /// <summary> 
        /// Creates and lays out the child controls of the box.
        /// </summary>
        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_SpeedByteBox = new SpeedByteBox();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_SpeedByteBox, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(600, 120);
            this.m_TableLayoutPanelRoot.TabIndex = 2;
            // 
            // m_SpeedByteBox
            // 
            this.m_SpeedByteBox.AutoSize = true;
            this.m_SpeedByteBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SpeedByteBox.Location = new System.Drawing.Point(3, 3);
            this.m_SpeedByteBox.Name = "m_SpeedByteBox";
            this.m_SpeedByteBox.Size = new System.Drawing.Size(594, 90);
            this.m_SpeedByteBox.TabIndex = 2;
            this.m_SpeedByteBox.SetButtonClick += new System.EventHandler(this.SpeedByteBox_SetButtonClick);
            // 
            // SPICLKFreqBox
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "SPICLKFreqBox";
            this.Size = new System.Drawing.Size(600, 120);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion // Window Control Init 

        private IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private SpeedByteBox m_SpeedByteBox;
    }
}
