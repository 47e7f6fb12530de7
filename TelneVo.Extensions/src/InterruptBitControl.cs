// A BitControl row for one interrupt: its value, highlighted while the interrupt is detected, a
// Clear button for a clear-on-write interrupt and a Mask/Unmask button for a maskable one. The
// buttons only raise events; the box holding the row does the writes.
namespace TelneVo.Extensions
{
    using TelneVo.Data;
    using TelneVo.Library;
    using TelneVo.Library.GUI;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using MaximStyle;

    /// <summary>
    /// The row's parts live in one three-column table built by CreateCustomBitControl. The
    /// properties below only change the visibility, text or colour of those parts, and the two
    /// buttons report clicks through ClearButtonClick and MaskButtonClick.
    /// </summary>
    public class InterruptBitControl : BitControlIBitContained
    {
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel();
        private Label m_LabelValue = new Label();
        private MaximButton m_ButtonClear = new MaximButton();
        private MaximButton m_ButtonMask = new MaximButton();
        /// <summary>
        /// These back the properties of the same names. m_Masked starts false, so the mask button
        /// first reads "Mask".
        /// </summary>
        private bool m_Detected;
        private bool m_Masked;
        private bool m_Maskable;
        private bool m_ClearOnWrite;

        public event EventHandler ClearButtonClick;
        public event EventHandler MaskButtonClick;

        public InterruptBitControl(IBit bit) : base(bit)
        {
            // Both buttons start hidden until the owner marks the interrupt as clear-on-write or
            // maskable. The table already holds them here, because the base constructor ran
            // CreateCustomBitControl before this body.
            this.ClearOnWrite = false;
            this.Maskable = false;
            // This gives the mask button its first text, since Masked has not been set yet.
            this.updateMaskButton();
        }

        /// <summary>
        /// This runs from the base constructor; the field initializers have already created the
        /// parts.
        /// </summary>
        protected override Control CreateCustomBitControl(IBit bit)
        {
            this.m_TableLayoutPanel.SuspendLayout();
            // Column 0 is the value label, which takes the spare width. Columns 1 and 2 fit the
            // Clear and Mask buttons.
            this.m_TableLayoutPanel.ColumnCount = 3;
            this.m_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.m_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.m_TableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.m_TableLayoutPanel.RowCount = 1;
            this.m_TableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.m_LabelValue.AutoSize = true;
            this.m_LabelValue.Dock = DockStyle.Fill;
            this.m_LabelValue.Margin = new Padding(0);
            this.m_LabelValue.TextAlign = ContentAlignment.MiddleLeft;
            this.m_ButtonClear.Text = "Clear";
            this.m_ButtonClear.AutoSize = true;
            this.m_ButtonClear.Margin = new Padding(0);
            this.m_ButtonClear.UseVisualStyleBackColor = true;
            // The button handlers do no writing themselves; each only raises this row's event.
            this.m_ButtonClear.Click += new EventHandler(this.ButtonClear_Click);
            this.m_ButtonMask.AutoSize = true;
            this.m_ButtonMask.Margin = new Padding(0);
            this.m_ButtonMask.UseVisualStyleBackColor = true;
            this.m_ButtonMask.Click += new EventHandler(this.ButtonMask_Click);
            this.m_TableLayoutPanel.Controls.Add(this.m_LabelValue, 0, 0);
            this.m_TableLayoutPanel.Controls.Add(this.m_ButtonClear, 1, 0);
            this.m_TableLayoutPanel.Controls.Add(this.m_ButtonMask, 2, 0);
            // Layout stays suspended while the parts are added, then runs once here.
            this.m_TableLayoutPanel.ResumeLayout(false);
            this.m_TableLayoutPanel.PerformLayout();
            return this.m_TableLayoutPanel;
        }

        /// <summary>
        /// Whether the row offers Mask/Unmask.
        /// </summary>
        public bool Maskable
        {
            get { return this.m_Maskable; }
            set
            {
                this.m_Maskable = value;
                // Hiding the button is the only effect; Masked and its text are left as they are.
                this.m_ButtonMask.Visible = value;
            }
        }

        /// <summary>
        /// Whether the row offers Clear.
        /// </summary>
        public bool ClearOnWrite
        {
            get { return this.m_ClearOnWrite; }
            set
            {
                this.m_ClearOnWrite = value;
                this.m_ButtonClear.Visible = value;
            }
        }

        /// <summary>
        /// The mask button offers the opposite: "Unmask" while masked, "Mask" otherwise.
        /// </summary>
        public bool Masked
        {
            get { return this.m_Masked; }
            set
            {
                this.m_Masked = value;
                this.updateMaskButton();
            }
        }

        /// <summary>
        /// A detected interrupt shows its value on the warning colour.
        /// </summary>
        public bool Detected
        {
            get { return this.m_Detected; }
            set
            {
                this.m_Detected = value;
                // Both colours are replaced on every set, so clearing Detected restores the normal
                // background.
                this.m_LabelValue.BackColor = value ? BradaTec.Warning : BradaTec.Background;
            }
        }

        public override string ValueText
        {
            get { return this.m_LabelValue.Text; }
            set { this.m_LabelValue.Text = value; }
        }

        /// <summary>
        /// While the row is busy, neither button can raise a request. The value label still
        /// updates.
        /// </summary>
        protected override void HandleBusyChanged()
        {
            this.m_ButtonClear.Enabled = !base.Busy;
            this.m_ButtonMask.Enabled = !base.Busy;
        }

        /// <summary>
        /// The referred register's value does not change this row; its text arrives only through
        /// ValueText.
        /// </summary>
        protected override void handleReferRegisterValueChanged()
        {
        }

        private void updateMaskButton()
        {
            this.m_ButtonMask.Text = this.m_Masked ? "Unmask" : "Mask";
        }

        private void ButtonClear_Click(object sender, EventArgs e)
        {
            // The row, not the button, is passed as sender, so a handler shared by many rows can
            // tell which interrupt asked.
            ThreadTool.SafeInvoke(this.ClearButtonClick, this);
        }

        private void ButtonMask_Click(object sender, EventArgs e)
        {
            ThreadTool.SafeInvoke(this.MaskButtonClick, this);
        }
    }
}
