/*
 * Stacks four NVMEM panels in one column: file, erase, program and dump, with the dump row taking
 * all remaining height. The whole control is enabled only while the base class reports a CMOD
 * connection. Two handlers pass busy state and status text from senders on to the base class's
 * cursor and status display.
 */
namespace TelneVo.Extensions.CMODAdvUI
{
    #region ========== USING NAMESPACES ==========

    //System
    using System.ComponentModel;
    //Libraries
    using Library.GUI;

    #endregion ====================

    internal class CmodNVMEM : ExtUserControlBase
    {
        #region ---------- CONSTANTS ----------

        private IContainer components;
        private TableLayoutPanel m_TableLayoutPanel;
        private CmodNVMEMErase m_CmodNVMEMErase;
        private CmodNVMEMProg m_CmodNVMEMProg;
        private CmodNVMEMDump m_CmodNVMEMDump;
        private CmodNVMEMFile cmodNVMEMFile1;
        /// <summary>
        /// Public so that other classes can read it; its value is 256.
        /// </summary>
        public const int NVMEM_ROW_WORDS = 256;

        #endregion ------------------------------

        #region ---------- CONSTRUCTORS AND DESTRUCTORS ----------

        public CmodNVMEM()
        {
            InitializeComponent();
        }

        #endregion ----------------------------------------

        #region ========== MODIFIED BASE FUNCTIONS ==========

        protected override void HandleCmodCommConnected()
        {
            base.HandleCmodCommConnected();
            // Setting Enabled on this control disables or enables all four child panels at once.
            Enabled = true;
        }
        protected override void HandleCmodCommDisconnected()
        {
            base.HandleCmodCommDisconnected();
            Enabled = false;
        }

        #endregion ============================================

        #region ========== CONTROL EVENT HANDLERS ==========

        /// <summary>
        /// Passes the busy flag straight to the base class, which sets the server wait cursor.
        /// </summary>
        private void OnServerWaitCursorEvent(object sender, bool busy)
        {
            SetServerWaitCursor(busy);
        }
        /// <summary>
        /// Passes the message text straight to the base class's status display.
        /// </summary>
        private void OnServerStatusMessageEvent(object sender, string message)
        {
            SetServerStatusMessage(message);
        }

        #endregion ====================

        #region Component Designer generated code
        /// <summary>
        /// The components container owns the table layout panel, which was constructed with it, so
        /// disposing the container also releases that panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_CmodNVMEMProg = new TelneVo.Extensions.CMODAdvUI.CmodNVMEMProg();
            this.m_CmodNVMEMErase = new TelneVo.Extensions.CMODAdvUI.CmodNVMEMErase();
            this.m_CmodNVMEMDump = new TelneVo.Extensions.CMODAdvUI.CmodNVMEMDump();
            this.cmodNVMEMFile1 = new TelneVo.Extensions.CMODAdvUI.CmodNVMEMFile();
            this.m_TableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanel
            // 
            this.m_TableLayoutPanel.AutoSize = true;
            this.m_TableLayoutPanel.ColumnCount = 1;
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.Controls.Add(this.m_CmodNVMEMProg, 0, 2);
            this.m_TableLayoutPanel.Controls.Add(this.m_CmodNVMEMErase, 0, 1);
            this.m_TableLayoutPanel.Controls.Add(this.m_CmodNVMEMDump, 0, 3);
            this.m_TableLayoutPanel.Controls.Add(this.cmodNVMEMFile1, 0, 0);
            this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
            this.m_TableLayoutPanel.RowCount = 4;
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.Size = new System.Drawing.Size(580, 600);
            this.m_TableLayoutPanel.TabIndex = 0;
            // 
            // m_CmodNVMEMProg
            // 
            this.m_CmodNVMEMProg.AutoSize = true;
            this.m_CmodNVMEMProg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_CmodNVMEMProg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CmodNVMEMProg.Location = new System.Drawing.Point(3, 96);
            this.m_CmodNVMEMProg.Name = "m_CmodNVMEMProg";
            this.m_CmodNVMEMProg.Size = new System.Drawing.Size(574, 28);
            this.m_CmodNVMEMProg.TabIndex = 4;
            // 
            // m_CmodNVMEMErase
            // 
            this.m_CmodNVMEMErase.AutoSize = true;
            this.m_CmodNVMEMErase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_CmodNVMEMErase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CmodNVMEMErase.Location = new System.Drawing.Point(3, 37);
            this.m_CmodNVMEMErase.Name = "m_CmodNVMEMErase";
            this.m_CmodNVMEMErase.Size = new System.Drawing.Size(574, 53);
            this.m_CmodNVMEMErase.TabIndex = 3;
            // 
            // m_CmodNVMEMDump
            // 
            this.m_CmodNVMEMDump.AutoSize = true;
            this.m_CmodNVMEMDump.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_CmodNVMEMDump.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CmodNVMEMDump.Location = new System.Drawing.Point(3, 130);
            this.m_CmodNVMEMDump.Name = "m_CmodNVMEMDump";
            this.m_CmodNVMEMDump.Size = new System.Drawing.Size(574, 467);
            this.m_CmodNVMEMDump.TabIndex = 5;
            // 
            // cmodNVMEMFile1
            // 
            this.cmodNVMEMFile1.AutoSize = true;
            this.cmodNVMEMFile1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cmodNVMEMFile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmodNVMEMFile1.Location = new System.Drawing.Point(3, 3);
            this.cmodNVMEMFile1.Name = "cmodNVMEMFile1";
            this.cmodNVMEMFile1.Size = new System.Drawing.Size(574, 28);
            this.cmodNVMEMFile1.TabIndex = 6;
            // 
            // CmodNVMEM
            // 
            this.Controls.Add(this.m_TableLayoutPanel);
            this.Name = "CmodNVMEM";
            this.Size = new System.Drawing.Size(580, 600);
            this.m_TableLayoutPanel.ResumeLayout(false);
            this.m_TableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
