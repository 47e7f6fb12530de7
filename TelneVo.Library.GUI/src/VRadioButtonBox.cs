// A column of radio buttons, one per item added (its text the item's ToString), of which one is
// selected. While ItemUpdateTap is suspended, items added wait; the buttons are laid out when it
// resumes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    public class VRadioButtonBox : TelneVoUserControlBase
    {
        #region Events

        public event EventHandler SelectedItemChanged;

        #endregion

        #region Properties

        [Browsable(false)]
        public Tap ItemUpdateTap { get; private set; }

        /// <summary>
        /// -1 when no item is selected.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return m_RadioButtons.FindIndex(_radioButton => _radioButton.Checked); }
            set
            {
                if (value == SelectedIndex)
                    return;
                if (value < 0)
                    m_RadioButtons.ForEach(_radioButton => _radioButton.Checked = false);
                else
                    m_RadioButtons[value].Checked = true;
                // An unchecked box gives no checked button to report the change.
                if (value < 0)
                    SelectedItemChanged.SafeInvoke(this);
            }
        }

        [Browsable(false)]
        public object SelectedItem
        {
            get { return SelectedIndex < 0 ? null : m_Items[SelectedIndex]; }
        }

        #endregion

        #region Constructor

        public VRadioButtonBox()
        {
            ItemUpdateTap = new Tap(this, null, onItemUpdateTapResumed);
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// As large as its buttons (AutoSize makes the box fit them).
        /// </summary>
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            return m_FlowLayoutPanel.GetPreferredSize(proposedSize);
        }

        public void AddItem(object item)
        {
            m_Items.Add(item);
            if (!ItemUpdateTap.IsSuspended)
                updateRadioButtons();
        }

        /// <summary>
        /// Adds a button for each item that has none yet.
        /// </summary>
        private void updateRadioButtons()
        {
            m_FlowLayoutPanel.SuspendLayout();
            foreach (object item in m_Items.Skip(m_RadioButtons.Count))
            {
                RadioButton radioButton = new RadioButton()
                {
                    Text = item.ToString(),
                    AutoSize = true,
                    Margin = new Padding(3, 1, 3, 1),
                };
                radioButton.CheckedChanged += RadioButton_CheckedChanged;
                m_RadioButtons.Add(radioButton);
                m_FlowLayoutPanel.Controls.Add(radioButton);
            }
            m_FlowLayoutPanel.ResumeLayout(false);
            m_FlowLayoutPanel.PerformLayout();
        }

        #endregion

        #region Event Processing

        private static void onItemUpdateTapResumed(object sender, EventArgs e)
        {
            VRadioButtonBox owner = (VRadioButtonBox)((Tap)sender).Owner;
            owner.BestInvokeSync(owner.updateRadioButtons);
        }

        /// <summary>
        /// Only the button that becomes checked reports, so a change is reported once.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                SelectedItemChanged.SafeInvoke(this);
        }

        #endregion

        #region Dispose/Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_FlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            //
            // m_FlowLayoutPanel
            //
            this.m_FlowLayoutPanel.AutoScroll = true;
            this.m_FlowLayoutPanel.BackColor = System.Drawing.Color.White;
            this.m_FlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_FlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.m_FlowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_FlowLayoutPanel.Name = "m_FlowLayoutPanel";
            this.m_FlowLayoutPanel.TabIndex = 0;
            this.m_FlowLayoutPanel.WrapContents = false;
            //
            // VRadioButtonBox
            //
            this.Controls.Add(this.m_FlowLayoutPanel);
            this.Name = "VRadioButtonBox";
            this.Size = new System.Drawing.Size(160, 120);
            this.ResumeLayout(false);
        }

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel m_FlowLayoutPanel;
        private List<object> m_Items = new List<object>();
        private List<RadioButton> m_RadioButtons = new List<RadioButton>();

        #endregion
    }
}
