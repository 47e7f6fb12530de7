/*
 * Serves as the drop-down window of a checked combo box: each added item is paired with its own
 * check box, and the boxes are laid out in a one-column table when the form loads. Activating the
 * form opens the drop-down and snapshots every check state. Enter, deactivation and Escape all
 * lead to CloseDropdown; Escape first restores the snapshot, and every path then returns focus to
 * the parent, hides the form and reports the close to it. Clicks and state changes on the boxes
 * are passed on as ItemClick and ItemCheckStateChanged, carrying the stored item rather than the
 * check box.
 */
using MaximStyle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    /// <summary>
    /// Built with its owning combo box, which CloseDropdown calls back; the private constructor
    /// only sets up the window.
    /// </summary>
    internal class CheckedComboBoxDropDown : TelneVoFormBase
    {
        #region Properties

        #region Misc Public Properties

        /// <summary>
        /// When false, a click raises ItemClick but leaves the state alone, since AutoCheck is off
        /// on every box.
        /// </summary>
        public bool CheckOnClick { get; set; }

        public IEnumerable<object> Items
        {
            get
            {
                // The query is deferred, so it reflects the list in insertion order at the time it
                // is enumerated.
                return m_Tuples.Select(_tuple => _tuple.Item1);
            }
        }

        public IEnumerable<object> CheckedItems
        {
            get
            {
                return m_Tuples.Where(_tuple => _tuple.Item2.Checked).Select(_tuple => _tuple.Item1);
            }
        }

        public IEnumerable<int> CheckedIndices
        {
            get
            {
                // IndexOf compares tuples by value, but each tuple holds its own check box, so
                // each one matches only itself. The lookup is linear per checked item.
                return m_Tuples.Where(_tuple => _tuple.Item2.Checked).Select(_tuple => m_Tuples.IndexOf(_tuple));
            }
        }

        /// <summary>
        /// True only when a snapshot exists for the same item count and at least one state differs
        /// from it.
        /// </summary>
        public bool ValueChanged
        {
            get
            {
                if (m_CheckedStates.NullOrEmpty())
                {
                    return false;
                }

                // A different length means items were added or cleared after the snapshot. For
                // example, a snapshot of 3 states against 4 items reports no change.
                if (m_CheckedStates.Length != m_Tuples.Count)
                {
                    return false;
                }

                // Compares full CheckState values, so Checked to Indeterminate counts as a change.
                // For example, snapshot [Unchecked, Checked] against current [Checked, Checked]
                // gives true.
                return !m_CheckedStates.SequenceEqual(m_Tuples.Select(_tuple => _tuple.Item2.CheckState));
            }
        }

        #endregion

        #region Browsable Property Changes

        #region Form Property Changes

        /// <summary>
        /// These window properties are hidden from the designer and made privately settable, so
        /// through this type only the constructor fixes the drop-down's window style.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool ControlBox
        {
            get
            {
                return base.ControlBox;
            }
            private set
            {
                base.ControlBox = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool MinimizeBox
        {
            get
            {
                return base.MinimizeBox;
            }
            private set
            {
                base.MinimizeBox = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool ShowInTaskbar
        {
            get
            {
                return base.ShowInTaskbar;
            }
            private set
            {
                base.ShowInTaskbar = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FormBorderStyle FormBorderStyle
        {
            get
            {
                return base.FormBorderStyle;
            }
            private set
            {
                base.FormBorderStyle = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FormStartPosition StartPosition
        {
            get
            {
                return base.StartPosition;
            }
            private set
            {
                base.StartPosition = value;
            }
        }

        #endregion

        #endregion

        #endregion

        /// <summary>
        /// Item1 is the caller's item and Item2 its check box. List order is display order, tab
        /// order and the index used by the int overloads.
        /// </summary>
        List<Tuple<object, MaximCheckBox>> m_Tuples = new List<Tuple<object, MaximCheckBox>>();
        CheckedComboBox m_ParentCheckedComboBox;
        /// <summary>
        /// Starts true, so CloseDropdown does nothing until the first activation has opened the
        /// drop-down.
        /// </summary>
        bool m_DropDownClosed = true;
        /// <summary>
        /// Null until the first activation; after that it holds the states captured at the most
        /// recent activation.
        /// </summary>
        CheckState[] m_CheckedStates;

        #region Events

        /// <summary>
        /// Both events pass the stored item of the affected box, not the check box itself.
        /// </summary>
        public event EventHandler ItemClick;
        public event EventHandler ItemCheckStateChanged;

        #endregion

        #region Constructing & Randomization

        /// <summary>
        /// For designer
        /// </summary>
        private CheckedComboBoxDropDown()
            : base()
        {
            InitializeComponent();

            ControlBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            // Manual, so the Location set by the parent's OnDropDown is used.
            StartPosition = FormStartPosition.Manual;
        }

        public CheckedComboBoxDropDown(CheckedComboBox parent)
            : this()
        {
            // Kept so CloseDropdown can return focus and report the close; it is used there
            // without a null check.
            m_ParentCheckedComboBox = parent;
        }

        #endregion

        #region Methods

        #region Public Methods

        #region Item CRUD

        /// <summary>
        /// Disposing a control also removes it from its parent, so the table rows go with the check
        /// boxes.
        /// </summary>
        public void ClearAllItems()
        {
            foreach (Tuple<object, MaximCheckBox> _tuple in m_Tuples)
            {
                _tuple.Item2.Dispose();
            }

            // The snapshot is kept, so its length no longer matches the list. ValueChanged and the
            // Escape restore stop applying until the next activation.
            m_Tuples.Clear();
        }

        /// <summary>
        /// AutoCheck is off so a box never toggles itself, and a null item throws on ToString.
        /// TabIndex starts at 1 and follows insertion order.
        /// </summary>
        public void AddItem(object item, CheckState initialState = CheckState.Unchecked)
        {
            MaximCheckBox _checkBox = new MaximCheckBox();
            _checkBox.Tag = item;
            _checkBox.Text = item.ToString();
            _checkBox.CheckState = initialState;
            _checkBox.AutoCheck = false;
            _checkBox.Margin = Padding.Empty;
            _checkBox.TabIndex = m_Tuples.Count + 1;
            _checkBox.TabStop = true;
            // The handlers find the box by identity, so each box's events still map to its own
            // item after more items are added.
            _checkBox.Click += CheckBox_Click;
            _checkBox.CheckStateChanged += CheckBox_CheckStateChanged;

            m_Tuples.Add(new Tuple<object, MaximCheckBox>(item, _checkBox));
        }

        public void AddItems(IEnumerable<object> items)
        {
            foreach (object _item in items)
            {
                // Every item starts unchecked. A null in the sequence throws partway through, and
                // the items before it stay added.
                AddItem(_item, CheckState.Unchecked);
            }
        }

        public CheckState GetItemCheckState(object item)
        {
            // With duplicates, only the first equal item is addressed.
            return GetItemCheckState(TupleIndexOfItem(item));
        }

        public void SetItemCheckState(object item, CheckState state)
        {
            SetItemCheckState(TupleIndexOfItem(item), state);
        }

        public CheckState GetItemCheckState(int index)
        {
            // The valid range is 0 to Count-1; with no items, every index is rejected.
            if (index < 0 || index >= m_Tuples.Count)
            {
                throw Exceptions.New<ArgumentOutOfRangeException>();
            }

            return m_Tuples[index].Item2.CheckState;
        }

        public void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index >= m_Tuples.Count)
            {
                throw Exceptions.New<ArgumentOutOfRangeException>();
            }

            // Goes through the box's CheckState, so any CheckStateChanged it raises reaches
            // ItemCheckStateChanged even without a click.
            m_Tuples[index].Item2.CheckState = state;
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// m_DropDownClosed is set before Focus and Hide, which can deactivate this form and
        /// re-enter here through OnDeactivate; the flag turns that second call into a no-op.
        /// </summary>
        public void CloseDropdown(bool enactChanges)
        {
            if (m_DropDownClosed)
            {
                return;
            }

            // Escape restores the snapshot taken on activation, but only if the item count has not
            // changed since then.
            if (!enactChanges
                && m_CheckedStates.NotEmpty()
                && m_CheckedStates.Length == m_Tuples.Count)
            {
                for (int i = 0; i < m_Tuples.Count; i++)
                {
                    // Each restored box whose state differs raises CheckStateChanged, and so
                    // ItemCheckStateChanged.
                    m_Tuples[i].Item2.CheckState = m_CheckedStates[i];
                }
            }

            m_DropDownClosed = true;
            m_ParentCheckedComboBox.Focus();
            this.Hide();
            // The parent only checks the argument type, so AssignValues is not read there.
            m_ParentCheckedComboBox.HandleDropDownClosed(new CheckedComboBoxEventArgs(null, false));
        }

        #endregion

        #region Override Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // With no items, the designer's single placeholder row is left as it is.
            if (m_Tuples.Count <= 0)
            {
                return;
            }

            // Layout is suspended while the rows are rebuilt, so it runs once at the end.
            this.SuspendLayout();
            m_TableLayoutPanel.SuspendLayout();

            // Clearing first drops the designer's placeholder row and any earlier rows, so the new
            // rows start at index 0.
            m_TableLayoutPanel.Controls.Clear();
            m_TableLayoutPanel.RowCount = 0;
            m_TableLayoutPanel.RowStyles.Clear();

            foreach (Tuple<object, MaximCheckBox> _tuple in m_Tuples)
            {
                // AutoSize lets each row take its box's height. The parameterless RowStyle uses
                // SizeType.AutoSize, so rows stack at their natural height.
                _tuple.Item2.AutoSize = true;
                _tuple.Item2.Dock = DockStyle.Fill;
                m_TableLayoutPanel.RowStyles.Add(new RowStyle());
                // The post-increment places rows at 0, 1, 2… while RowCount grows to match.
                m_TableLayoutPanel.Controls.Add(_tuple.Item2, 0, m_TableLayoutPanel.RowCount++);
            }

            // Each container resumes without an immediate layout and then lays out explicitly, the
            // inner table before the form, so the form sizes itself to the table's final size.
            m_TableLayoutPanel.ResumeLayout(performLayout: false);
            m_TableLayoutPanel.PerformLayout();
            this.ResumeLayout(performLayout: false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each activation opens the drop-down and snapshots every check state, for Escape and
        /// ValueChanged.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);  
            m_DropDownClosed = false;
            m_CheckedStates = m_Tuples.Select(_tuple => _tuple.Item2.CheckState).ToArray();
            this.Focus();
        }
    
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            
            // Plain deactivation, such as clicking elsewhere, keeps the changes; only Escape
            // reverts.
            if (e is CheckedComboBoxEventArgs)
            {
                // An argument of this type carries its own choice: AssignValues false reverts the
                // states as Escape does.
                CloseDropdown(((CheckedComboBoxEventArgs)e).AssignValues);
            }
            else
            {
                CloseDropdown(true);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Both keys are marked handled before the base runs, so KeyDown subscribers see
            // Handled already set.
            if (e.KeyCode == Keys.Enter)
            {
                CloseDropdown(true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                CloseDropdown(false);
                e.Handled = true;
            }

            base.OnKeyDown(e);
        }

        #endregion

        #region Helper Methods

        int TupleIndexOfItem(object item)
        {
            for (int i = 0; i < m_Tuples.Count; i++)
            {
                // Equals compares values, so a boxed value or an equal but separate string is
                // found. The item overloads throw ArgumentOutOfRangeException on a -1.
                if (object.Equals(m_Tuples[i].Item1, item))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns -1 for a box that is no longer listed, such as one removed by ClearAllItems;
        /// both handlers use this to ignore such a box.
        /// </summary>
        int TupleIndexOfCheckBox(MaximCheckBox checkBox)
        {
            for (int i = 0; i < m_Tuples.Count; i++)
            {
                if (m_Tuples[i].Item2 == checkBox)
                {
                    return i;
                }
            }

            return -1;
        }

        #endregion

        #region Event Handlers

        private void CheckBox_Click(object sender, EventArgs e)
        {
            MaximCheckBox _checkBox = (MaximCheckBox)sender;

            // Ignores clicks from boxes that are no longer listed.
            int _index = TupleIndexOfCheckBox(_checkBox);
            if (_index < 0)
            {
                return;
            }

            // With CheckOnClick off, only ItemClick is raised, leaving any state change to its
            // subscribers.
            if (CheckOnClick)
            {
                // AutoCheck is off, so this is the only place a click changes the state. The
                // change raises ItemCheckStateChanged before the ItemClick below.
                _checkBox.Checked = _checkBox.Checked.Toggle();
            }

            ItemClick.RaiseEvent(m_Tuples[_index].Item1);
        }

        private void CheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            MaximCheckBox _checkBox = (MaximCheckBox)sender;

            int _index = TupleIndexOfCheckBox(_checkBox);
            if (_index < 0)
            {
                return;
            }

            // Fires for every state change on a listed box, whether it comes from a click,
            // SetItemCheckState or an Escape restore.
            ItemCheckStateChanged.RaiseEvent(m_Tuples[_index].Item1);
        }

        #endregion

        #endregion

        /// <summary>
        /// Disposing the form base also disposes its child controls, including any check boxes
        /// placed in the table.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds a padded, auto-scrolling panel holding a one-column table docked to its top;
        /// OnLoad replaces the table's rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_Panel = new System.Windows.Forms.Panel();
            this.m_TableLayoutPanel = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_Panel
            // 
            this.m_Panel.AutoScroll = true;
            this.m_Panel.AutoSize = true;
            this.m_Panel.Controls.Add(this.m_TableLayoutPanel);
            this.m_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Panel.Location = new System.Drawing.Point(0, 0);
            this.m_Panel.Margin = new System.Windows.Forms.Padding(0);
            this.m_Panel.Name = "m_Panel";
            this.m_Panel.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.m_Panel.Size = new System.Drawing.Size(284, 262);
            this.m_Panel.TabIndex = 0;
            // 
            // m_TableLayoutPanel
            // 
            this.m_TableLayoutPanel.AutoSize = true;
            this.m_TableLayoutPanel.ColumnCount = 1;
            this.m_TableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TableLayoutPanel.Location = new System.Drawing.Point(4, 3);
            this.m_TableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanel.Name = "m_TableLayoutPanel";
            this.m_TableLayoutPanel.RowCount = 1;
            this.m_TableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanel.Size = new System.Drawing.Size(276, 0);
            this.m_TableLayoutPanel.TabIndex = 0;
            // 
            // CheckedComboBoxDropDown
            // 
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.m_Panel);
            this.Name = "CheckedComboBoxDropDown";
            this.m_Panel.ResumeLayout(false);
            this.m_Panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_Panel;
        /// <summary>
        /// Resolves to this library's TableLayoutPanel, because types in the enclosing namespace
        /// take precedence over those brought in by the System.Windows.Forms using directive.
        /// </summary>
        private TableLayoutPanel m_TableLayoutPanel;
    }
}
