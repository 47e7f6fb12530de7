namespace TelneVo
{
    partial class SplashScreenForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_PictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.m_LabelVersion = new System.Windows.Forms.Label();
            this.m_LabelCopyright = new System.Windows.Forms.Label();
            this.m_LabelMessage = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.m_PictureBoxLogo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelVersion, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelCopyright, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelMessage, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(12);
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(400, 220);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // m_PictureBoxLogo
            // 
            this.m_PictureBoxLogo.Image = ((System.Drawing.Image)(global::TelneVo.Properties.Resources.MAXIM_LOGO));
            this.m_PictureBoxLogo.Location = new System.Drawing.Point(15, 15);
            this.m_PictureBoxLogo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 18);
            this.m_PictureBoxLogo.Name = "m_PictureBoxLogo";
            this.m_PictureBoxLogo.Size = new System.Drawing.Size(231, 75);
            this.m_PictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.m_PictureBoxLogo.TabIndex = 0;
            this.m_PictureBoxLogo.TabStop = false;
            // 
            // m_LabelVersion
            // 
            this.m_LabelVersion.AutoSize = true;
            this.m_LabelVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelVersion.Location = new System.Drawing.Point(15, 111);
            this.m_LabelVersion.Name = "m_LabelVersion";
            this.m_LabelVersion.Size = new System.Drawing.Size(370, 15);
            this.m_LabelVersion.TabIndex = 0;
            this.m_LabelVersion.Text = "$VERSION$";
            // 
            // m_LabelCopyright
            // 
            this.m_LabelCopyright.AutoSize = true;
            this.m_LabelCopyright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelCopyright.Location = new System.Drawing.Point(15, 132);
            this.m_LabelCopyright.Name = "m_LabelCopyright";
            this.m_LabelCopyright.Size = new System.Drawing.Size(370, 15);
            this.m_LabelCopyright.TabIndex = 0;
            this.m_LabelCopyright.Text = "$COPYRIGHT$";
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.AutoEllipsis = true;
            this.m_LabelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelMessage.Location = new System.Drawing.Point(15, 168);
            this.m_LabelMessage.Margin = new System.Windows.Forms.Padding(3, 18, 3, 3);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(370, 37);
            this.m_LabelMessage.TabIndex = 0;
            this.m_LabelMessage.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // SplashScreenForm
            // 
            this.ClientSize = new System.Drawing.Size(400, 220);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreenForm";
            this.Text = "$CAPTION";
            this.Load += new System.EventHandler(this.SplashScreenForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TelneVo.Library.GUI.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox m_PictureBoxLogo;
        private System.Windows.Forms.Label m_LabelVersion;
        private System.Windows.Forms.Label m_LabelCopyright;
        private System.Windows.Forms.Label m_LabelMessage;
    }
}
