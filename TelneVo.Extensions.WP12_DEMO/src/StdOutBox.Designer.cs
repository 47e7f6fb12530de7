namespace TelneVo.Extensions.WP12_DEMO
{
    partial class StdOutBox
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_TextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_TextBox
            // 
            this.m_TextBox.BackColor = System.Drawing.Color.White;
            this.m_TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TextBox.Location = new System.Drawing.Point(0, 0);
            this.m_TextBox.Multiline = true;
            this.m_TextBox.Name = "m_TextBox";
            this.m_TextBox.ReadOnly = true;
            this.m_TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_TextBox.Size = new System.Drawing.Size(674, 136);
            this.m_TextBox.TabIndex = 0;
            this.m_TextBox.TabStop = false;
            this.m_TextBox.WordWrap = false;
            // 
            // StdOutBox
            // 
            this.Controls.Add(this.m_TextBox);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "StdOutBox";
            this.Size = new System.Drawing.Size(674, 136);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox m_TextBox;
    }
}
