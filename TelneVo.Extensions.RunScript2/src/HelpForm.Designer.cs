namespace TelneVo.Extensions.RunScript2
{
  partial class HelpForm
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

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.m_TextBox = new System.Windows.Forms.TextBox();
      this.m_ButtonClose = new System.Windows.Forms.Button();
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
      this.m_TextBox.Size = new System.Drawing.Size(704, 417);
      this.m_TextBox.TabIndex = 1;
      this.m_TextBox.TabStop = false;
      this.m_TextBox.WordWrap = false;
      // 
      // m_ButtonClose
      // 
      this.m_ButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_ButtonClose.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.m_ButtonClose.Location = new System.Drawing.Point(0, 417);
      this.m_ButtonClose.Name = "m_ButtonClose";
      this.m_ButtonClose.Size = new System.Drawing.Size(704, 28);
      this.m_ButtonClose.TabIndex = 0;
      this.m_ButtonClose.Text = "Close";
      this.m_ButtonClose.UseVisualStyleBackColor = true;
      // 
      // HelpForm
      // 
      this.AcceptButton = this.m_ButtonClose;
      this.CancelButton = this.m_ButtonClose;
      this.ClientSize = new System.Drawing.Size(704, 445);
      this.Controls.Add(this.m_TextBox);
      this.Controls.Add(this.m_ButtonClose);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "HelpForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Help";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TextBox m_TextBox;
    private System.Windows.Forms.Button m_ButtonClose;
  }
}
