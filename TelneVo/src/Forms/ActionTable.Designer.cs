namespace TelneVo.Forms
{
    partial class ActionTable
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionTable));
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.button_saveAll = new MaximStyle.MaximButton();
            this.button_convert = new MaximStyle.MaximButton();
            this.button_open = new MaximStyle.MaximButton();
            this.button_save = new MaximStyle.MaximButton();
            this.splitContainer_left_h_code_msg = new System.Windows.Forms.SplitContainer();
            this.groupBox_editor = new System.Windows.Forms.GroupBox();
            this.groupBox_Message = new System.Windows.Forms.GroupBox();
            this.richTextBox_Message = new System.Windows.Forms.RichTextBox();
            this.splitContainer_right_h_btn_result = new System.Windows.Forms.SplitContainer();
            this.button_save_act_bin = new MaximStyle.MaximButton();
            this.button_reverse = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button_save_act_hex = new MaximStyle.MaximButton();
            this.groupBox_HexData = new System.Windows.Forms.GroupBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.richTextBox_Out = new System.Windows.Forms.RichTextBox();
            this.dgv_Data = new System.Windows.Forms.DataGridView();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Information = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_goto_inst = new MaximStyle.MaximButton();
            this.comboBox_actions = new System.Windows.Forms.ComboBox();
            this.button_Sim = new MaximStyle.MaximButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_left_h_code_msg)).BeginInit();
            this.splitContainer_left_h_code_msg.Panel1.SuspendLayout();
            this.splitContainer_left_h_code_msg.Panel2.SuspendLayout();
            this.splitContainer_left_h_code_msg.SuspendLayout();
            this.groupBox_Message.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_right_h_btn_result)).BeginInit();
            this.splitContainer_right_h_btn_result.Panel1.SuspendLayout();
            this.splitContainer_right_h_btn_result.Panel2.SuspendLayout();
            this.splitContainer_right_h_btn_result.SuspendLayout();
            this.groupBox_HexData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer1);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1058, 658);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Customization Script";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer_right_h_btn_result);
            this.splitContainer1.Size = new System.Drawing.Size(1052, 652);
            this.splitContainer1.SplitterDistance = 499;
            this.splitContainer1.TabIndex = 7;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.button_saveAll);
            this.splitContainer3.Panel1.Controls.Add(this.button_convert);
            this.splitContainer3.Panel1.Controls.Add(this.button_open);
            this.splitContainer3.Panel1.Controls.Add(this.button_save);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer_left_h_code_msg);
            this.splitContainer3.Size = new System.Drawing.Size(499, 652);
            this.splitContainer3.SplitterDistance = 28;
            this.splitContainer3.TabIndex = 1;
            // 
            // button_saveAll
            // 
            this.button_saveAll.BackColor = System.Drawing.Color.LightGray;
            this.button_saveAll.Enabled = false;
            this.button_saveAll.Font = new System.Drawing.Font("Arial", 9F);
            this.button_saveAll.Location = new System.Drawing.Point(283, 3);
            this.button_saveAll.Name = "button_saveAll";
            this.button_saveAll.Size = new System.Drawing.Size(92, 25);
            this.button_saveAll.TabIndex = 4;
            this.button_saveAll.Text = "Save CUS";
            this.button_saveAll.UseVisualStyleBackColor = false;
            this.button_saveAll.Click += new System.EventHandler(this.button_saveAll_Click);
            // 
            // button_convert
            // 
            this.button_convert.BackColor = System.Drawing.Color.LightGray;
            this.button_convert.Font = new System.Drawing.Font("Arial", 9F);
            this.button_convert.Location = new System.Drawing.Point(143, 3);
            this.button_convert.Name = "button_convert";
            this.button_convert.Size = new System.Drawing.Size(92, 25);
            this.button_convert.TabIndex = 3;
            this.button_convert.Text = "Convert";
            this.button_convert.UseVisualStyleBackColor = false;
            this.button_convert.Click += new System.EventHandler(this.button_convert_Click);
            // 
            // button_open
            // 
            this.button_open.BackColor = System.Drawing.Color.LightGray;
            this.button_open.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_open.Location = new System.Drawing.Point(3, 3);
            this.button_open.Name = "button_open";
            this.button_open.Size = new System.Drawing.Size(92, 25);
            this.button_open.TabIndex = 1;
            this.button_open.Text = "Open CUS";
            this.button_open.UseVisualStyleBackColor = false;
            this.button_open.Click += new System.EventHandler(this.button_open_Click);
            // 
            // button_save
            // 
            this.button_save.BackColor = System.Drawing.Color.LightGray;
            this.button_save.Font = new System.Drawing.Font("Arial", 9F);
            this.button_save.Location = new System.Drawing.Point(101, 3);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(92, 25);
            this.button_save.TabIndex = 2;
            this.button_save.Text = "Save CUS";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Visible = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // splitContainer_left_h_code_msg
            // 
            this.splitContainer_left_h_code_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_left_h_code_msg.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_left_h_code_msg.Name = "splitContainer_left_h_code_msg";
            this.splitContainer_left_h_code_msg.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_left_h_code_msg.Panel1
            // 
            this.splitContainer_left_h_code_msg.Panel1.Controls.Add(this.groupBox_editor);
            // 
            // splitContainer_left_h_code_msg.Panel2
            // 
            this.splitContainer_left_h_code_msg.Panel2.Controls.Add(this.groupBox_Message);
            this.splitContainer_left_h_code_msg.Size = new System.Drawing.Size(499, 620);
            this.splitContainer_left_h_code_msg.SplitterDistance = 432;
            this.splitContainer_left_h_code_msg.TabIndex = 0;
            // 
            // groupBox_editor
            // 
            this.groupBox_editor.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_editor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_editor.Location = new System.Drawing.Point(0, 0);
            this.groupBox_editor.Name = "groupBox_editor";
            this.groupBox_editor.Size = new System.Drawing.Size(499, 432);
            this.groupBox_editor.TabIndex = 0;
            this.groupBox_editor.TabStop = false;
            this.groupBox_editor.Text = "Customization Script";
            // 
            // groupBox_Message
            // 
            this.groupBox_Message.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Message.Controls.Add(this.richTextBox_Message);
            this.groupBox_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Message.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox_Message.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Message.Name = "groupBox_Message";
            this.groupBox_Message.Size = new System.Drawing.Size(499, 184);
            this.groupBox_Message.TabIndex = 2;
            this.groupBox_Message.TabStop = false;
            this.groupBox_Message.Text = "Message";
            // 
            // richTextBox_Message
            // 
            this.richTextBox_Message.BackColor = System.Drawing.Color.LightGray;
            this.richTextBox_Message.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_Message.Location = new System.Drawing.Point(3, 17);
            this.richTextBox_Message.Name = "richTextBox_Message";
            this.richTextBox_Message.ReadOnly = true;
            this.richTextBox_Message.Size = new System.Drawing.Size(493, 164);
            this.richTextBox_Message.TabIndex = 1;
            this.richTextBox_Message.Text = "";
            // 
            // splitContainer_right_h_btn_result
            // 
            this.splitContainer_right_h_btn_result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_right_h_btn_result.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_right_h_btn_result.Name = "splitContainer_right_h_btn_result";
            this.splitContainer_right_h_btn_result.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_right_h_btn_result.Panel1
            // 
            this.splitContainer_right_h_btn_result.Panel1.Controls.Add(this.button_save_act_bin);
            this.splitContainer_right_h_btn_result.Panel1.Controls.Add(this.button_reverse);
            this.splitContainer_right_h_btn_result.Panel1.Controls.Add(this.button3);
            this.splitContainer_right_h_btn_result.Panel1.Controls.Add(this.button_save_act_hex);
            // 
            // splitContainer_right_h_btn_result.Panel2
            // 
            this.splitContainer_right_h_btn_result.Panel2.Controls.Add(this.groupBox_HexData);
            this.splitContainer_right_h_btn_result.Size = new System.Drawing.Size(549, 652);
            this.splitContainer_right_h_btn_result.SplitterDistance = 28;
            this.splitContainer_right_h_btn_result.TabIndex = 0;
            // 
            // button_save_act_bin
            // 
            this.button_save_act_bin.BackColor = System.Drawing.Color.LightGray;
            this.button_save_act_bin.Enabled = false;
            this.button_save_act_bin.Font = new System.Drawing.Font("Arial", 9F);
            this.button_save_act_bin.Location = new System.Drawing.Point(446, 3);
            this.button_save_act_bin.Name = "button_save_act_bin";
            this.button_save_act_bin.Size = new System.Drawing.Size(92, 25);
            this.button_save_act_bin.TabIndex = 7;
            this.button_save_act_bin.Text = "Save Bin";
            this.button_save_act_bin.UseVisualStyleBackColor = false;
            this.button_save_act_bin.Visible = false;
            this.button_save_act_bin.Click += new System.EventHandler(this.button_save_act_bin_Click);
            // 
            // button_reverse
            // 
            this.button_reverse.BackColor = System.Drawing.Color.LightGray;
            this.button_reverse.Location = new System.Drawing.Point(2, 3);
            this.button_reverse.Name = "button_reverse";
            this.button_reverse.Size = new System.Drawing.Size(92, 25);
            this.button_reverse.TabIndex = 5;
            this.button_reverse.Text = "< Reverse";
            this.button_reverse.UseVisualStyleBackColor = false;
            this.button_reverse.Visible = false;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.LightGray;
            this.button3.Location = new System.Drawing.Point(99, 3);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(92, 25);
            this.button3.TabIndex = 6;
            this.button3.Text = "Open";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Visible = false;
            // 
            // button_save_act_hex
            // 
            this.button_save_act_hex.BackColor = System.Drawing.Color.LightGray;
            this.button_save_act_hex.Enabled = false;
            this.button_save_act_hex.Font = new System.Drawing.Font("Arial", 9F);
            this.button_save_act_hex.Location = new System.Drawing.Point(335, 3);
            this.button_save_act_hex.Name = "button_save_act_hex";
            this.button_save_act_hex.Size = new System.Drawing.Size(92, 25);
            this.button_save_act_hex.TabIndex = 4;
            this.button_save_act_hex.Text = "Save Hex";
            this.button_save_act_hex.UseVisualStyleBackColor = false;
            this.button_save_act_hex.Visible = false;
            this.button_save_act_hex.Click += new System.EventHandler(this.button_save_act_hex_Click);
            // 
            // groupBox_HexData
            // 
            this.groupBox_HexData.BackColor = System.Drawing.Color.White;
            this.groupBox_HexData.Controls.Add(this.splitContainer4);
            this.groupBox_HexData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_HexData.Font = new System.Drawing.Font("Arial", 9F);
            this.groupBox_HexData.Location = new System.Drawing.Point(0, 0);
            this.groupBox_HexData.Name = "groupBox_HexData";
            this.groupBox_HexData.Size = new System.Drawing.Size(549, 620);
            this.groupBox_HexData.TabIndex = 1;
            this.groupBox_HexData.TabStop = false;
            this.groupBox_HexData.Text = "Hex Data";
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer4.Location = new System.Drawing.Point(3, 17);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.richTextBox_Out);
            this.splitContainer4.Panel1.Controls.Add(this.dgv_Data);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer4.Panel2.Controls.Add(this.button_goto_inst);
            this.splitContainer4.Panel2.Controls.Add(this.comboBox_actions);
            this.splitContainer4.Panel2.Controls.Add(this.button_Sim);
            this.splitContainer4.Size = new System.Drawing.Size(543, 600);
            this.splitContainer4.SplitterDistance = 553;
            this.splitContainer4.TabIndex = 0;
            // 
            // richTextBox_Out
            // 
            this.richTextBox_Out.BackColor = System.Drawing.Color.LightGray;
            this.richTextBox_Out.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox_Out.Location = new System.Drawing.Point(1091, 688);
            this.richTextBox_Out.Name = "richTextBox_Out";
            this.richTextBox_Out.ReadOnly = true;
            this.richTextBox_Out.Size = new System.Drawing.Size(339, 224);
            this.richTextBox_Out.TabIndex = 2;
            this.richTextBox_Out.Text = "";
            // 
            // dgv_Data
            // 
            this.dgv_Data.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_Data.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv_Data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Data,
            this.Address,
            this.Information});
            this.dgv_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Data.Location = new System.Drawing.Point(0, 0);
            this.dgv_Data.MultiSelect = false;
            this.dgv_Data.Name = "dgv_Data";
            this.dgv_Data.ReadOnly = true;
            this.dgv_Data.RowHeadersWidth = 25;
            this.dgv_Data.Size = new System.Drawing.Size(543, 553);
            this.dgv_Data.TabIndex = 0;
            // 
            // Data
            // 
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            this.Data.Width = 70;
            // 
            // Address
            // 
            this.Address.HeaderText = "Address";
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            this.Address.Width = 130;
            // 
            // Information
            // 
            this.Information.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Information.HeaderText = "Information";
            this.Information.Name = "Information";
            this.Information.ReadOnly = true;
            // 
            // button_goto_inst
            // 
            this.button_goto_inst.BackColor = System.Drawing.Color.LightGray;
            this.button_goto_inst.Enabled = false;
            this.button_goto_inst.Font = new System.Drawing.Font("Arial", 9F);
            this.button_goto_inst.Location = new System.Drawing.Point(302, 7);
            this.button_goto_inst.Name = "button_goto_inst";
            this.button_goto_inst.Size = new System.Drawing.Size(116, 25);
            this.button_goto_inst.TabIndex = 6;
            this.button_goto_inst.Text = "View CUS Data";
            this.button_goto_inst.UseVisualStyleBackColor = false;
            this.button_goto_inst.Click += new System.EventHandler(this.button_goto_inst_Click);
            // 
            // comboBox_actions
            // 
            this.comboBox_actions.Enabled = false;
            this.comboBox_actions.FormattingEnabled = true;
            this.comboBox_actions.Location = new System.Drawing.Point(3, 9);
            this.comboBox_actions.Name = "comboBox_actions";
            this.comboBox_actions.Size = new System.Drawing.Size(242, 23);
            this.comboBox_actions.TabIndex = 5;
            this.comboBox_actions.SelectedIndexChanged += new System.EventHandler(this.comboBox_actions_SelectedIndexChanged);
            // 
            // button_Sim
            // 
            this.button_Sim.BackColor = System.Drawing.Color.LightGray;
            this.button_Sim.Enabled = false;
            this.button_Sim.Font = new System.Drawing.Font("Arial", 9F);
            this.button_Sim.Location = new System.Drawing.Point(434, 7);
            this.button_Sim.Name = "button_Sim";
            this.button_Sim.Size = new System.Drawing.Size(100, 25);
            this.button_Sim.TabIndex = 4;
            this.button_Sim.Text = "Simulate";
            this.button_Sim.UseVisualStyleBackColor = false;
            this.button_Sim.Click += new System.EventHandler(this.button_Sim_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9F);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1066, 686);
            this.tabControl1.TabIndex = 9;
            // 
            // ActionTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1066, 686);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ActionTable";
            this.tabPage1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer_left_h_code_msg.Panel1.ResumeLayout(false);
            this.splitContainer_left_h_code_msg.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_left_h_code_msg)).EndInit();
            this.splitContainer_left_h_code_msg.ResumeLayout(false);
            this.groupBox_Message.ResumeLayout(false);
            this.splitContainer_right_h_btn_result.Panel1.ResumeLayout(false);
            this.splitContainer_right_h_btn_result.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_right_h_btn_result)).EndInit();
            this.splitContainer_right_h_btn_result.ResumeLayout(false);
            this.groupBox_HexData.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Data)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private MaximStyle.MaximButton button_convert;
        private MaximStyle.MaximButton button_open;
        private System.Windows.Forms.SplitContainer splitContainer_left_h_code_msg;
        private System.Windows.Forms.GroupBox groupBox_editor;
        private System.Windows.Forms.GroupBox groupBox_Message;
        private System.Windows.Forms.RichTextBox richTextBox_Message;
        private System.Windows.Forms.SplitContainer splitContainer_right_h_btn_result;
        private System.Windows.Forms.Button button_reverse;
        private System.Windows.Forms.Button button3;
        private MaximStyle.MaximButton button_save_act_hex;
        private System.Windows.Forms.GroupBox groupBox_HexData;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.RichTextBox richTextBox_Out;
        private System.Windows.Forms.DataGridView dgv_Data;
        private System.Windows.Forms.DataGridViewTextBoxColumn Data;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Infomation;
        private MaximStyle.MaximButton button_goto_inst;
        private MaximStyle.MaximButton button_Sim;
        private System.Windows.Forms.TabControl tabControl1;
        private MaximStyle.MaximButton button_save;
        private System.Windows.Forms.ComboBox comboBox_actions;
        private MaximStyle.MaximButton button_save_act_bin;
        private MaximStyle.MaximButton button_saveAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn Information;
    }
}
