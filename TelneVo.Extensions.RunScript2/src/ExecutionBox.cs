/*
 * A narrow column of buttons that forwards Reset, Execute, Variables and Modules clicks to its
 * owner as events and does no scripting work itself. User Buffer is the one exception: it opens a
 * UserBufferForm directly. The owner subscribes to the events and decides what each click does.
 */
using System;
using System.Windows.Forms;
using TelneVo.Library;


#pragma warning disable SA1401 // Fields must be private
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable SA1600 // Elements must be documented


namespace TelneVo.Extensions.RunScript2 {
    internal class ExecutionBox : ExtUserControlBase {
        private System.ComponentModel.IContainer? components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot = null!;
        private MaximStyle.MaximButton m_ButtonReset = null!;
        private MaximStyle.MaximButton m_ButtonExecute = null!;
        private MaximStyle.MaximButton m_ButtonUserBuffer = null!;
        private MaximStyle.MaximButton m_ButtonVariables = null!;
        private TelneVo.Library.GUI.SydaTra m_ToolTip = null!;
        private MaximStyle.MaximButton m_ButtonModules = null!;


#pragma warning disable SA1201 // Elements must appear in the correct order
        public event EventHandler? ExecuteClick;
        public event EventHandler? ResetClick;
        public event EventHandler? VariablesClick;
        public event EventHandler? ModulesClick;
#pragma warning restore SA1201 // Elements must appear in the correct order


        public ExecutionBox() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void ButtonReset_Click(object? sender, EventArgs e) {
            ResetClick.SafeInvoke(this);
        }

        private void ButtonExecute_Click(object? sender, EventArgs e) {
            ExecuteClick.SafeInvoke(this);
        }

        /// <summary>
        /// A new form is built on each click and shown modally, with the form that contains this
        /// control as its owner.
        /// </summary>
        private void ButtonUserBuffer_Click(object? sender, EventArgs e) {
            var form = new UserBufferForm();
            form.ShowDialog(this.FindForm());
        }

        private void ButtonVariables_Click(object? sender, EventArgs e) {
            VariablesClick.SafeInvoke(this);
        }

        private void ButtonModules_Click(object? sender, EventArgs e) {
            ModulesClick.SafeInvoke(this);
        }

        /// <summary>
        /// Controls are placed by row index, not by the order of the Add calls. Rows 0 and 1 hold
        /// Reset and Execute, row 2 is a 20 px gap, rows 3 to 5 hold Variables, Modules and User
        /// Buffer, and the last row takes the remaining height.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonReset = new MaximStyle.MaximButton();
            this.m_ButtonExecute = new MaximStyle.MaximButton();
            this.m_ButtonUserBuffer = new MaximStyle.MaximButton();
            this.m_ButtonVariables = new MaximStyle.MaximButton();
            this.m_ToolTip = new TelneVo.Library.GUI.SydaTra(this.components);
            this.m_ButtonModules = new MaximStyle.MaximButton();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonReset, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonExecute, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonUserBuffer, 0, 5);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonVariables, 0, 3);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonModules, 0, 4);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 7;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(128, 400);
            this.m_TableLayoutPanelRoot.TabIndex = 2;
            // 
            // m_ButtonReset
            // 
            this.m_ButtonReset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonReset.Location = new System.Drawing.Point(3, 3);
            this.m_ButtonReset.Name = "m_ButtonReset";
            this.m_ButtonReset.Size = new System.Drawing.Size(122, 25);
            this.m_ButtonReset.TabIndex = 0;
            this.m_ButtonReset.TabStop = false;
            this.m_ButtonReset.Text = "Reset";
            this.m_ToolTip.SetToolTip(this.m_ButtonReset, "Reset all scripting resources and output");
            this.m_ButtonReset.UseVisualStyleBackColor = true;
            this.m_ButtonReset.Click += new System.EventHandler(this.ButtonReset_Click);
            // 
            // m_ButtonExecute
            // 
            this.m_ButtonExecute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonExecute.Location = new System.Drawing.Point(3, 34);
            this.m_ButtonExecute.Name = "m_ButtonExecute";
            this.m_ButtonExecute.Size = new System.Drawing.Size(122, 25);
            this.m_ButtonExecute.TabIndex = 1;
            this.m_ButtonExecute.Text = "Execute";
            this.m_ToolTip.SetToolTip(this.m_ButtonExecute, "Execute current source code");
            this.m_ButtonExecute.UseVisualStyleBackColor = true;
            this.m_ButtonExecute.Click += new System.EventHandler(this.ButtonExecute_Click);
            // 
            // m_ButtonUserBuffer
            // 
            this.m_ButtonUserBuffer.AutoSize = true;
            this.m_ButtonUserBuffer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonUserBuffer.Location = new System.Drawing.Point(3, 147);
            this.m_ButtonUserBuffer.Name = "m_ButtonUserBuffer";
            this.m_ButtonUserBuffer.Size = new System.Drawing.Size(122, 25);
            this.m_ButtonUserBuffer.TabIndex = 0;
            this.m_ButtonUserBuffer.TabStop = false;
            this.m_ButtonUserBuffer.Text = "User Buffer";
            this.m_ToolTip.SetToolTip(this.m_ButtonUserBuffer, "Open a form which shows User Buffer status");
            this.m_ButtonUserBuffer.UseVisualStyleBackColor = false;
            this.m_ButtonUserBuffer.Click += new System.EventHandler(this.ButtonUserBuffer_Click);
            // 
            // m_ButtonVariables
            // 
            this.m_ButtonVariables.AutoSize = true;
            this.m_ButtonVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonVariables.Location = new System.Drawing.Point(3, 85);
            this.m_ButtonVariables.Name = "m_ButtonVariables";
            this.m_ButtonVariables.Size = new System.Drawing.Size(122, 25);
            this.m_ButtonVariables.TabIndex = 0;
            this.m_ButtonVariables.TabStop = false;
            this.m_ButtonVariables.Text = "Variables";
            this.m_ToolTip.SetToolTip(this.m_ButtonVariables, "Print out all variables of current script scope to stdout");
            this.m_ButtonVariables.UseVisualStyleBackColor = true;
            this.m_ButtonVariables.Click += new System.EventHandler(this.ButtonVariables_Click);
            // 
            // m_ButtonModules
            // 
            this.m_ButtonModules.AutoSize = true;
            this.m_ButtonModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonModules.Location = new System.Drawing.Point(3, 116);
            this.m_ButtonModules.Name = "m_ButtonModules";
            this.m_ButtonModules.Size = new System.Drawing.Size(122, 25);
            this.m_ButtonModules.TabIndex = 2;
            this.m_ButtonModules.Text = "Modules";
            this.m_ToolTip.SetToolTip(this.m_ButtonModules, "Print out informations on modules of current script scope to stdout");
            this.m_ButtonModules.UseVisualStyleBackColor = true;
            this.m_ButtonModules.Click += new System.EventHandler(this.ButtonModules_Click);
            // 
            // ExecutionBox
            // 
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ExecutionBox";
            this.Size = new System.Drawing.Size(128, 400);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
