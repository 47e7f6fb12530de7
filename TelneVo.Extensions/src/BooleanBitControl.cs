/*
 * Shows a single bit as a toggle button that the click handler flips by hand. Each click writes
 * the new state back through OvrBitValue. Changes to the bit are mirrored into the button's check
 * state and text, and the button is disabled while the control is busy.
 */
namespace TelneVo.Extensions
{
    using TelneVo.Data;
    using TelneVo.Library;
    using TelneVo.Library.GUI;
    using System;
    using System.Windows.Forms;

    public class BooleanBitControl : BitControlIBitContained
    {
        /// <summary>
        /// This is initialized as a field, so it already exists when the base constructor calls
        /// CreateCustomBitControl.
        /// </summary>
        private ToggleButton m_ValueButton = new ToggleButton();

        public BooleanBitControl(IBit bit) : base(bit)
        {
        }

        protected override Control CreateCustomBitControl(IBit bit)
        {
            this.m_ValueButton.SuspendLayout();
            // With AutoCheck off, a click does not change Checked by itself, and ValueButton_Click
            // makes the only change.
            this.m_ValueButton.AutoCheck = false;
            this.m_ValueButton.Click += new EventHandler(this.ValueButton_Click);
            this.m_ValueButton.ResumeLayout(false);
            this.m_ValueButton.PerformLayout();
            return this.m_ValueButton;
        }

        protected override void HandleBitValueChanged()
        {
            base.HandleBitValueChanged();
            // Copies the bit's integer value and display string onto the button.
            this.IntValue = base.Bit.IntValue;
            this.ValueText = base.Bit.GetBitValueDisplayString(true);
        }

        protected override void HandleBusyChanged()
        {
            this.m_ValueButton.Enabled = !base.Busy;
        }

        protected override void handleReferRegisterValueChanged()
        {
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            this.m_ValueButton.ClientSize = base.ClientSize;
        }

        /// <summary>
        /// Sets the toggled state first and then passes the same value to OvrBitValue, so the
        /// button and the override agree.
        /// </summary>
        private void ValueButton_Click(object sender, EventArgs e)
        {
            bool flag = this.m_ValueButton.Checked.Toggle();
            this.m_ValueButton.Checked = flag;
            base.OvrBitValue(flag);
        }

        public override int IntValue
        {
            get
            {
                return (this.m_ValueButton.Checked ? 1 : 0);
            }
            // Any nonzero value checks the button. For example, 2 checks it, and IntValue then
            // reads back 1.
            set
            {
                this.m_ValueButton.Checked = value != 0;
            }
        }

        public override string ValueText
        {
            get
            {
                return this.m_ValueButton.Text;
            }
            set
            {
                this.m_ValueButton.Text = value;
            }
        }
    }
}
