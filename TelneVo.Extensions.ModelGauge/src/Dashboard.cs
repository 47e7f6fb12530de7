/*
 * Places the gauge panel and the time panel side by side in a white three-column table. The gauge
 * panel gets a fixed 600-pixel column, an empty percent column takes up the spare width, and the
 * time panel sits in the auto-sized third column. SyncUp passes a resync on to both child panels.
 */
using System.Drawing;
using System.Windows.Forms;

using TelneVo;
using TelneVo.Library;
using TelneVo.Data;
using TelneVo.Extensions;
using TelneVo.Library.CAPIData;
using TelneVo.Library.Instrument;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ModelGauge
{
    internal class Dashboard : TelneVoUserControlBase
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private GaugeDashboard m_GaugeDashboard;
        private TimeDashboard m_TimeDashboard;

        #endregion

        #region Constructors

        public Dashboard()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Relies on InitializeComponent, called by the constructor, having created both child
        /// panels.
        /// </summary>
        public void SyncUp()
        {
            m_GaugeDashboard.SyncUp();
            m_TimeDashboard.SyncUp();
        }

        #endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_GaugeDashboard = new TelneVo.Extensions.ModelGauge.GaugeDashboard();
            this.m_TimeDashboard = new TelneVo.Extensions.ModelGauge.TimeDashboard();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 3;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 600F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle());
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GaugeDashboard, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TimeDashboard, 2, 0);
            this.m_TableLayoutPanelRoot.Dock = DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(960, 120);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_GaugeDashboard
            // 
            this.m_GaugeDashboard.AutoSize = true;
            this.m_GaugeDashboard.Dock = DockStyle.Fill;
            this.m_GaugeDashboard.Location = new Point(0, 0);
            this.m_GaugeDashboard.Margin = new Padding(0);
            this.m_GaugeDashboard.Name = "m_GaugeDashboard";
            this.m_GaugeDashboard.Size = new Size(600, 120);
            this.m_GaugeDashboard.TabIndex = 0;
            this.m_GaugeDashboard.TabStop = false;
            //
            // m_TimeDashboard
            //
            this.m_TimeDashboard.AutoSize = true;
            this.m_TimeDashboard.Dock = DockStyle.Fill;
            this.m_TimeDashboard.Location = new System.Drawing.Point(693, 3);
            this.m_TimeDashboard.Name = "m_TimeDashboard";
            this.m_TimeDashboard.Size = new System.Drawing.Size(264, 114);
            this.m_TimeDashboard.TabIndex = 1;
            // 
            // Dashboard
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "Dashboard";
            this.Size = new System.Drawing.Size(960, 120);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
