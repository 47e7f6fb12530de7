/*
 * A polling panel lays out a checkbox and a button in a one-row, three-column table whose first
 * column takes all spare width, which pushes both controls to the right edge. Callers allow or
 * block automatic reading through AutomaticallyEnabled and read the user's choice through
 * AutomaticallyChecked. A click on the button is passed on as GetDataInButtonClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions.UIC_MICOM
{
    /// <summary>
    /// Polling panel: an Automatically checkbox that starts checked, and a Get GUI-In Data button
    /// that starts hidden.
    /// </summary>
    internal class UICOpCodeRespPolling : ExtUserControlBase
    {
        private System.ComponentModel.IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.CheckBox m_CheckBoxAutomatically;
        private MaximStyle.MaximButton m_ButtonGetDataIn;
        private TelneVo.Library.GUI.SydaTra m_ToolTip;

        /// <summary>
        /// Raised only from the button's Click handler, with this control as sender.
        /// </summary>
        public event EventHandler GetDataInButtonClick;

        [DefaultValue(true)]
        public bool AutomaticallyEnabled
        {
            // There is no getter; read the state through AutomaticallyChecked.
            set
            {
                if (value)
                {
                    // Enabling leaves the checked state as it is, so a box unchecked by an earlier
                    // false stays unchecked until the user checks it.
                    m_CheckBoxAutomatically.Enabled = true;
                }
                else
                {
                    // Uncheck before disabling, so a disabled checkbox never reports true through
                    // AutomaticallyChecked.
                    m_CheckBoxAutomatically.Checked = false;
                    m_CheckBoxAutomatically.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The default of true matches the checkbox starting checked.
        /// </summary>
        [DefaultValue(true)]
        public bool AutomaticallyChecked => m_CheckBoxAutomatically.Checked;

        public UICOpCodeRespPolling()
        {
            this.InitializeComponent();
        }

        private void ButtonGetDataIn_Click(object sender, EventArgs e)
        {
            // Forward the click as this control's own event, so subscribers see the panel rather
            // than the inner button as sender.
            ThreadTool.SafeInvoke(this.GetDataInButtonClick, this);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the managed pass releases the container that owns the table panel and tooltip.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_CheckBoxAutomatically = new TelneVo.Library.GUI.CheckBox();
            this.m_ButtonGetDataIn = new MaximStyle.MaximButton();
            this.m_ToolTip = new TelneVo.Library.GUI.SydaTra(this.components);
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            //
            // m_TableLayoutPanelRoot
            //
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = System.Drawing.Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 3;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_CheckBoxAutomatically, 1, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_ButtonGetDataIn, 2, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(800, 29);
            this.m_TableLayoutPanelRoot.TabIndex = 6;
            //
            // m_CheckBoxAutomatically
            //
            this.m_CheckBoxAutomatically.AutoSize = true;
            this.m_CheckBoxAutomatically.Checked = true;
            this.m_CheckBoxAutomatically.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CheckBoxAutomatically.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_CheckBoxAutomatically.Location = new System.Drawing.Point(534, 6);
            this.m_CheckBoxAutomatically.Margin = new System.Windows.Forms.Padding(3);
            this.m_CheckBoxAutomatically.Name = "m_CheckBoxAutomatically";
            this.m_CheckBoxAutomatically.Size = new System.Drawing.Size(98, 20);
            this.m_CheckBoxAutomatically.TabIndex = 0;
            this.m_CheckBoxAutomatically.Text = "Automatically";
            this.m_ToolTip.SetToolTip(this.m_CheckBoxAutomatically, "If checked, get GUI-In Data Automatically.");
            this.m_CheckBoxAutomatically.UseVisualStyleBackColor = true;
            //
            // m_ButtonGetDataIn
            //
            this.m_ButtonGetDataIn.AutoSize = true;
            this.m_ButtonGetDataIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ButtonGetDataIn.Location = new System.Drawing.Point(638, 3);
            this.m_ButtonGetDataIn.Name = "m_ButtonGetDataIn";
            this.m_ButtonGetDataIn.Size = new System.Drawing.Size(159, 23);
            this.m_ButtonGetDataIn.TabIndex = 1;
            this.m_ButtonGetDataIn.Text = "Get GUI-In Data";
            this.m_ToolTip.SetToolTip(this.m_ButtonGetDataIn, "Click to Read GUI-In Data Immediately");
            this.m_ButtonGetDataIn.UseVisualStyleBackColor = true;
            this.m_ButtonGetDataIn.Visible = false;
            this.m_ButtonGetDataIn.Click += new System.EventHandler(this.ButtonGetDataIn_Click);
            //
            // UICOpCodeRespPolling
            //
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "UICOpCodeRespPolling";
            this.Size = new System.Drawing.Size(800, 29);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
