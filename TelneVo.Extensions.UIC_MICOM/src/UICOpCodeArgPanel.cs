// The Command page's argument area: shows the control of the selected opcode entry.
using System.ComponentModel;
using System.Windows.Forms;

namespace TelneVo.Extensions.UIC_MICOM
{
    internal class UICOpCodeArgPanel : ExtUserControlBase
    {
        private System.ComponentModel.IContainer components = null;
        private TelneVo.Library.GUI.Panel m_PanelArgs;
        private UICOpCodeComboBoxItem m_SelectedUICOpCodeComboBoxItem;

        /// <summary>
        /// The entry whose control is shown; null shows nothing. Controls taken out are kept by
        /// their entries, not disposed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UICOpCodeComboBoxItem SelectedUICOpCodeComboBoxItem
        {
            get { return m_SelectedUICOpCodeComboBoxItem; }
            set
            {
                m_SelectedUICOpCodeComboBoxItem = value;

                this.SuspendLayout();
                m_PanelArgs.SuspendLayout();
                // Clear detaches the previous entry's control without disposing it, so the entry
                // can be selected again and shown with its state intact.
                m_PanelArgs.Controls.Clear();
                if (value != null)
                {
                    // Auto size with top docking keeps the control at its own height across the
                    // panel's width; a taller one scrolls, as the panel has AutoScroll.
                    value.UICProcessorIOControl.AutoSize = true;
                    value.UICProcessorIOControl.Dock = DockStyle.Top;
                    m_PanelArgs.Controls.Add(value.UICProcessorIOControl);
                }
                // Inner panel first, then this control, so each lays out once after the swap.
                m_PanelArgs.ResumeLayout(false);
                m_PanelArgs.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }

        public UICOpCodeArgPanel()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_PanelArgs = new TelneVo.Library.GUI.Panel(this.components);
            this.SuspendLayout();
            // 
            // m_PanelArgs
            // 
            this.m_PanelArgs.AutoScroll = true;
            this.m_PanelArgs.BackColor = System.Drawing.Color.White;
            this.m_PanelArgs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelArgs.Location = new System.Drawing.Point(0, 0);
            this.m_PanelArgs.Margin = new System.Windows.Forms.Padding(0);
            this.m_PanelArgs.Name = "m_PanelArgs";
            this.m_PanelArgs.Size = new System.Drawing.Size(788, 410);
            this.m_PanelArgs.TabIndex = 0;
            // 
            // UICOpCodeArgPanel
            // 
            this.Controls.Add(this.m_PanelArgs);
            this.Name = "UICOpCodeArgPanel";
            this.Size = new System.Drawing.Size(788, 410);
            this.ResumeLayout(false);
        }
    }
}
