namespace TelneVo.Extensions
{
  partial class UserBufferForm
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
      this.m_Label = new System.Windows.Forms.Label();
      this.m_ListView = new System.Windows.Forms.ListView();
      this.m_ColumnHeaderRegister = new System.Windows.Forms.ColumnHeader();
      this.m_ColumnHeaderAddress = new System.Windows.Forms.ColumnHeader();
      this.m_ColumnHeaderValue = new System.Windows.Forms.ColumnHeader();
      this.m_ColumnHeaderUserBits = new System.Windows.Forms.ColumnHeader();
      this.m_ButtonClose = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // m_Label
      // 
      this.m_Label.Dock = System.Windows.Forms.DockStyle.Top;
      this.m_Label.Location = new System.Drawing.Point(0, 0);
      this.m_Label.Name = "m_Label";
      this.m_Label.Padding = new System.Windows.Forms.Padding(3);
      this.m_Label.Size = new System.Drawing.Size(464, 24);
      this.m_Label.TabIndex = 2;
      this.m_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // m_ListView
      // 
      this.m_ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_ColumnHeaderRegister,
            this.m_ColumnHeaderAddress,
            this.m_ColumnHeaderValue,
            this.m_ColumnHeaderUserBits});
      this.m_ListView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_ListView.FullRowSelect = true;
      this.m_ListView.GridLines = true;
      this.m_ListView.HideSelection = false;
      this.m_ListView.Location = new System.Drawing.Point(0, 24);
      this.m_ListView.Name = "m_ListView";
      this.m_ListView.Size = new System.Drawing.Size(464, 269);
      this.m_ListView.TabIndex = 1;
      this.m_ListView.UseCompatibleStateImageBehavior = false;
      this.m_ListView.View = System.Windows.Forms.View.Details;
      // 
      // m_ColumnHeaderRegister
      // 
      this.m_ColumnHeaderRegister.Text = "Register";
      this.m_ColumnHeaderRegister.Width = 180;
      // 
      // m_ColumnHeaderAddress
      // 
      this.m_ColumnHeaderAddress.Text = "Address";
      this.m_ColumnHeaderAddress.Width = 80;
      // 
      // m_ColumnHeaderValue
      // 
      this.m_ColumnHeaderValue.Text = "Value";
      this.m_ColumnHeaderValue.Width = 90;
      // 
      // m_ColumnHeaderUserBits
      // 
      this.m_ColumnHeaderUserBits.Text = "User Bits";
      this.m_ColumnHeaderUserBits.Width = 90;
      // 
      // m_ButtonClose
      // 
      this.m_ButtonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_ButtonClose.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.m_ButtonClose.Location = new System.Drawing.Point(0, 293);
      this.m_ButtonClose.Name = "m_ButtonClose";
      this.m_ButtonClose.Size = new System.Drawing.Size(464, 28);
      this.m_ButtonClose.TabIndex = 0;
      this.m_ButtonClose.Text = "Close";
      this.m_ButtonClose.UseVisualStyleBackColor = true;
      // 
      // UserBufferForm
      // 
      this.AcceptButton = this.m_ButtonClose;
      this.CancelButton = this.m_ButtonClose;
      this.ClientSize = new System.Drawing.Size(464, 321);
      this.Controls.Add(this.m_ListView);
      this.Controls.Add(this.m_Label);
      this.Controls.Add(this.m_ButtonClose);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "UserBufferForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "User Buffer";
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label m_Label;
    private System.Windows.Forms.ListView m_ListView;
    private System.Windows.Forms.ColumnHeader m_ColumnHeaderRegister;
    private System.Windows.Forms.ColumnHeader m_ColumnHeaderAddress;
    private System.Windows.Forms.ColumnHeader m_ColumnHeaderValue;
    private System.Windows.Forms.ColumnHeader m_ColumnHeaderUserBits;
    private System.Windows.Forms.Button m_ButtonClose;
  }
}
