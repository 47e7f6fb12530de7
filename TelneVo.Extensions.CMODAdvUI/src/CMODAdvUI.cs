/*
 * Hosts a page control inside an ExtClient extension that reports fixed ID, version, button name
 * and window title strings. The constructor builds the control in InitializeComponent. It then
 * adds one TWPage, selects it, expands the navigation and switches to automatic navigation width,
 * all while layout is suspended. Changing the selected page clears the server status message.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using TelneVo.Setup;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.CMODAdvUI
{
    [ToolboxItem(false)]
    public class CMODAdvUI : ExtClient
    {
        private IContainer components;

        private MaximPageControl m_PageControl;

        public override string ID { get { return "CMODADVUI"; } }
        public override string Version { get { return "1.0"; } }
        public override string ButtonName { get { return "Advanced UI"; } }
        public override string WindowsTitle { get { return "CMOD Advanced UI"; } }

        public CMODAdvUI()
        {
            // Both suspended layouts are resumed with false at the end of the constructor, so no
            // layout pass is forced there.
            this.SuspendLayout();
            this.InitializeComponent();

            // Page control layout stays suspended while the page is added, so it lays out once on
            // resume.
            this.m_PageControl.SuspendLayout();

            //Add a TWPage to page control
            Boolean selectNewPage = true;
            this.m_PageControl.AddPage(new TWPage(), selectNewPage);

            this.m_PageControl.Navigation.ExpandAll();
            // Overrides the fixed navigation width of 12 set in InitializeComponent.
            this.m_PageControl.NavigationAutoWidth = true;

            this.m_PageControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        void PageControl_SelectedChanged(object sender, MaximPageControl.SelectedChangedEventArgs e)
        {
            // Clearing here keeps a status message from one page from showing on another.
            this.ClearServerStatusMessage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the page control to fill this client, whose designed width is held at 860 with a
        /// minimum height of 600.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_PageControl = new TelneVo.Library.GUI.MaximPageControl();
            this.SuspendLayout();
            //
            // m_PageControl
            //
            this.m_PageControl.AutoSize = true;
            this.m_PageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PageControl.Location = new System.Drawing.Point(0, 0);
            this.m_PageControl.Name = "m_PageControl";
            this.m_PageControl.NavigationAutoWidth = false;
            this.m_PageControl.NavigationWidth = 12;
            this.m_PageControl.OutlineColor = System.Drawing.Color.Empty;
            this.m_PageControl.Size = new System.Drawing.Size(860, 600);
            this.m_PageControl.TabIndex = 0;
            this.m_PageControl.SelectedChanged +=
                new EventHandler<TelneVo.Library.GUI.MaximPageControl.SelectedChangedEventArgs>(this.PageControl_SelectedChanged);
            //
            // CMODAdvUI
            //
            this.Controls.Add(this.m_PageControl);
            this.DesignedMaxSize = new Size(860, 0);
            this.DesignedMinSize = new Size(860, 600);
            this.Name = "CMODAdvUI";
            this.Size = new System.Drawing.Size(860, 600);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
