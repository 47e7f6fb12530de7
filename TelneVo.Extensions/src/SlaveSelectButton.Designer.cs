namespace TelneVo.Extensions
{
    using TelneVo.Library.GUI;
    public partial class SlaveSelectButton
    {
        System.ComponentModel.IContainer components = null;

        CheckedComboBox m_CheckedComboBox;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_CheckedComboBox = new TelneVo.Library.GUI.CheckedComboBox();
            this.SuspendLayout();
            // 
            // m_CheckedComboBox
            // 
            this.m_CheckedComboBox.CheckOnClick = false;
            this.m_CheckedComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckedComboBox.FormattingEnabled = true;
            this.m_CheckedComboBox.IntegralHeight = false;
            this.m_CheckedComboBox.Location = new System.Drawing.Point(0, 0);
            this.m_CheckedComboBox.Name = "m_CheckedComboBox";
            this.m_CheckedComboBox.ReadOnlyTextField = false;
            this.m_CheckedComboBox.Size = new System.Drawing.Size(150, 22);
            this.m_CheckedComboBox.TabIndex = 0;
            this.m_CheckedComboBox.Text = null;
            this.m_CheckedComboBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_CheckedComboBox.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_CheckedComboBox.ItemClick += new System.EventHandler(this.CheckedComboBox_ItemClick);
            this.m_CheckedComboBox.DropDown += new System.EventHandler(this.CheckedComboBox_DropDown);
            this.m_CheckedComboBox.DropDownClosed += new System.EventHandler(this.CheckedComboBox_DropDownClosed);
            // 
            // SlaveSelectButton
            // 
            this.Controls.Add(this.m_CheckedComboBox);
            this.Name = "SlaveSelectButton";
            this.Size = new System.Drawing.Size(150, 22);
            this.ResumeLayout(false);
        }
    }
}
