namespace TelneVo.Extensions.CMODPinMon
{
  partial class PinUIBox
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.m_LEDButton = new TelneVo.Library.GUI.LEDButton();
      this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.SuspendLayout();
      // 
      // m_LEDButton
      // 
      this.m_LEDButton.AutoSize = true;
      this.m_LEDButton.BackColor = System.Drawing.Color.White;
      this.m_LEDButton.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_LEDButton.Location = new System.Drawing.Point(0, 0);
      this.m_LEDButton.Margin = new System.Windows.Forms.Padding(0);
      this.m_LEDButton.Name = "m_LEDButton";
      this.m_LEDButton.Size = new System.Drawing.Size(16, 16);
      this.m_LEDButton.TabIndex = 0;
      this.m_LEDButton.TabStop = false;
      this.m_LEDButton.Click += new System.EventHandler(this.Button_Click);
      // 
      // PinUIBox
      // 
      this.Controls.Add(this.m_LEDButton);
      this.Name = "PinUIBox";
      this.Size = new System.Drawing.Size(16, 16);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private TelneVo.Library.GUI.LEDButton m_LEDButton;
    private System.Windows.Forms.ToolTip m_ToolTip;
  }
}
