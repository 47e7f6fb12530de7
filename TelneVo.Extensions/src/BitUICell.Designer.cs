namespace TelneVo.Extensions
{
    partial class BitUICell
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelHead;
        private System.Windows.Forms.Label m_LabelDisplay;
        private System.Windows.Forms.Label m_LabelIndex;
        private System.Windows.Forms.Panel m_PanelBody;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel();
            this.m_TableLayoutPanelHead = new TelneVo.Library.GUI.TableLayoutPanel();
            this.m_LabelDisplay = new System.Windows.Forms.Label();
            this.m_LabelIndex = new System.Windows.Forms.Label();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelHead.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 2;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelHead, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_PanelBody, 1, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(140, 20);
            this.m_TableLayoutPanelRoot.TabIndex = 1;
            this.m_TableLayoutPanelRoot.ClientSizeChanged += new System.EventHandler(this.TableLayoutPanel_ClientSizeChanged);
            // 
            // m_TableLayoutPanelHead
            // 
            this.m_TableLayoutPanelHead.AutoSize = true;
            this.m_TableLayoutPanelHead.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TableLayoutPanelHead.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelHead.ColumnCount = 2;
            this.m_TableLayoutPanelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelHead.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelHead.Controls.Add(this.m_LabelDisplay, 1, 0);
            this.m_TableLayoutPanelHead.Controls.Add(this.m_LabelIndex, 0, 0);
            this.m_TableLayoutPanelHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelHead.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelHead.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelHead.Name = "m_TableLayoutPanelHead";
            this.m_TableLayoutPanelHead.RowCount = 1;
            this.m_TableLayoutPanelHead.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelHead.Size = new System.Drawing.Size(95, 20);
            this.m_TableLayoutPanelHead.TabIndex = 0;
            this.m_TableLayoutPanelHead.ClientSizeChanged += new System.EventHandler(this.TableLayoutPanel_ClientSizeChanged);
            // 
            // m_LabelDisplay
            // 
            this.m_LabelDisplay.AutoSize = true;
            this.m_LabelDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelDisplay.Location = new System.Drawing.Point(33, 0);
            this.m_LabelDisplay.Margin = new System.Windows.Forms.Padding(0);
            this.m_LabelDisplay.Name = "m_LabelDisplay";
            this.m_LabelDisplay.Size = new System.Drawing.Size(62, 20);
            this.m_LabelDisplay.TabIndex = 0;
            this.m_LabelDisplay.Text = "$DISPLAY";
            this.m_LabelDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_LabelDisplay.MouseLeave += new System.EventHandler(this.LabelDisplay_MouseLeave);
            this.m_LabelDisplay.MouseHover += new System.EventHandler(this.LabelDisplay_MouseHover);
            // 
            // m_LabelIndex
            // 
            this.m_LabelIndex.AutoSize = true;
            this.m_LabelIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelIndex.Location = new System.Drawing.Point(0, 0);
            this.m_LabelIndex.Margin = new System.Windows.Forms.Padding(0);
            this.m_LabelIndex.Name = "m_LabelIndex";
            this.m_LabelIndex.Size = new System.Drawing.Size(33, 20);
            this.m_LabelIndex.TabIndex = 0;
            this.m_LabelIndex.Text = "$IDX";
            this.m_LabelIndex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.AutoSize = true;
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(95, 0);
            this.m_PanelBody.Margin = new System.Windows.Forms.Padding(0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(45, 20);
            this.m_PanelBody.TabIndex = 1;
            this.m_PanelBody.TabStop = true;
            // 
            // BitUICell
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "BitControl2";
            this.Size = new System.Drawing.Size(140, 20);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelHead.ResumeLayout(false);
            this.m_TableLayoutPanelHead.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
