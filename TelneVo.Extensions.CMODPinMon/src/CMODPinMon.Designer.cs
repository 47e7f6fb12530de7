namespace TelneVo.Extensions.CMODPinMon
{
  partial class CMODPinMon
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
      this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_TableLayoutPanelTop = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_TableLayoutPanelBottom = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
      this.m_EveryTimeBox = new TelneVo.Library.GUI.EveryTimeBox();
      this.m_ButtonRefresh = new MaximStyle.MaximButton();
      this.m_TableLayoutPanelRoot.SuspendLayout();
      this.m_TableLayoutPanelBottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_TableLayoutPanelRoot
      // 
      this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
      this.m_TableLayoutPanelRoot.ColumnCount = 3;
      this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelTop, 1, 1);
      this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelBottom, 1, 3);
      this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
      this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
      this.m_TableLayoutPanelRoot.RowCount = 5;
      this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
      this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(320, 120);
      this.m_TableLayoutPanelRoot.TabIndex = 0;
      // 
      // m_TableLayoutPanelTop
      // 
      this.m_TableLayoutPanelTop.AutoSize = true;
      this.m_TableLayoutPanelTop.BackColor = System.Drawing.Color.White;
      this.m_TableLayoutPanelTop.ColumnCount = 1;
      this.m_TableLayoutPanelTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_TableLayoutPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_TableLayoutPanelTop.Location = new System.Drawing.Point(51, 32);
      this.m_TableLayoutPanelTop.Name = "m_TableLayoutPanelTop";
      this.m_TableLayoutPanelTop.RowCount = 1;
      this.m_TableLayoutPanelTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_TableLayoutPanelTop.Size = new System.Drawing.Size(217, 1);
      this.m_TableLayoutPanelTop.TabIndex = 5;
      // 
      // m_TableLayoutPanelBottom
      // 
      this.m_TableLayoutPanelBottom.AutoSize = true;
      this.m_TableLayoutPanelBottom.BackColor = System.Drawing.Color.White;
      this.m_TableLayoutPanelBottom.ColumnCount = 3;
      this.m_TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
      this.m_TableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_TableLayoutPanelBottom.Controls.Add(this.m_EveryTimeBox, 2, 0);
      this.m_TableLayoutPanelBottom.Controls.Add(this.m_ButtonRefresh, 1, 0);
      this.m_TableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_TableLayoutPanelBottom.Location = new System.Drawing.Point(48, 64);
      this.m_TableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
      this.m_TableLayoutPanelBottom.Name = "m_TableLayoutPanelBottom";
      this.m_TableLayoutPanelBottom.RowCount = 1;
      this.m_TableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_TableLayoutPanelBottom.Size = new System.Drawing.Size(223, 27);
      this.m_TableLayoutPanelBottom.TabIndex = 6;
      // 
      // m_EveryTimeBox
      // 
      this.m_EveryTimeBox.AutoSize = true;
      this.m_EveryTimeBox.CheckBoxVisible = true;
      this.m_EveryTimeBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_EveryTimeBox.Location = new System.Drawing.Point(80, 0);
      this.m_EveryTimeBox.Margin = new System.Windows.Forms.Padding(0);
      this.m_EveryTimeBox.MaxTime = 10000;
      this.m_EveryTimeBox.MinTime = 500;
      this.m_EveryTimeBox.Name = "m_EveryTimeBox";
      this.m_EveryTimeBox.Size = new System.Drawing.Size(143, 27);
      this.m_EveryTimeBox.TabIndex = 6;
      this.m_EveryTimeBox.TimeIncrement = 100;
      this.m_EveryTimeBox.TimeValue = 500;
      // 
      // m_ButtonRefresh
      // 
      this.m_ButtonRefresh.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_ButtonRefresh.Location = new System.Drawing.Point(0, 0);
      this.m_ButtonRefresh.Margin = new System.Windows.Forms.Padding(0);
      this.m_ButtonRefresh.Name = "m_ButtonRefresh";
      this.m_ButtonRefresh.Size = new System.Drawing.Size(80, 27);
      this.m_ButtonRefresh.TabIndex = 5;
      this.m_ButtonRefresh.Text = "$REFRESH";
      this.m_ButtonRefresh.UseVisualStyleBackColor = true;
      this.m_ButtonRefresh.Click += new System.EventHandler(this.ButtonRefresh_Click);
      // 
      // CMODPinMon
      // 
      this.Controls.Add(this.m_TableLayoutPanelRoot);
      this.DesignedMaxSize = new System.Drawing.Size(320, 120);
      this.DesignedMinSize = new System.Drawing.Size(320, 120);
      this.HideStatusStrip = true;
      this.Name = "CMODPinMon";
      this.Size = new System.Drawing.Size(320, 120);
      this.m_TableLayoutPanelRoot.ResumeLayout(false);
      this.m_TableLayoutPanelRoot.PerformLayout();
      this.m_TableLayoutPanelBottom.ResumeLayout(false);
      this.m_TableLayoutPanelBottom.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
    private MaximStyle.MaximButton m_ButtonRefresh;
    private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelTop;
    private TelneVo.Library.GUI.EveryTimeBox m_EveryTimeBox;
    private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelBottom;
  }
}
