using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.ModelGauge
{
    partial class RegisterGridViewContainedPage
    {
        #region PROPERTY

        private System.ComponentModel.IContainer m_Components = null;

        Tap m_UpdateTap;

        private System.Windows.Forms.SplitContainer m_SplitContainer;

        RegisterGridView m_RegisterGridView;

        protected System.Windows.Forms.Panel m_PanelAddOns;

        #endregion

        #region PROTECTED OVERRIDE

        protected override void Dispose(bool disposing)
        {
            if (disposing && (m_Components != null))
            {
                m_Components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region DESIGNER GENERATED CODE

        private void InitializeComponent()
        {
            m_SplitContainer = new System.Windows.Forms.SplitContainer();
            m_PanelAddOns = new System.Windows.Forms.Panel();
            m_RegisterGridView = new TelneVo.Extensions.RegisterGridView();
            ((System.ComponentModel.ISupportInitialize)(m_SplitContainer)).BeginInit();
            m_SplitContainer.Panel1.SuspendLayout();
            m_SplitContainer.Panel2.SuspendLayout();
            m_SplitContainer.SuspendLayout();
            SuspendLayout();
            // 
            // m_SplitContainer
            // 
            m_SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            m_SplitContainer.IsSplitterFixed = true;
            m_SplitContainer.Location = new System.Drawing.Point(0, 0);
            m_SplitContainer.Margin = new System.Windows.Forms.Padding(0);
            m_SplitContainer.Name = "m_SplitContainer";
            m_SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_SplitContainer.Panel1
            // 
            m_SplitContainer.Panel1.Controls.Add(m_PanelAddOns);
            m_SplitContainer.Panel1MinSize = 0;
            // 
            // m_SplitContainer.Panel2
            // 
            m_SplitContainer.Panel2.Controls.Add(m_RegisterGridView);
            m_SplitContainer.Panel2MinSize = 0;
            m_SplitContainer.Size = new System.Drawing.Size(952, 385);
            m_SplitContainer.SplitterDistance = 25;
            m_SplitContainer.SplitterWidth = 1;
            m_SplitContainer.TabIndex = 0;
            m_SplitContainer.TabStop = false;
            // 
            // m_PanelAddOns
            // 
            m_PanelAddOns.AutoSize = true;
            m_PanelAddOns.Dock = System.Windows.Forms.DockStyle.Fill;
            m_PanelAddOns.Location = new System.Drawing.Point(0, 0);
            m_PanelAddOns.Margin = new System.Windows.Forms.Padding(0);
            m_PanelAddOns.Name = "m_PanelAddOns";
            m_PanelAddOns.Size = new System.Drawing.Size(952, 25);
            m_PanelAddOns.TabIndex = 0;
            // 
            // m_RegisterGridView
            // 
            m_RegisterGridView.AutoSize = true;
            m_RegisterGridView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            m_RegisterGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            m_RegisterGridView.Location = new System.Drawing.Point(0, 0);
            m_RegisterGridView.Name = "m_RegisterGridView";
            m_RegisterGridView.RowSortOrder = System.Windows.Forms.SortOrder.None;
            m_RegisterGridView.ShowingGroup = "ModelGauge";
            m_RegisterGridView.Size = new System.Drawing.Size(952, 359);
            m_RegisterGridView.SortColumnIndex = 0;
            m_RegisterGridView.TabIndex = 2;
            m_RegisterGridView.TabStop = false;
            // 
            // RegisterGridViewContainedPage
            // 
            Controls.Add(m_SplitContainer);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "RegisterGridViewContainedPage";
            Size = new System.Drawing.Size(952, 385);
            m_SplitContainer.Panel1.ResumeLayout(false);
            m_SplitContainer.Panel1.PerformLayout();
            m_SplitContainer.Panel2.ResumeLayout(false);
            m_SplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_SplitContainer)).EndInit();
            m_SplitContainer.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
