namespace TelneVo.Extensions.ModelGauge
{
    partial class ChartPage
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
            this.m_ChartMain0 = new TimeBitDataChart();
            this.m_ChartMain1 = new TimeBitDataChart();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ChartMain0, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ChartMain1, 0, 1);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 2;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(952, 385);
            this.m_TableLayoutPanelRoot.TabIndex = 1;
            // 
            // chartMain0
            // 
            this.m_ChartMain0.AutoSize = true;
            this.m_ChartMain0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ChartMain0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ChartMain0.ForeColor = System.Drawing.Color.Black;
            this.m_ChartMain0.Location = new System.Drawing.Point(3, 3);
            this.m_ChartMain0.Name = "m_ChartMain0";
            this.m_ChartMain0.Size = new System.Drawing.Size(946, 186);
            this.m_ChartMain0.TabIndex = 0;
            this.m_ChartMain0.TabStop = false;
            // 
            // chartMain1
            // 
            this.m_ChartMain1.AutoSize = true;
            this.m_ChartMain1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_ChartMain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ChartMain1.ForeColor = System.Drawing.Color.Black;
            this.m_ChartMain1.Location = new System.Drawing.Point(3, 195);
            this.m_ChartMain1.Name = "m_ChartMain1";
            this.m_ChartMain1.Size = new System.Drawing.Size(946, 187);
            this.m_ChartMain1.TabIndex = 0;
            this.m_ChartMain1.TabStop = false;
            // 
            // ChartPage
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "ChartPage";
            this.Size = new System.Drawing.Size(952, 385);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TimeBitDataChart m_ChartMain0;
        private TimeBitDataChart m_ChartMain1;



    }
}
