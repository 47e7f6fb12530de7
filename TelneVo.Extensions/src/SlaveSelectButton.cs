using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions

{
    public partial class SlaveSelectButton : ExtUserControlBase
    {
        public event EventHandler BeginSelect;
        public event EventHandler EndSelect;

        private string SelectedSlaveText
        {
            get
            {
                // No items or no checked slave shows "Nowhere". A checked all entry shows "All
                // Slaves" instead of listing IDs.
                if (m_CheckedComboBox.Items.SafeCount() <= 0 || SelectedSlaves.NullOrEmpty())
                    return "Nowhere";
                else if (m_CheckedComboBox.GetItemCheckState(0) == CheckState.Checked)
                    return "All Slaves";
                else return SelectedSlaves.OrderBy(_slave => _slave).Select(_slave => _slave.ID).JoinWithComma();
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return m_CheckedComboBox.PreferredSize;
        }

        #region --- Public Variables --- 

        [Browsable(false)]
        public IEnumerable<Slave> Slaves
        {
            get
            {
                // When items exist, index 0 is always the all entry, so the single entries start
                // at 1.
                if (m_CheckedComboBox.Items.SafeCount() < 1)
                    return Enumerable.Empty<Slave>();
                else
                    return m_CheckedComboBox.Items.Skip(1).Cast<CCBoxItem>().Select(_item => _item.Slave);
            }
            set { Initialize(value); }
        }

        [Browsable(false)]
        public IEnumerable<Slave> SelectedSlaves
        {
            get
            {
                if (m_CheckedComboBox.CheckedItems.SafeCount() < 1)                                                                
                    return Enumerable.Empty<Slave>();
                else
                    return m_CheckedComboBox.CheckedItems.Skip(1).Cast<CCBoxItem>().Select(_item => _item.Slave);
            }
        }

        #endregion

        #region --- Private Classes & Variables

        private List<Slave> m_Slaves = new List<Slave>();
        private class CCBoxItem
        {
            public Slave Slave { get; private set; }

            public CCBoxItem(Slave slave)
            {
                this.Slave = slave;
            }

            public override string ToString()
            {
                return this.Slave.ID;
            }
        }
        private class CCBoxItemAll : CCBoxItem
        {
            /// <summary>
            /// This entry carries no slave, and Slaves skips it by position.
            /// </summary>
            public CCBoxItemAll() : base(null) { }
            public override string ToString()
            {
                return "All Slaves";
            }
        }
        #endregion

        public SlaveSelectButton()
        {
            InitializeComponent();
            Initialize(null);
        }

        #region --- Public Methods ---
        /// <summary>
        /// Every entry, including the all entry, starts checked. Null or empty input leaves no
        /// items and disables the box.
        /// </summary>
        private void Initialize(IEnumerable<Slave> slaves)
        {
            m_CheckedComboBox.ClearAllItems();
            if (slaves.NullOrEmpty())
            {
                m_CheckedComboBox.Enabled = false;
            }
            else
            {
                m_CheckedComboBox.Enabled = true;
                m_CheckedComboBox.AddItem(new CCBoxItemAll(), CheckState.Checked);
                foreach (Slave slave in slaves)
                    m_CheckedComboBox.AddItem(new CCBoxItem(slave), CheckState.Checked);
            }
            m_CheckedComboBox.Text = SelectedSlaveText;
        }

        #endregion

        #region --- Private Methods ---

        private void CheckedComboBox_DropDown(object sender, EventArgs e)
        {
            // The summary text is replaced while the list is open and rebuilt from the current
            // checks when it closes.
            m_CheckedComboBox.Text = "Select slaves";
            GUIThreading.RaiseEvent(BeginSelect, this);
        }

        private void CheckedComboBox_DropDownClosed(object sender, EventArgs e)
        {
            m_CheckedComboBox.Text = SelectedSlaveText;
            GUIThreading.RaiseEvent(EndSelect, this);
        }

        private void CheckedComboBox_ItemClick(object sender, EventArgs e)
        {
            // If the user checks All Slaves we then check all slaves. When they're all checked: uncheck all
            // If the user unchecks All Slaves, we uncheck all

            CheckState newState = (m_CheckedComboBox.GetItemCheckState(sender) == CheckState.Unchecked ? CheckState.Checked : CheckState.Unchecked);

            // An Indeterminate all entry is not Unchecked, so clicking it unchecks everything. The
            // loop also sets the all entry itself.
            if (sender is CCBoxItemAll)
            {
                // All Slaves selected, set everything to that state
                foreach (var item in m_CheckedComboBox.Items)
                    m_CheckedComboBox.SetItemCheckState(item, newState);
            }
            else
            {
                // Something else than All Slaves clicked. Uncheck the All Slaves and set the state
                m_CheckedComboBox.SetItemCheckState(0, CheckState.Unchecked);
                m_CheckedComboBox.SetItemCheckState(sender, newState);

                // The all entry was just unchecked, so count covers single entries only. With 3
                // slaves there are 4 items: 3 checked marks the all entry Checked, 1 or 2 mark it
                // Indeterminate.
                int count = m_CheckedComboBox.CheckedIndices.SafeCount();
                // With no single entry checked, the all entry stays Unchecked.
                if (count > 0)
                {
                    // if all other items are also checked - check the all slaves as well
                    if (count >= m_CheckedComboBox.Items.SafeCount() - 1)
                        m_CheckedComboBox.SetItemCheckState(0, CheckState.Checked);
                    else
                        m_CheckedComboBox.SetItemCheckState(0, CheckState.Indeterminate);
                }
            }
        }

        #endregion
    }
}
