/*
 * Shows registers, and on request their bits, as rows of a data-bound grid. A value can be edited
 * in the Hex column or in a detail form, and read, write or reset of selected or shown items is
 * started from a context menu. Every row ever created stays in m_AllRowStore. FilterList copies
 * the subset that matches the slave, location and ShowBits settings into the grid's BindingList,
 * and SortRow reorders that list so each bit row follows its register. Bulk changes belong between
 * BeginDataSourceEdit and EndDataSourceEdit, which nest, silence list events and layout, and
 * rebind once at the end. Each register row listens to its register's ValueChanged so the shown
 * Hex and Meaning cells follow the data, and accepted value edits are reported through
 * HexColumnChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Resources;

namespace TelneVo.Extensions
{
    /// <summary>
    /// The control owns one Tap (UpdateTap) that counts update suspensions and one BoolCounter that
    /// counts nested source edits. The grid, its seven columns and the menu items come from
    /// InitializeComponent; the constructor then rewires the menu and the data source.
    /// </summary>
    public class RegisterGridView : ExtUserControlBase, IRegisterListView, IUpdateTap
    {
        /// <summary>
        /// Payload of HexColumnChanged, raised both when a Hex cell edit is accepted and when the
        /// detail form closes having changed its target's value.
        /// </summary>
        public class HexColumnChangedEventArgs : EventArgs
        {
            public IRegisterOrBit Target;
            /// <summary>
            /// Integer value of the target before the change; NewValue is the value after it, so
            /// the pair lets a listener undo or log the change.
            /// </summary>
            public int OriginalValue;
            public int NewValue;
        }

        #region Nested Types

        /// <summary>
        /// The rows' list names its columns by DataSourceRow: Mono's grid would otherwise take them
        /// from the first row's own type, and a register row and a bit row differ.
        /// </summary>
        private class DataSourceRowList : BindingList<DataSourceRow>, ITypedList
        {
            /// <summary>
            /// Column properties always come from DataSourceRow, whatever the list accessors or the
            /// rows' runtime types are.
            /// </summary>
            public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) { return TypeDescriptor.GetProperties(typeof(DataSourceRow)); }
            public string GetListName(PropertyDescriptor[] listAccessors) { return string.Empty; }
        }

        /// <summary>
        /// One grid row wrapping one register or bit. The grid finds its cells by property name,
        /// and the constructor sets each column's DataPropertyName to a COLUMN member's name, so
        /// DEVADDR through DESC must keep exactly those names.
        /// </summary>
        private abstract class DataSourceRow : IDisposable, INotifyPropertyChanged, IHasRegisterOrBit, IHasRegisterOrBit<IRegisterOrBit>, IValueDescriptable
        {
            public event PropertyChangedEventHandler PropertyChanged;

            public bool IsRegisterRow { get { return (this is RegisterGridView.RegisterRow); } }
            public bool IsBitRow { get { return (this is RegisterGridView.BitRow); } }
            public IRegisterOrBit RegisterOrBit { get; private set; }
            public abstract ValueDescriptor ValueDescriptor { get; }
            /// <summary>
            /// Parses the text in HEX with TryConvertSigned and passes the result through the
            /// element's BitMask. It yields null when the text does not convert or when the masked
            /// value equals the current IntValue, so CellEndEdit writes only real changes.
            /// </summary>
            public int? NewValue
            {
                get
                {
                    int value;
                    if (!HEX.TryConvertSigned(out value)) return null;

                    value = RegisterOrBit.BitMask(value);
                    if (value == RegisterOrBit.IntValue) return null;

                    return value;
                }
            }
            public abstract string DEVADDR { get; }
            public abstract string REGADDR { get; }
            public abstract string NAME { get; }
            public abstract string BITS { get; }
            /// <summary>
            /// The only settable column: the grid writes the user's typed text here, and
            /// NotifyValueChanged overwrites it from the element's current value.
            /// </summary>
            public string HEX { get; set; }
            public abstract string MEANING { get; }
            public abstract string DESC { get; }

            /// <summary>
            /// HEX is filled from the element at creation. After that it changes only through a
            /// grid edit or NotifyValueChanged.
            /// </summary>
            protected DataSourceRow(IRegisterOrBit valuableDevElement)
            {
                RegisterOrBit = valuableDevElement;
                HEX = RegisterOrBit.GetBitValueHexString();
            }

            public virtual void Dispose() { }

            /// <summary>
            /// Raised through GUIThreading.RaiseEvent with PropertyChanged wrapped as an
            /// EventHandler; nothing is raised while no one is subscribed.
            /// </summary>
            private void NotifyPropertyChanged(string propertyName)
            {
                if (PropertyChanged == null) return;
                GUIThreading.RaiseEvent(new EventHandler<PropertyChangedEventArgs>(PropertyChanged.Invoke), this, new PropertyChangedEventArgs(propertyName));
            }

            /// <summary>
            /// Discards any edit text by reloading HEX from the element, then tells the grid to
            /// refresh the Hex cell. Meaning is refreshed only when the row reports a value
            /// description, because it depends on that description.
            /// </summary>
            public static void NotifyValueChanged(DataSourceRow dataSrcRow)
            {
                dataSrcRow.HEX = dataSrcRow.RegisterOrBit.GetBitValueHexString();
                dataSrcRow.NotifyPropertyChanged(COLUMN.HEX.ToString());

                if (!dataSrcRow.ValueDescriptionAvailable()) return;
                dataSrcRow.NotifyPropertyChanged(COLUMN.MEANING.ToString());
            }

            public static void NotifyValueChanged(IEnumerable<DataSourceRow> dataSrcRows)
            {
                dataSrcRows.ForEach(NotifyValueChanged);
            }
        }

        /// <summary>
        /// Column identities. The numeric value is used as the grid column index and the name as
        /// the bound property, so the order must match the column order in InitializeComponent.
        /// </summary>
        protected enum COLUMN
        {
            DEVADDR,
            REGADDR,
            NAME,
            BITS,
            HEX,
            MEANING,
            DESC,
        }

        /// <summary>
        /// A row for a whole register. When the register has a delegable bit, the row shows that
        /// bit's index, meaning, description and value descriptor, because AddSource then creates
        /// no bit rows for it. Otherwise those columns are empty.
        /// </summary>
        private class RegisterRow : DataSourceRow, IHasRegister, IHasRegisterOrBit<Register>
        {
            public Register Register { get { return (Register)RegisterOrBit; } }

            public override ValueDescriptor ValueDescriptor
            {
                // Null when the register has no delegable bit, so a plain register row offers no
                // value description.
                get { return Register.HasDelegableBit ? Register.DelegableBit.ValueDescriptor : null; }
            }

            public override string DEVADDR { get { return Register.Slave.Name; } }

            public override string REGADDR { get { return Register.GetAddressHexString(); } }

            public override string NAME { get { return Register.Name; } }

            public override string BITS
            {
                get { return Register.HasDelegableBit ? Register.DelegableBit.GetBitIndexString() : string.Empty; }
            }

            public override string MEANING
            {
                get { return Register.HasDelegableBit ? Register.DelegableBit.DecodedBitValueToHumanValueString(true) : string.Empty; }
            }

            public override string DESC
            {
                get { return Register.HasDelegableBit ? Register.DelegableBit.Description : String.Empty; }
            }

            public RegisterRow(Register register) : base(register)
            {
            }
            
            /// <summary>
            /// Typed view of the same element, so generic helpers over
            /// IHasRegisterOrBit&lt;Register&gt; get a Register without casting.
            /// </summary>
            Register IHasRegisterOrBit<Register>.RegisterOrBit { get { return Register; } }

            /// <summary>
            /// Hashes as its register. Equals is left as reference equality, so lookups such as
            /// Contains rely on AddRegisterRow handing back the same row object for a register.
            /// </summary>
            public override int GetHashCode()
            {
                return Register.GetHashCode();
            }

            /// <summary>
            /// Built with New from the row type's name, "#" and the register's FullID, for
            /// debugging and display in tools.
            /// </summary>
            public override string ToString()
            {
                return typeof(RegisterGridView.RegisterRow).Name.New("#", Register.FullID);
            }
        }

        /// <summary>
        /// A row for one bit of a register without a delegable bit. Slave and register columns stay
        /// empty so that, after sorting, the bit reads as a child line under its register row.
        /// </summary>
        private class BitRow : DataSourceRow, IHasBit, IHasRegisterOrBit<Bit>
        {
            public Bit Bit { get { return (Bit)RegisterOrBit; } }

            public override ValueDescriptor ValueDescriptor { get { return Bit.ValueDescriptor; } }

            public override string DEVADDR { get { return String.Empty; } }

            public override string REGADDR { get { return String.Empty; } }

            /// <summary>
            /// The four spaces and dot indent the bit name beneath its register's name.
            /// </summary>
            public override string NAME { get { return "    ." + Bit.Name; } }

            public override string BITS { get { return Bit.GetBitIndexString(); } }

            public override string MEANING { get { return Bit.DecodedBitValueToHumanValueString(true); } }

            public override string DESC { get { return Bit.Description; } }

            public BitRow(Bit bit) : base(bit)
            {
            }

            /// <summary>
            /// Typed view of the same element as Bit, for generic helpers over
            /// IHasRegisterOrBit&lt;Bit&gt;.
            /// </summary>
            Bit IHasRegisterOrBit<Bit>.RegisterOrBit { get { return Bit; } }

            public override int GetHashCode()
            {
                return Bit.GetHashCode();
            }

            public override string ToString()
            {
                return typeof(RegisterGridView.BitRow).Name.New("#", Bit.FullID);
            }
        }

        /// <summary>
        /// Orders rows by their register, as decided by CompareReg in a subclass, so that each bit
        /// row groups with its own register row. The sign is applied through sortOrderValue.
        /// </summary>
        private abstract class DataSourceRowComparer : IComparer<DataSourceRow>
        {
            /// <summary>
            /// Four shared, stateless instances, one per key and direction; SortRow hands them to
            /// OrderBy.
            /// </summary>
            public static RegisterAddressComparer RegisterAddressAscendingComparer = new RegisterAddressComparer(SortOrder.Ascending);
            public static RegisterAddressComparer RegisterAddressDescendingComparer = new RegisterAddressComparer(SortOrder.Descending);
            public static RegisterNameComparer RegisterNameAscendingComparer = new RegisterNameComparer(SortOrder.Ascending);
            public static RegisterNameComparer RegisterNameDescendingComparer = new RegisterNameComparer(SortOrder.Descending);

            /// <summary>
            /// Anything other than Descending, including SortOrder.None, gives the ascending
            /// comparer.
            /// </summary>
            public static RegisterAddressComparer GetRegisterAddressComparer(SortOrder sortOrder)
            {
                return sortOrder == SortOrder.Descending ?
                    RegisterAddressDescendingComparer : RegisterAddressAscendingComparer;
            }

            public static RegisterNameComparer GetRegisterNameComparer(SortOrder sortOrder)
            {
                return sortOrder == SortOrder.Descending ?
                    RegisterNameDescendingComparer : RegisterNameAscendingComparer;
            }

            private int sortOrderValue;
            /// <summary>
            /// Stored as a sign multiplier: -1 for Descending, 1 for Ascending or None.
            /// </summary>
            protected SortOrder SortOrder { set { sortOrderValue = (value == SortOrder.Descending) ? -1 : 1; } }

            /// <summary>
            /// Register rows compare by register. Bit rows compare by their register, or by bit
            /// when both share one. A register row against a bit row compares the register with the
            /// bit's register, so a register and its own bits tie at 0, and OrderBy, which is
            /// stable, keeps them in list order. Rows are added register first, so the register
            /// stays on top.
            /// </summary>
            public int Compare(DataSourceRow x, DataSourceRow y)
            {
                if (x.IsRegisterRow && y.IsRegisterRow)
                    return sortOrderValue * CompareReg(((RegisterRow)x).Register, ((RegisterRow)y).Register);

                if (x.IsBitRow && y.IsBitRow)
                {
                    // Bits within one register are ordered by the negated Bit.CompareTo and ignore
                    // sortOrderValue, so their order under the register is the same in both
                    // directions.
                    if (((BitRow)x).Bit.Register == ((BitRow)y).Bit.Register)
                        return -(((BitRow)x).Bit).CompareTo(((BitRow)y).Bit);

                    return sortOrderValue * CompareReg(((BitRow)x).Bit.Register, ((BitRow)y).Bit.Register);
                }

                // Mixed pair: one side is a register row and the other a bit row, so only the two
                // registers are compared.
                if (x.IsRegisterRow)
                    return sortOrderValue * CompareReg(((RegisterRow)x).Register, ((BitRow)y).Bit.Register);

                return sortOrderValue * CompareReg(((BitRow)x).Bit.Register, ((RegisterRow)y).Register);
            }

            protected abstract int CompareReg(Register x, Register y);
        }

        private class RegisterAddressComparer : DataSourceRowComparer
        {
            public RegisterAddressComparer(SortOrder sortOrder)
            {
                SortOrder = sortOrder;
            }

            /// <summary>
            /// Rows of different slaves are ordered by slave address. Register address decides only
            /// within a slave.
            /// </summary>
            protected override int CompareReg(Register x, Register y)
            {
                if (x.Slave != y.Slave)
                    return x.Slave.Address.CompareTo(y.Slave.Address);

                return x.Address.CompareTo(y.Address);
            }
        }

        private class RegisterNameComparer : DataSourceRowComparer
        {
            public RegisterNameComparer(SortOrder sortOrder)
            {
                SortOrder = sortOrder;
            }

            /// <summary>
            /// As with address sorting, slave address comes first; within a slave the register
            /// names are compared with string.CompareTo, which is culture-sensitive.
            /// </summary>
            protected override int CompareReg(Register x, Register y)
            {
                if (x.Slave != y.Slave)
                    return x.Slave.Address.CompareTo(y.Slave.Address);

                return x.Name.CompareTo(y.Name);
            }
        }

        /// <summary>
        /// Keys for menu items. The low byte holds plain item numbers (1 to 6) that are compared
        /// with ==, not combined. The high byte holds IO bits: 0x100 marks "all shown", and bits
        /// 0x200 and 0x400 give the operation, with Reset being both (0x600).
        /// </summary>
        [Flags]
        public enum ContextMenuKey
        {
            None = 0,
            /// <summary>
            /// SelectAll to ShowHideBits are identifiers only; values such as 3 and 5 share bits
            /// with others, so they are tested with equality, never HasFlag.
            /// </summary>
            SelectAll = 1,
            Detail = 2,
            EditHEX = 3,
            SortByRegister = 4,
            SortByName = 5,
            ShowHideBits = 6,
            Bits = ShowHideBits,

            /// <summary>
            /// Set on the "all" variants: GetDevElementsIOContextMenuItem then uses every shown
            /// register instead of the selection.
            /// </summary>
            IOAll = 0x100,
            // The panels' names: AppendAll extends an operation to the whole list; ByGroup (the
            // whole list) and ByName (named rows) together cover every IO item. ByName stands
            // before Reset so that Enum.GetName of 0x600 still gives "Reset".
            AppendAll = IOAll,
            ByGroup = IOAll,
            IOOPMask = 0x600,
            ByName = IOOPMask,
            Read = 0x200,
            Write = 0x400,
            Reset = 0x600,

            /// <summary>
            /// ReadAll is 0x300, so masking with IOOPMask gives 0x200 (Read) and HasFlag(IOAll) is
            /// true; ResetAll is 0x700 and masks to 0x600 (Reset).
            /// </summary>
            ReadAll = Read | IOAll,
            WriteAll = Write | IOAll,
            ResetAll = Reset | IOAll,

            /// <summary>
            /// Any key with a bit in 0xFF00 is an IO operation. PromptContextMenuItem asks for
            /// confirmation only for those.
            /// </summary>
            IOMask = 0xFF00,
        }
        #endregion Nested Types

        #region Private Fields

        /// <summary>
        /// Hex cells use the DIRTY set while the element's value is dirty. Meaning cells use the
        /// EDITABLE set for writeable elements. Every other cell uses the NORMAL set (see
        /// dataGridView_CellFormatting).
        /// </summary>
        private static readonly Color NORMAL_FORECOLOR = BradaTec.MainText;
        private static readonly Color NORMAL_BACKCOLOR = BradaTec.Background;
        private static readonly Color NORMAL_SELECTION_FORECOLOR = BradaTec.MainText;
        private static readonly Color NORMAL_SELECTION_BACKCOLOR = BradaTec.AlternateBackground;
        private static readonly Color DIRTY_FORECOLOR = BradaTec.MainText;
        private static readonly Color DIRTY_BACKCOLOR = BradaTec.Warning;
        private static readonly Color DIRTY_SELECTION_FORECOLOR = BradaTec.Background;
        private static readonly Color DIRTY_SELECTION_BACKCOLOR = BradaTec.MouseoverLink;
        private static readonly Color EDITABLE_FORECOLOR = BradaTec.MainText;
        private static readonly Color EDITABLE_BACKCOLOR = BradaTec.LightTeal;
        private static readonly Color EDITABLE_SELECTION_FORECOLOR = BradaTec.MainText;
        private static readonly Color EDITABLE_SELECTION_BACKCOLOR = BradaTec.Teal;

        // Tip
        private TipPopUp m_Tip = new TipPopUp();
        /// <summary>
        /// Cell whose tip was last requested, -1 in both fields when no tip is shown.
        /// </summary>
        private int m_TooltipRow = -1;
        private int m_TooltipColumn = -1;

        // Show bit
        private Observable<bool> m_ShowBits = new Observable<bool>(false);
        /// <summary>
        /// Nesting depth of BeginDataSourceEdit/EndDataSourceEdit. Its BoolValue is also read by
        /// CellEndEdit to ignore edits that end while the source is being rebuilt.
        /// </summary>
        private BoolCounter m_InUpdatingSource = new BoolCounter();

        private bool m_ValueEditable = true;
        private bool m_AllowToggleShowingBits = true;
        /// <summary>
        /// Set only by the Edit HEX command and cleared by the next CellEndEdit, so only an edit
        /// started through that command is committed.
        /// </summary>
        private bool HexCellEditEnabled { get; set; }
        /// <summary>
        /// Element being edited in the open detail form; null when no form is open or when the form
        /// closed other than by the user.
        /// </summary>
        IRegisterOrBit EditFormTarget { get; set; }
        /// <summary>
        /// Element value captured when the detail form opened; compared with TargetValueAfterEdit
        /// when the form is disposed.
        /// </summary>
        private int TargetValueBeforeEdit { get; set; }
        /// <summary>
        /// Reads the live value, so it reflects whatever the detail form wrote into the element.
        /// </summary>
        private int TargetValueAfterEdit { get { return EditFormTarget.IntValue; } }
        /// <summary>
        /// Top visible row saved by the outermost BeginDataSourceEdit and restored by the matching
        /// EndDataSourceEdit; -1 means nothing saved.
        /// </summary>
        private int m_FirstDisplayedScrollingRowIndex = -1;

        /// <summary>
        /// Every row created for the current source, register and bit rows alike, whether or not it
        /// is shown. The grid's BindingList holds the filtered subset.
        /// </summary>
        private List<DataSourceRow > m_AllRowStore = new List<DataSourceRow>();
        #endregion Private Fields

        #region Public Constructors
        /// <summary>
        /// The designer builds the grid first; colours, sort column and menu follow, then columns
        /// are bound to properties and the data source is attached while both the update tap and
        /// the source-edit counter are held.
        /// </summary>
        public RegisterGridView()
        {
            InitializeComponent();
            this.m_DataGridViewEx.BackgroundColor = BradaTec.InactiveSelection;
            this.m_DataGridViewEx.GridColor = BradaTec.Outline;

            // The ShowBits handler is attached only at the end of the constructor, so this
            // assignment runs no handler.
            ShowBits = false;
            // Replaces the designer's column 0 with the Name column as the initial sort column.
            SortColumnIndex = (int)COLUMN.NAME;

            m_DetailToolStripMenuItem.Font = FontManager.GetFont(TelneVoFontType.PrimaryNormalBold, FontStyle.Bold);

            // The menu shown at runtime is this RegisterGridViewContextMenu, not the designer's
            // contextMenuStrip. Each item is registered with its key so that handlers and
            // PerformClick can find it by key.
            ContextMenuStrip = new RegisterExplorerView.RegisterGridViewContextMenu(components);
            ContextMenuStrip.RegisterGridView = this;
            ContextMenuStrip.AddItem(m_DetailToolStripMenuItem, ContextMenuKey.Detail, DetailToolStripMenuItem_Click);
            ContextMenuStrip.AddItem(m_EditHEXToolStripMenuItem, ContextMenuKey.EditHEX, EditHEXToolStripMenuItem_Click);
            ContextMenuStrip.AddItem(m_ReadToolStripMenuItem, ContextMenuKey.Read, IOToolStripMenuItem_Click);
            ContextMenuStrip.AddItem(m_WriteToolStripMenuItem, ContextMenuKey.Write, IOToolStripMenuItem_Click);
            ContextMenuStrip.AddItem(m_ResetToolStripMenuItem, ContextMenuKey.Reset, IOToolStripMenuItem_Click);
            ContextMenuStrip.AddItem(m_ReadAllToolStripMenuItem, ContextMenuKey.ReadAll, IOToolStripMenuItem_Click);
            ContextMenuStrip.AddItem(m_WriteAllToolStripMenuItem, ContextMenuKey.WriteAll, IOToolStripMenuItem_Click);
            ContextMenuStrip.AddItem(m_ResetAllToolStripMenuItem, ContextMenuKey.ResetAll, IOToolStripMenuItem_Click);
            ContextMenuStrip.AddItem(m_SelectAllToolStripMenuItem, ContextMenuKey.SelectAll, SelectAllToolStripMenuItem_Click);
            ContextMenuStrip.AddItem(m_ShowHideBitsToolStripMenuItem, ContextMenuKey.ShowHideBits, ShowHideBitsToolStripMenuItem_Click);
            // The "Sort all" parent has key None and no handler; only its two sub-items act.
            ContextMenuStrip.AddItem(sortToolStripMenuItem, ContextMenuKey.None, null);
            ContextMenuStrip.AddItem(sortByRegisterToolStripMenuItem, ContextMenuKey.SortByRegister, OnSortClick);
            ContextMenuStrip.AddItem(sortByNameToolStripMenuItem, ContextMenuKey.SortByName, OnSortClick);
            
            // The Tap calls the static callbacks below when it is suspended or resumed, with
            // itself as sender.
            UpdateTap = new Tap(this, onUpdateTapSuspended, onUpdateTapResumed);

            // Both flags are held only for the using block, so binding the columns and data source
            // neither counts as a source edit nor triggers update work.
            using (UpdateTap.GetOneTimeFlag())
            using (m_InUpdatingSource.GetOneTimeFlag())
            {
                // Define the columns
                EnumTool.ForEach<COLUMN>(_column =>
                    this.m_DataGridViewEx.Columns[(int)_column].DataPropertyName = _column.ToString());

                // Register the source
                m_DataGridViewEx.AutoGenerateColumns = false;
                // AutoGenerateColumns is off, so only the seven designer columns exist, and
                // DataSourceRowList names the properties they bind to.
                m_DataGridViewEx.DataSource = new DataSourceRowList();
            }
            // From here on, every change of ShowBits restyles the grid and raises
            // ShowBitsPropertyChanged.
            m_ShowBits.ValueChanged += onShowBitsValueChanged;
        }

        /// <summary>
        /// Empties the shown list, detaches from every register's ValueChanged, then drops all
        /// rows.
        /// </summary>
        public void Clear()
        {
            ((BindingList<DataSourceRow>)m_DataGridViewEx.DataSource).Clear();
            // Must run before m_AllRowStore.Clear, because RegisterRowStore reads the store
            // lazily.
            UnhookRegisterRows(RegisterRowStore);
            m_AllRowStore.Clear();
        }

        /// <summary>
        /// Forwards subscriptions to the runtime menu's Opening event, so callers can cancel or
        /// adjust the menu before it shows.
        /// </summary>
        public event CancelEventHandler ContextMenuOpening
        {
            add { ContextMenuStrip.Opening += value; }
            remove { ContextMenuStrip.Opening -= value; }
        }

        public event System.EventHandler<CancelEventArgs> ContextMenuItemPrompt
        {
            add { ContextMenuStrip.Prompt += value; }
            remove { ContextMenuStrip.Prompt -= value; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RegisterExplorerView.RegisterGridViewContextMenu ContextMenuStrip { get; private set; }

        /// <summary>
        /// Non-IO keys never prompt and return true. IO keys return the user's answer from
        /// RegisterExplorerView.PromptToIO.
        /// </summary>
        public bool PromptContextMenuItem(ContextMenuKey key)
        {
            return ((key & ContextMenuKey.IOMask) == 0) || PromptToIOContextMenuItem(key);
        }

        /// <summary>
        /// Gives "list" when no group name is set, otherwise the group name in double quotes. It is
        /// used as the "in ..." part of IO command text.
        /// </summary>
        private string GetContextMenuItemTargetDomain()
        {
            return ShowingGroup.IsNotMeaningful() ? "list" : ShowingGroup.EncloseDoubleQutoes();
        }

        /// <summary>
        /// "all" when every shown row is selected, the quoted FullID of the only selected row, or
        /// "selected". Example: 1 of 5 rows selected gives the row's quoted FullID, 3 of 5 gives
        /// "selected", 5 of 5 gives "all".
        /// </summary>
        private string GetContextMenuItemSelectedTargetName()
        {
            if (SelectedCount >= ShowingCount) return "all";
            if (SelectedCount == 1)
            {
                var rowDataSrc = (m_DataGridViewEx.SelectedRows[0].DataBoundItem as DataSourceRow);
                return rowDataSrc.RegisterOrBit.FullID.EncloseDoubleQutoes();
            }
            return "selected";
        }

        /// <summary>
        /// Chooses the elements an IO command acts on.
        /// </summary>
        private IEnumerable<IRegisterOrBit> GetDevElementsIOContextMenuItem(ContextMenuKey key)
        {
            IEnumerable<IRegisterOrBit> devElements;
            // "All" commands take every shown register, not the shown bit rows; other commands
            // take the selected registers and bits.
            if (key.HasFlag(ContextMenuKey.IOAll)) devElements = ShowingRegisters;
            else devElements = SelectedRegistersAndBits;

            return devElements;
        }

        /// <summary>
        /// Builds the human-readable command from the operation name and the scope. Examples:
        /// ReadAll with no group gives "Read all in list"; Write on one selected element gives
        /// Write followed by its quoted FullID; Reset on three gives "Reset selected in list".
        /// </summary>
        private string GetIOContextMenuItemCommand(ContextMenuKey key, IEnumerable<IRegisterOrBit> devElements)
        {
            string command = Enum.GetName(typeof(ContextMenuKey), key & ContextMenuKey.IOOPMask);
            if (key.HasFlag(ContextMenuKey.IOAll))
                command = command.New(" all in ", GetContextMenuItemTargetDomain());
            else if (devElements.Count() == 1)
                command = command.New(" ", devElements.Single().FullID.EncloseDoubleQutoes());
            else
                command = command.New(" selected in ", GetContextMenuItemTargetDomain());

            return command;
        }

        /// <summary>
        /// Builds the same element set and command text that IOToolStripMenuItem_Click uses, so the
        /// prompt describes exactly the operation that will run.
        /// </summary>
        private bool PromptToIOContextMenuItem(ContextMenuKey key)
        {
            IEnumerable<IRegisterOrBit> devElements = GetDevElementsIOContextMenuItem(key);
            string command = GetIOContextMenuItemCommand(key, devElements);

            return RegisterExplorerView.PromptToIO(this.FindForm(), command);
        }

        /// <summary>
        /// Rebuilds the menu for each right-click from the clicked row, the selection and the view
        /// settings, then shows it at the click point.
        /// </summary>
        private void ShowContextMenu(Point point)
        {
            int rowIndex = this.m_DataGridViewEx.HitTest(point.X, point.Y).RowIndex;
            // A click on the header or on empty grid area opens no menu.
            if (rowIndex < 0) return; 

            var row = this.m_DataGridViewEx.Rows[rowIndex];
            var rowDataSrc = (row.DataBoundItem as DataSourceRow);
            var devElement = rowDataSrc.RegisterOrBit;
            ContextMenuStrip.DataGridViewRow = row;
            // Clears the previous contents; items are then added back in display order with
            // separators between groups.
            ContextMenuStrip.ExcludeAllItems();
            // Single-row and selection commands appear only when the clicked row is part of the
            // selection; a click on an unselected row offers only the "all", select, sort and bits
            // items.
            if (row.Selected)
            {
                if (SelectedCount == 1)
                {
                    m_DetailToolStripMenuItem.Text = "Detail " + GetContextMenuItemSelectedTargetName();
                    ContextMenuStrip.IncludeItem(m_DetailToolStripMenuItem);
                    m_EditHEXToolStripMenuItem.Text = "Edit HEX " + GetContextMenuItemSelectedTargetName();
                    m_EditHEXToolStripMenuItem.Enabled = devElement.Writeable;
                    ContextMenuStrip.IncludeItem(m_EditHEXToolStripMenuItem);
                }
                // Per-selection IO is shown only while not every row is selected. Each item is
                // enabled when at least one selected element supports that operation.
                if (SelectedCount < ShowingCount)
                {// no need to select all again if select all has been done
                    ContextMenuStrip.SeparateItem();
                    m_ReadToolStripMenuItem.Text = "Read " + GetContextMenuItemSelectedTargetName();
                    m_ReadToolStripMenuItem.Enabled = SelectedRegistersAndBits.Any(_devElement => _devElement.Readable);
                    ContextMenuStrip.IncludeItem(m_ReadToolStripMenuItem);

                    m_WriteToolStripMenuItem.Text = "Write " + GetContextMenuItemSelectedTargetName();
                    m_WriteToolStripMenuItem.Enabled = SelectedRegistersAndBits.Any(_devElement => _devElement.Writeable);
                    ContextMenuStrip.IncludeItem(m_WriteToolStripMenuItem);

                    m_ResetToolStripMenuItem.Text = "Reset " + GetContextMenuItemSelectedTargetName();
                    m_ResetToolStripMenuItem.Enabled = SelectedRegistersAndBits.Any(_devElement => _devElement.Resetable);
                    ContextMenuStrip.IncludeItem(m_ResetToolStripMenuItem);
                }
            }

            // The "all" operations are always listed, enabled when any shown register or bit
            // supports them.
            ContextMenuStrip.SeparateItem();
            m_ReadAllToolStripMenuItem.Enabled = ShowingRegistersAndBits.Any(_devElement => _devElement.Readable);
            ContextMenuStrip.IncludeItem(m_ReadAllToolStripMenuItem);
            m_WriteAllToolStripMenuItem.Enabled = ShowingRegistersAndBits.Any(_devElement => _devElement.Writeable);
            ContextMenuStrip.IncludeItem(m_WriteAllToolStripMenuItem);
            m_ResetAllToolStripMenuItem.Enabled = ShowingRegistersAndBits.Any(_devElement => _devElement.Resetable);
            ContextMenuStrip.IncludeItem(m_ResetAllToolStripMenuItem);

            // Select all is hidden once everything is already selected.
            if (SelectedCount < ShowingCount)
            {
                ContextMenuStrip.SeparateItem();
                ContextMenuStrip.IncludeItem(m_SelectAllToolStripMenuItem);
            }

            ContextMenuStrip.SeparateItem();

            ContextMenuStrip.IncludeItem(this.sortToolStripMenuItem);
            // Check marks show which key the list is currently sorted by; other sort columns check
            // neither.
            this.sortByRegisterToolStripMenuItem.Checked = SortColumnIndex == (int)COLUMN.REGADDR;
            this.sortByNameToolStripMenuItem.Checked = SortColumnIndex == (int)COLUMN.NAME;


            if (AllowToggleShowingBits)
            {
                ContextMenuStrip.SeparateItem();
                m_ShowHideBitsToolStripMenuItem.Text = (ShowBits ? "Hide" : "Show") + " bits";
                ContextMenuStrip.IncludeItem(m_ShowHideBitsToolStripMenuItem);
            }

            // Nothing is shown if no item ended up in the menu.
            if (ContextMenuStrip.Empty) return;
            ContextMenuStrip.Show(this.m_DataGridViewEx, point);
        }

        /// <summary>
        /// SelectionChanged forwards the grid's event. DataSourceEditStarted and
        /// DataSourceEditCompleted bracket the outermost source edit. HexColumnChanged reports
        /// accepted value edits.
        /// </summary>
        public event EventHandler SelectionChanged;
        public event EventHandler DataSourceEditStarted;
        public event EventHandler DataSourceEditCompleted;
        public event EventHandler ShowBitsPropertyChanged;
        public event EventHandler<HexColumnChangedEventArgs> HexColumnChanged;

        [DefaultValue(true)]
        public bool ValueEditable
        {
            get { return m_ValueEditable; }
            set { m_ValueEditable = value; }
        }

        [DefaultValue(true)]
        public bool AllowToggleShowingBits
        {
            get { return m_AllowToggleShowingBits; }
            set { m_AllowToggleShowingBits = value; }
        }

        /// <summary>
        /// Stored in an Observable so that setting it triggers onShowBitsValueChanged; the rows are
        /// refiltered separately, by ShowHideBitsToolStripMenuItem_Click.
        /// </summary>
        [DefaultValue(false)]
        public bool ShowBits
        {
            get { return m_ShowBits.Value; }
            set { m_ShowBits.Value = value; }
        }

        /// <summary>
        /// Forwards to the grid, giving None when the grid does not exist.
        /// </summary>
        public SortOrder RowSortOrder
        {
            get
            {
                return (this.m_DataGridViewEx != null) ? this.m_DataGridViewEx.RowSortOrder : SortOrder.None;
            }
            set
            {
                if (this.m_DataGridViewEx != null)
                    this.m_DataGridViewEx.RowSortOrder = value;
            }
        }

        /// <summary>
        /// Forwards to the grid. Only REGADDR and NAME are acted on by SortRow.
        /// </summary>
        [DefaultValue((int)COLUMN.NAME)]
        public int SortColumnIndex
        {
            get
            {
                return (this.m_DataGridViewEx != null) ? this.m_DataGridViewEx.SortColumnIndex : (int)COLUMN.NAME;
            }
            set
            {
                if (this.m_DataGridViewEx != null)
                    this.m_DataGridViewEx.SortColumnIndex = value;
            }
        }

        /// <summary>
        /// Counts grid rows. Adding rows by the user is disabled, so every row is a bound item.
        /// </summary>
        [Browsable(false)]
        public int ShowingCount { get { return this.m_DataGridViewEx.Rows.Count; } }

        /// <summary>
        /// Elements of the rows currently bound to the grid, filtered by row type; hidden bits and
        /// filtered-out registers are not included.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<Register> ShowingRegisters
        {
            get { return m_DataGridViewEx.DataBoundItems.OfType<RegisterRow>().Registers(); }
        }

        [Browsable(false)]
        public IEnumerable<Bit> ShowingBits
        {
            get { return m_DataGridViewEx.DataBoundItems.OfType<BitRow>().Bits(); }
        }

        [Browsable(false)]
        public IEnumerable<IRegisterOrBit> ShowingRegistersAndBits
        {
            get
            {
                return m_DataGridViewEx.DataBoundItems.Cast<DataSourceRow>().RegistersAndBits();
            }
        }

        [Browsable(false)]
        public int SelectedCount { get { return m_DataGridViewEx.SelectedRows.Count; } }

        [Browsable(false)]
        public IEnumerable<Register> SelectedRegisters
        {
            get { return m_DataGridViewEx.SelectedDataBoundItems.OfType<RegisterGridView.RegisterRow>().Registers(); }
        }

        [Browsable(false)]
        public IEnumerable<Bit> SelectedBits
        {
            get { return m_DataGridViewEx.SelectedDataBoundItems.OfType<RegisterGridView.BitRow>().Bits(); }
        }

        /// <summary>
        /// Registers and bits behind the selected rows, in the grid's selection order.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<IRegisterOrBit> SelectedRegistersAndBits
        {
            get
            {
                return m_DataGridViewEx.SelectedDataBoundItems.Cast<DataSourceRow>().RegistersAndBits();
            }
        }
        #endregion Public Constructors

        #region Private Properties

        /// <summary>
        /// Lazy views over m_AllRowStore that are re-evaluated on each enumeration, so callers that
        /// then modify the store must copy them first, as RemoveSource does with ToArray.
        /// </summary>
        private IEnumerable<RegisterRow> RegisterRowStore
        {
            get { return m_AllRowStore.OfType<RegisterRow>(); }
        }

        private IEnumerable<BitRow> BitRowStore
        {
            get { return m_AllRowStore.OfType<BitRow>(); }
        }

        #endregion Private Properties

        #region Public Interface

        /// <summary>
        /// Every register with a row in the store, whatever the filter or ShowBits setting.
        /// </summary>
        public IEnumerable<Register> SourceRegisters
        {
            get { return RegisterRowStore.Registers(); }
        }

        /// <summary>
        /// Last slave passed to FilterList. Null means no filtering; ReFilterRow reapplies it with
        /// LocationFilter.
        /// </summary>
        public Slave SlaveFilter { get; private set; }

        public string LocationFilter { get; private set; }

        /// <summary>
        /// Used only to name the scope in context-menu command text.
        /// </summary>
        [DefaultValue(null)]
        public string ShowingGroup { get; set; }

        [Browsable(false)]
        public Tap UpdateTap { get; private set; }

        /// <summary>
        /// May be nested. Each call suspends updates. Only the outermost call saves the scroll
        /// position, raises DataSourceEditStarted and stops list change events. Each call must be
        /// matched by EndDataSourceEdit, otherwise list events stay off.
        /// </summary>
        public void BeginDataSourceEdit()
        {
            suspendUpdate();
            // The counter still reads false only on the outermost call, because it is raised after
            // this block.
            if (!m_InUpdatingSource.BoolValue)
            {
                m_FirstDisplayedScrollingRowIndex = m_DataGridViewEx.FirstDisplayedScrollingRowIndex;
                GUIThreading.RaiseEvent(DataSourceEditStarted, this);
                ((BindingList<DataSourceRow>)m_DataGridViewEx.DataSource).RaiseListChangedEvents = false;
            }
            m_InUpdatingSource.BoolValue = true;
        }

        /// <summary>
        /// Lowers the nesting count. Only when the last edit ends does it rebind the grid, wait for
        /// binding to finish, raise DataSourceEditCompleted and restore the scroll position; then
        /// it releases one update suspension.
        /// </summary>
        public void EndDataSourceEdit()
        {
            m_InUpdatingSource.BoolValue = false;

            if (!m_InUpdatingSource.BoolValue)
            {
                // Marked before the reset so the wait loop below runs until
                // dataGridView_DataBindingComplete clears it. Application.DoEvents pumps messages
                // meanwhile, so other UI events can run during the wait.
                m_DataGridViewEx.IsDataBinding = true;
                ((BindingList<DataSourceRow>)m_DataGridViewEx.DataSource).RaiseListChangedEvents = true;
                ((BindingList<DataSourceRow>)m_DataGridViewEx.DataSource).ResetBindings();
                // Mono rebinds a reset list at once and raises no DataBindingComplete for it.
                if (Type.GetType("Mono.Runtime") != null) m_DataGridViewEx.IsDataBinding = false;
                while (m_DataGridViewEx.IsDataBinding) Application.DoEvents();
                // Raised after binding has completed, so listeners see the final rows.
                GUIThreading.RaiseEvent(DataSourceEditCompleted, this);

                // Scroll restore is clamped to the new row count. Example: top row 40 saved and 10
                // rows left gives Min(9, 40) = 9.
                if (m_DataGridViewEx.Rows.Count > 0 &&
                    m_FirstDisplayedScrollingRowIndex >= 0)
                {
                    m_DataGridViewEx.FirstDisplayedScrollingRowIndex =
                            Math.Min(m_DataGridViewEx.Rows.Count - 1, m_FirstDisplayedScrollingRowIndex);
                }
            }

            // Paired with the suspendUpdate in BeginDataSourceEdit.
            resumeUpdate();
        }

        /// <summary>
        /// Adds each register in turn through AddSource(Register); existing rows are reused.
        /// </summary>
        public void AddSource(IEnumerable<Register> registers)
        {
            registers.ForEach(AddSource);
        }

        /// <summary>
        /// Removes the register rows and the bit rows of the given registers from both the grid
        /// list and the store, then stops listening to those registers.
        /// </summary>
        public void RemoveSource(IEnumerable<Register> registers)
        {
            // Materialized before any removal, because BitRowStore and RegisterRowStore enumerate
            // m_AllRowStore lazily and the store is changed below.
            Register[] searchRegister = registers.ToArray();
            BitRow[] bitRowsToBeRemoved = BitRowStore.HasBit(searchRegister).ToArray();
            RegisterRow[] regRowsToBeRemoved = RegisterRowStore.SelectHavingRegisterAnyOf(searchRegister).ToArray();
            BindingList<DataSourceRow> bindingSrc = (m_DataGridViewEx.DataSource as BindingList<DataSourceRow>);
            bindingSrc.Remove(bitRowsToBeRemoved);
            bindingSrc.Remove(regRowsToBeRemoved);
            m_AllRowStore.Remove(bitRowsToBeRemoved);
            m_AllRowStore.Remove(regRowsToBeRemoved);
            // Only register rows carry a ValueChanged subscription; bit rows have none to undo.
            UnhookRegisterRows(regRowsToBeRemoved);
        }

        /// <summary>
        /// Rebuilds the grid list from the store. A null slave shows everything and ignores
        /// location. Otherwise it keeps the register rows of that slave, narrowed by location when
        /// it is meaningful, then appends their bit rows if ShowBits is set. It does not sort;
        /// SortList regroups bits under their registers.
        /// </summary>
        public void FilterList(Slave slave, string location)
        {
            SlaveFilter = slave;
            LocationFilter = location;

            BindingList<DataSourceRow> bindingSrc = (m_DataGridViewEx.DataSource as BindingList<DataSourceRow>);
            bindingSrc.Clear();

            // All rows, or register rows only while bits are hidden, are added in store order,
            // where each register row precedes its bits.
            if (SlaveFilter == null)
            {// Add all rows
                if (ShowBits) m_AllRowStore.ForEach(_rowDatasrc => bindingSrc.Add(_rowDatasrc));
                else RegisterRowStore.ForEach(_regRowDatasrc => bindingSrc.Add(_regRowDatasrc));
                return;
            }

            IEnumerable<RegisterRow> filteredRegRowsArray = RegisterRowStore.SelectHavingRegisterOfSlave(SlaveFilter);
            // An empty or meaningless location leaves the slave filter alone.
            if (location.IsMeaningful())
                filteredRegRowsArray = filteredRegRowsArray.SelectHavingRegisterLocatedAt(location);
            filteredRegRowsArray.ForEach(_regRowDatasrc => bindingSrc.Add(_regRowDatasrc));
            // The filtered query is enumerated again below to find the bit rows, so register rows
            // all come before bit rows until the list is sorted.
            if (!ShowBits) return;

            BitRowStore.HasBit(filteredRegRowsArray.Registers()).ForEach(_bitRowDatasrc => bindingSrc.Add(_bitRowDatasrc));
        }

        /// <summary>
        /// Reapplies the current sort column and order; any column other than REGADDR or NAME
        /// leaves the order as it is.
        /// </summary>
        public void SortList()
        {
            SortRow(SortColumnIndex, RowSortOrder);
        }
        #endregion Public Interface

        #region Event Callbacks
        /// <summary>
        /// Only the first suspension suspends layout and freezes column widths, so nested
        /// suspensions do not repeat it.
        /// </summary>
        private void suspendUpdate()
        {
            if (!UpdateTap.IsSuspended)
            {
                this.m_DataGridViewEx.SuspendLayout();
                m_DataGridViewEx.FixColumnWidth();
            }
            UpdateTap.Suspend();
        }

        /// <summary>
        /// Column auto-sizing and layout resume happen only when the last suspension is released.
        /// </summary>
        private void resumeUpdate()
        {
            UpdateTap.Resume();

            if (!UpdateTap.IsSuspended)
            {
                m_DataGridViewEx.AutoResizeColumnWidth();
                this.m_DataGridViewEx.ResumeLayout();
            }
        }

        /// <summary>
        /// Static callbacks given to the Tap. The sender is the Tap, whose Owner is this control,
        /// and the work is run on the control's thread through BestInvokeSync.
        /// </summary>
        private static void onUpdateTapSuspended(object sender, EventArgs e)
        {
            RegisterGridView lto = (RegisterGridView)((BoolCounter)(Tap)sender).Owner;
            lto.BestInvokeSync(lto.suspendUpdate);
        }

        private static void onUpdateTapResumed(object sender, EventArgs e)
        {
            RegisterGridView lto = (RegisterGridView)((BoolCounter)(Tap)sender).Owner;
            lto.BestInvokeSync(lto.resumeUpdate);
        }
        #endregion Event Callbacks

        #region Private Methods
        /// <summary>
        /// Ensures the register's row exists and is shown. For a register without a delegable bit,
        /// each of its bits goes through AddSource(Bit) as well.
        /// </summary>
        public void AddSource(Register register)
        {
            BindingList<DataSourceRow> bindingSrc = (m_DataGridViewEx.DataSource as BindingList<DataSourceRow>);

            RegisterRow regRow = AddRegisterRow(register);
            // AddRegisterRow returns the existing object for a known register, so Contains
            // prevents a second copy in the list. The row is added even if it falls outside the
            // current filter.
            if (!bindingSrc.Contains(regRow)) bindingSrc.Add(regRow);

            // A register with a delegable bit is shown as one row, so no bit rows are made for it.
            if (!register.HasDelegableBit) AddSource(register.Bits);
        }

        /// <summary>
        /// A bit of a register with a delegable bit is shown through its register's row. Otherwise
        /// the register row is ensured first, then the bit row is created and shown only while bits
        /// are visible.
        /// </summary>
        public void AddSource(Bit bit)
        {
            if (bit.Register.HasDelegableBit)
                AddSource(bit.Register);
            else
            {
                BindingList<DataSourceRow> bindingSrc = (m_DataGridViewEx.DataSource as BindingList<DataSourceRow>);

                RegisterRow regRow = AddRegisterRow(bit.Register);
                if (!bindingSrc.Contains(regRow)) bindingSrc.Add(regRow);

                // Cuts the bit's Description at the first '&' and stores it back into the Bit
                // itself, so every other user of that Bit sees the shortened text. Example:
                // "Enable&extra" becomes "Enable". Text without '&' stays whole.
                string[] shortDesc = bit.Description.Split('&');
                bit.Description = shortDesc[0];

                BitRow bitRow = AddBitRow(bit);
                // The bit row always goes into the store, so turning ShowBits on later can show it
                // without rebuilding.
                if (ShowBits && !bindingSrc.Contains(bitRow)) bindingSrc.Add(bitRow);
            }
        }

        public void AddSource(IEnumerable<Bit> bits)
        {
            bits.ForEach(AddSource);
        }

        public void RemoveSource(Register register)
        {
            RemoveSource(new Register[] { register });
        }

        /// <summary>
        /// Null or empty clears the source; otherwise only the rows of registers missing from the
        /// new set are removed and only new registers are added.
        /// </summary>
        public void ReplaceSource(IEnumerable<Register> registers)
        {
            if (registers.NullOrEmpty())
            {
                Clear();
                return;
            }
            // Example: shown {A, B}, new set {B, C}: A's rows are removed, B's rows are reused,
            // C's rows are added.
            RemoveSource(SourceRegisters.Except(registers).ToArray());
            AddSource(registers);
        }

        /// <summary>
        /// This doesn't actually remove row, just simply select it
        /// </summary>
        /// <param name="devElements"></param>
        public void SelectRow(IEnumerable<IRegisterOrBit> devElements)
        {
            // Selection is changed row by row with SelectionChanged muted, so listeners are not
            // called once per row.
            m_DataGridViewEx.RaiseNoSelectionChangedEvent = true;
            foreach (DataGridViewRow row in m_DataGridViewEx.Rows)
            {
                DataSourceRow regRowDatasrc = (DataSourceRow)row.DataBoundItem;
                // devElements is searched once per grid row, so a materialized collection avoids
                // re-running a lazy query.
                row.Selected = devElements.Contains(regRowDatasrc.RegisterOrBit);
            }
            m_DataGridViewEx.RaiseNoSelectionChangedEvent = false;
        }

        /// <summary>
        /// Rebuilds the list from the store with the last slave and location, used after ShowBits
        /// or the source changes.
        /// </summary>
        public void ReFilterRow()
        {
            FilterList(SlaveFilter, LocationFilter);
        }

        /// <summary>
        /// Sorts first, then records the column and order so SortList, the header click and the
        /// menu check marks reflect the current sort.
        /// </summary>
        public void SortRowByRegisterAddress(SortOrder sortOrder)
        {
            SortRow(DataSourceRowComparer.GetRegisterAddressComparer(sortOrder));
            SortColumnIndex = (int)COLUMN.REGADDR;
            RowSortOrder = sortOrder;
        }

        public void SortRowByRegisterName(SortOrder sortOrder)
        {
            SortRow(DataSourceRowComparer.GetRegisterNameComparer(sortOrder));
            SortColumnIndex = (int)COLUMN.NAME;
            RowSortOrder = sortOrder;
        }

        /// <summary>
        /// Dispatches on the column index; indices other than REGADDR and NAME do nothing.
        /// </summary>
        private void SortRow(int columnIndex, SortOrder sortOrder)
        {
            if (columnIndex == (int)COLUMN.REGADDR)
                SortRowByRegisterAddress(sortOrder);
            else if (columnIndex == (int)COLUMN.NAME)
                SortRowByRegisterName(sortOrder);
        }

        /// <summary>
        /// Replaces the list contents with a sorted copy. Each Add raises a list change unless the
        /// call is inside BeginDataSourceEdit/EndDataSourceEdit.
        /// </summary>
        private void SortRow(DataSourceRowComparer comparer)
        {
            var bindingSrc = m_DataGridViewEx.DataSource as BindingList<DataSourceRow>;

            // OrderBy is stable, which keeps a register row ahead of its tied bit rows.
            var sortedDataArray = bindingSrc.OrderBy(_bindingRow => _bindingRow, comparer).ToArray();
            bindingSrc.Clear();
            sortedDataArray.ForEach(_bindingRow => bindingSrc.Add(_bindingRow));
        }

        /// <summary>
        /// Undoes AddRegisterRow's subscription for rows that leave the store.
        /// </summary>
        private void UnhookRegisterRows(IEnumerable<RegisterRow> regRows)
        {
            regRows.ForEach(_regRow => _regRow.Register.ValueChanged -= this.OnProgramDataRegisterBufferChanged);
        }

        /// <summary>
        /// Returns the existing row for the register if there is one, found by a linear search of
        /// the store. Otherwise it creates the row and subscribes to the register's ValueChanged
        /// exactly once, which Clear, RemoveSource and Dispose undo.
        /// </summary>
        private RegisterRow AddRegisterRow(Register register)
        {
            RegisterRow regRow = m_AllRowStore.OfType<RegisterRow>().HasRegister(register);
            if (regRow != null) return regRow;

            regRow = new RegisterRow(register);
            m_AllRowStore.Add(regRow);
            register.ValueChanged += this.OnProgramDataRegisterBufferChanged;
            return regRow;
        }

        /// <summary>
        /// Returns the existing bit row or creates one. Bit rows get no subscription of their own;
        /// they are refreshed through their register's event.
        /// </summary>
        private BitRow AddBitRow(Bit bit)
        {
            BitRow bitRow = m_AllRowStore.OfType<BitRow>().HasBit(bit);
            if (bitRow != null) return bitRow;

            bitRow = new BitRow(bit);
            m_AllRowStore.Add(bitRow);
            return bitRow;
        }

        /// <summary>
        /// Showing bits removes cell borders, which dataGridView_CellPainting replaces with a line
        /// above each register row, and shows the Bits column. The rows themselves are not
        /// refiltered here.
        /// </summary>
        private void onShowBitsValueChanged(object sender, EventArgs e)
        {
            bool show = ((Observable<bool>)sender).Value;

            this.m_DataGridViewEx.CellBorderStyle = show ? DataGridViewCellBorderStyle.None : DataGridViewCellBorderStyle.SingleHorizontal;
            this.m_DataGridViewEx.Columns[(int)COLUMN.BITS].Visible = show;

            ThreadTool.SafeInvoke(ShowBitsPropertyChanged, this);
        }

        /// <summary>
        /// Refreshes the register's row and the rows of its bits, but only those currently in the
        /// grid list.
        /// </summary>
        private void NotifyProgramDataRegisterBufferChanged(Register register)
        {
            var bindingSrc = m_DataGridViewEx.DataSource as BindingList<DataSourceRow>;

            RegisterRow regRow = bindingSrc.OfType<RegisterRow>().HasRegister(register);
            if (regRow != null) DataSourceRow.NotifyValueChanged(regRow);

            IEnumerable<BitRow> bitRows = bindingSrc.OfType<BitRow>().HasBit(register);
            DataSourceRow.NotifyValueChanged(bitRows);
        }

        /// <summary>
        /// The register may raise its event off the UI thread, so the refresh is posted
        /// asynchronously to the grid's thread. The sender is the changed Register.
        /// </summary>
        private void OnProgramDataRegisterBufferChanged(object sender, EventArgs e)
        {
            this.m_DataGridViewEx.BestInvokeAsync(NotifyProgramDataRegisterBufferChanged, (Register)sender);
        }
        #endregion Private Methods

        /// <summary>
        /// Closing by the user keeps EditFormTarget so that EditForm_Disposed can report a change.
        /// Any other close reason clears it, and no change is reported.
        /// </summary>
        private void EditForm_Closed(object sender, FormClosedEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
                return;
            EditFormTarget = null;
            return;
        }

        /// <summary>
        /// Reports a detail-form edit only if a target is still set and its value changed. Example:
        /// 0x10 before and 0x18 after gives an event with OriginalValue 0x10 and NewValue 0x18.
        /// </summary>
        private void EditForm_Disposed(object sender, EventArgs e)
        {
            if (null == EditFormTarget) return;

            if (TargetValueAfterEdit == TargetValueBeforeEdit)
                return;

            HexColumnChangedEventArgs eventArgs = new HexColumnChangedEventArgs();
            eventArgs.Target = EditFormTarget;
            eventArgs.OriginalValue = TargetValueBeforeEdit;
            eventArgs.NewValue = TargetValueAfterEdit;
            EditFormTarget = null;
            // The target is cleared before the event is queued for later delivery, so it is not
            // reported twice.
            GUIThreading.DelayedRaiseEvent(HexColumnChanged, this, eventArgs, 0);
            return;
        }

        /// <summary>
        /// Ends the wait loop in EndDataSourceEdit.
        /// </summary>
        private void dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            m_DataGridViewEx.IsDataBinding = false;
        }

        /// <summary>
        /// Clicking the Register or Name header toggles direction: Ascending becomes Descending,
        /// and anything else (including None) becomes Ascending. Other headers do nothing.
        /// </summary>
        private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var sortOrder = RowSortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            if (e.ColumnIndex == (int)COLUMN.REGADDR)
                SortRowByRegisterAddress(sortOrder);
            else if (e.ColumnIndex == (int)COLUMN.NAME)
                SortRowByRegisterName(sortOrder);
        }

        private void HideTip()
        {
            m_Tip.Hide();
        }

        private void ShowTip(string title, string text, Rectangle rect)
        {
            m_Tip.TipTitle = title;
            m_Tip.Show(m_DataGridViewEx, rect, text);
        }

        /// <summary>
        /// Lists the element's value as binary, hex, signed and unsigned, one per line, for the Hex
        /// cell tip.
        /// </summary>
        private void BuildHexCellTip<T>(StringBuilder sb, T obj)
            where T : IBitwiseOperable, IBufferrable
        {
            sb.AppendLine("Binary      " + obj.GetBitValueBinString());
            sb.AppendLine("Hex         " + obj.GetBitValueHexString());
            sb.AppendLine("Signed      " + obj.SignedIntValue());
            sb.AppendLine("Unsigned    " + obj.UnsignedIntValue());
        }

        /// <summary>
        /// Hovering the Register or Name cell shows the register's properties, titled with its
        /// FullID and anchored at the Register cell in both cases. Hovering Hex shows the value
        /// forms. Other columns show no tip.
        /// </summary>
        private void ShowRegisterTip(Register register, int rowIndex, int columnIndex)
        {
            if (columnIndex == (int)COLUMN.REGADDR || columnIndex == (int)COLUMN.NAME)
            {
                StringBuilder sb = new StringBuilder();
                if (register.Function.IsMeaningful())
                {
                    sb.AppendLine(register.Function);
                }
                sb.AppendLine("Register IF      " + register.Bus.ToString());
                sb.AppendLine("Register Type    " + register.Type);
                sb.AppendLine("Access Mode      " + register.AccessTypeString);
                sb.AppendLine("Reset Type       " + register.ResetType);
                sb.AppendLine("Reset Value      " + (register.ResetValue.HasValue ? register.GetBitValueHexString(register.ResetValue.Value) : "N/A"));

                var rect = m_DataGridViewEx.GetCellDisplayRectangle((int)COLUMN.REGADDR, rowIndex, true);

                this.ShowTip(register.FullID, sb.ToString(), rect);
            }
            else if (columnIndex == ((int)COLUMN.HEX))
            {
                StringBuilder sb = new StringBuilder();
                // Dirty takes precedence: a value that is both dirty and overridden shows only
                // "(Not Yet Sync)".
                if (register.IsValueDirty) sb.AppendLine("(Not Yet Sync)");
                else if (register.IsValueOvr) sb.AppendLine("(User Changed)");

                BuildHexCellTip(sb, register);

                var rect = m_DataGridViewEx.GetCellDisplayRectangle((int)COLUMN.HEX, rowIndex, true);
                this.ShowTip(null, sb.ToString(), rect);
            }
        }

        /// <summary>
        /// Like ShowRegisterTip, but for the Bits or Name cell, anchored at the Name cell. The Hex
        /// tip of a bit has no "(User Changed)" line.
        /// </summary>
        private void ShowBitTip(Bit bit, int rowIndex, int columnIndex)
        {
            if (columnIndex == (int)COLUMN.BITS || columnIndex == (int)COLUMN.NAME )
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Access Mode:\t".New(bit.AccessTypeString));
                sb.AppendLine("Reset Value:\t".New(bit.ResetValue.HasValue ? bit.GetBitValueHexString(bit.ResetValue.Value) : "N/A"));

                var rect = m_DataGridViewEx.GetCellDisplayRectangle((int)COLUMN.NAME, rowIndex, true);
                this.ShowTip(bit.FullID, sb.ToString(), rect);
            }
            else if (columnIndex == ((int)COLUMN.HEX))
            {
                StringBuilder sb = new StringBuilder();
                if (bit.IsValueDirty) sb.AppendLine("(Not Yet Sync)");

                BuildHexCellTip(sb, bit);

                var rect = m_DataGridViewEx.GetCellDisplayRectangle((int)COLUMN.HEX, rowIndex, true);
                this.ShowTip(null, sb.ToString(), rect);
            }
        }

        /// <summary>
        /// Hides the tip and marks that no cell has one.
        /// </summary>
        private void HideCellTip(int rowIndex, int columnIndex)
        {
            HideTip();
            m_TooltipRow = m_TooltipColumn = -1;
        }

        /// <summary>
        /// Always hides the previous tip first, so moving between cells replaces it. Header cells
        /// (row -1) and rows without a bound item show nothing.
        /// </summary>
        private void ShowCelllTip(int rowIndex, int columnIndex)
        {
            HideTip();
            if (rowIndex < 0) return;

            var row = m_DataGridViewEx.Rows[rowIndex];
            var rowDataSrc = (row.DataBoundItem as DataSourceRow);
            if (rowDataSrc == null) return;

            // Recorded even when the column has no tip of its own.
            m_TooltipRow = rowIndex;
            m_TooltipColumn = columnIndex;
            if (rowDataSrc.IsRegisterRow)
                ShowRegisterTip((((RegisterRow)rowDataSrc).Register), rowIndex, columnIndex);
            else if (rowDataSrc.IsBitRow)
                ShowBitTip((((BitRow)rowDataSrc).Bit), rowIndex, columnIndex);
        }

        /// <summary>
        /// The toggle, refilter and sort run inside one source edit, so the grid rebinds once at
        /// EndDataSourceEdit instead of after every change.
        /// </summary>
        private void ShowHideBitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BeginDataSourceEdit();
            ShowBits = ShowBits.Toggle();
            ReFilterRow();
            SortList();
            EndDataSourceEdit();
        }

        private void SelectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.m_DataGridViewEx.SelectAll();
        }

        /// <summary>
        /// Opens a modeless detail form for the row that opened the menu, placed under that row's
        /// Hex cell, and records its target and starting value so EditForm_Disposed can report a
        /// change.
        /// </summary>
        private void DetailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var row = this.ContextMenuStrip.DataGridViewRow;
            var rowDataSrc = (DataSourceRow)row.DataBoundItem;

            System.Drawing.Rectangle rect = m_DataGridViewEx.GetCellDisplayRectangle((int)COLUMN.HEX, row.Index, true);

            RegisterGridViewEditForm editForm = new RegisterGridViewEditForm(rowDataSrc.RegisterOrBit);
            editForm.StartPosition = FormStartPosition.Manual;

            Screen currentscreen = Screen.FromControl(this);

            Point pt = m_DataGridViewEx.PointToScreen(new Point(rect.X, rect.Y));
            // The width comes from the form and the height from its preferred size. The position
            // starts at the top-left of the Hex cell in screen coordinates.
            Rectangle formRect = new Rectangle(pt, new Size(editForm.Size.Width, editForm.GetPreferredSize(Size.Empty).Height));

            formRect.Y += (rect.Height) - 1;// hide the border bottom line exposed
            // Shifted left by the overflow. Example: a form right edge at 2000 on a screen ending
            // at 1920 moves 80 pixels left.
            if (formRect.Right > currentscreen.Bounds.Right)
            {
                formRect.X = formRect.X - (formRect.Right - currentscreen.Bounds.Right);
            }

            // If the form would pass the bottom of the screen, it is placed above the cell with
            // its bottom edge at the cell's top.
            if (formRect.Bottom > currentscreen.Bounds.Bottom)
            {
                formRect.Y = pt.Y - formRect.Height;
            }

            editForm.Location = formRect.Location;
            editForm.Size = formRect.Size;
            // Capping the maximum at the computed size keeps the form from growing beyond its
            // placed bounds.
            editForm.MaximumSize = formRect.Size;//limit the form size
            editForm.FormClosed += new FormClosedEventHandler(EditForm_Closed);
            editForm.Disposed += new EventHandler(EditForm_Disposed);
            // Taken from the form's Target, which is the element wrapped by the clicked row.
            EditFormTarget = editForm.Target;
            TargetValueBeforeEdit = EditFormTarget.IntValue;
            editForm.Show(this.FindForm());
        }

        /// <summary>
        /// Starts in-place editing of the Hex cell of the row that opened the menu. Read-only
        /// elements are ignored.
        /// </summary>
        private void EditHEXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var row = this.ContextMenuStrip.DataGridViewRow;
            var rowDataSrc = (DataSourceRow)row.DataBoundItem;
            if (rowDataSrc.RegisterOrBit.ReadOnly()) return;

            TargetValueBeforeEdit = rowDataSrc.RegisterOrBit.IntValue;
            // Set before BeginEdit so dataGridView_CellEndEdit commits this edit.
            HexCellEditEnabled = true;
            m_DataGridViewEx.CurrentCell = row.Cells[(int)COLUMN.HEX];
            // The grid's EditMode is EditProgrammatically, so editing starts only through this
            // call; true selects the cell's text.
            m_DataGridViewEx.BeginEdit(true);
        }

        /// <summary>
        /// Shared by all six IO items; the item's registered key decides the operation and the
        /// scope.
        /// </summary>
        private void IOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ContextMenuKey key = ContextMenuStrip.GetItemKey((ToolStripItem)sender);
            if ((key & ContextMenuKey.IOOPMask) == 0) return;

            // Materialized once, so the command text and the operation use the same elements.
            IRegisterOrBit[] devElements = GetDevElementsIOContextMenuItem(key).ToArray();
            string command = GetIOContextMenuItemCommand(key, devElements);
            
            // The update tap is held while the operation runs.
            using (UpdateTap.GetOneTimeFlag())
            {
                try
                {
                    RegisterExplorerView.PerformIO(this.FindForm(), devElements, command);
                }
                finally
                {
                    // Repaints even if PerformIO throws.
                    Invalidate();
                }
            }
        }

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            GUIThreading.RaiseEvent(SelectionChanged, this);
        }

        /// <summary>
        /// With exactly one row selected, F2, Enter or a top-row digit starts a Hex edit through
        /// the menu's EditHEX action, so the same read-only check applies.
        /// </summary>
        private void dataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (SelectedCount != 1) return;
            // Keys.D0 to D9 have codes 0x30 to 0x39, which are '0' to '9' as chars, so they pass.
            // Numpad digits (0x60 to 0x69) are not char digits and do not.
            if (e.Modifiers == Keys.None && (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Return || Char.IsDigit((char)e.KeyCode)))
            {
                ContextMenuStrip.DataGridViewRow = m_DataGridViewEx.SelectedRows[0];

                this.ContextMenuStrip.PerformClick(ContextMenuKey.EditHEX);
                e.Handled = true;
                // The key is not passed on, so the key that starts editing is not typed into the
                // cell.
                e.SuppressKeyPress = true;
            }
        }

        private void dataGridView_MouseLeave(object sender, EventArgs e)
        {
            HideTip();
        }

        /// <summary>
        /// Only the right button opens the menu; the clicked point is used for hit-testing.
        /// </summary>
        private void dataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            ShowContextMenu(e.Location);
        }

        /// <summary>
        /// Commits a Hex cell edit started by the Edit HEX command. The typed text is used when it
        /// converts and differs from the current value; otherwise it is replaced by the element's
        /// value.
        /// </summary>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (!HexCellEditEnabled)
                return;

            // Cleared before the other checks, so an edit that ends during a source update or in
            // another column is dropped, not committed later.
            HexCellEditEnabled = false;

            // Edits that end while the source is being rebuilt are ignored.
            if (m_InUpdatingSource.BoolValue)
                return;

            if (e.ColumnIndex != (int)COLUMN.HEX)
                return;

            var rowDataSrc = (DataSourceRow)m_DataGridViewEx.Rows[e.RowIndex].DataBoundItem;
            // Null means the text did not convert or matches the current value.
            int? value = rowDataSrc.NewValue;
            if (!value.HasValue)
            {
                // Reloads HEX from the element, which discards the rejected text in the cell.
                DataSourceRow.NotifyValueChanged(rowDataSrc);
                return;
            }

            // The old value is taken before the write so that HexColumnChanged carries both sides.
            int origVal = rowDataSrc.RegisterOrBit.IntValue;
            rowDataSrc.RegisterOrBit.IntValue = value.Value;

            HexColumnChangedEventArgs args = new HexColumnChangedEventArgs();
            args.Target = rowDataSrc.RegisterOrBit;
            args.OriginalValue = origVal;
            args.NewValue = value.Value;
            GUIThreading.RaiseEvent(HexColumnChanged, this, args);
        }

        /// <summary>
        /// Chooses the four colours of each data cell: Hex by the element's dirty state, Meaning by
        /// whether the element is writeable, and all others normal. This overrides the designer
        /// colours of the Hex column.
        /// </summary>
        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;

            var rowDataSrc = (DataSourceRow)m_DataGridViewEx.Rows[e.RowIndex].DataBoundItem;
            if (e.ColumnIndex == (int)COLUMN.HEX)
            {
                if (rowDataSrc.RegisterOrBit.IsValueDirty)
                {
                    e.CellStyle.ForeColor = DIRTY_FORECOLOR;
                    e.CellStyle.BackColor = DIRTY_BACKCOLOR;
                    e.CellStyle.SelectionForeColor = DIRTY_SELECTION_FORECOLOR;
                    e.CellStyle.SelectionBackColor = DIRTY_SELECTION_BACKCOLOR;
                }
                else
                {
                    e.CellStyle.ForeColor = NORMAL_FORECOLOR;
                    e.CellStyle.BackColor = NORMAL_BACKCOLOR;
                    e.CellStyle.SelectionForeColor = NORMAL_SELECTION_FORECOLOR;
                    e.CellStyle.SelectionBackColor = NORMAL_SELECTION_BACKCOLOR;
                }
            }
            else if (e.ColumnIndex == (int)COLUMN.MEANING)
            {
                if (rowDataSrc.RegisterOrBit.Writeable)
                {
                    e.CellStyle.ForeColor = EDITABLE_FORECOLOR;
                    e.CellStyle.BackColor = EDITABLE_BACKCOLOR;
                    e.CellStyle.SelectionForeColor = EDITABLE_SELECTION_FORECOLOR;
                    e.CellStyle.SelectionBackColor = EDITABLE_SELECTION_BACKCOLOR;
                }
                else
                {
                    e.CellStyle.ForeColor = NORMAL_FORECOLOR;
                    e.CellStyle.BackColor = NORMAL_BACKCOLOR;
                    e.CellStyle.SelectionForeColor = NORMAL_SELECTION_FORECOLOR;
                    e.CellStyle.SelectionBackColor = NORMAL_SELECTION_BACKCOLOR;
                }
            }
            else
            {
                e.CellStyle.ForeColor = NORMAL_FORECOLOR;
                e.CellStyle.BackColor = NORMAL_BACKCOLOR;
                e.CellStyle.SelectionForeColor = NORMAL_SELECTION_FORECOLOR;
                e.CellStyle.SelectionBackColor = NORMAL_SELECTION_BACKCOLOR;
            }
        }

        /// <summary>
        /// With bits shown, register rows are painted by hand: background, then a grid-coloured
        /// line along the cell's top edge, then the content, so each register starts a visible
        /// group. Bit rows, the header and the first data row (index 0) are painted normally.
        /// </summary>
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (!ShowBits)
            {
                e.Handled = false;
                return;
            }

            // Don't break column header
            if (e.RowIndex <= 0 || e.ColumnIndex < 0)
            {
                e.Handled = false;
                return;
            }

            var row = m_DataGridViewEx.Rows[e.RowIndex];
            var rowDataSrc = (DataSourceRow)row.DataBoundItem;
            if (!rowDataSrc.IsRegisterRow)
            {
                e.Handled = false;
                return;
            }

            // Uses the selection colour from CellFormatting when the row is selected, so
            // hand-painted cells match the others.
            Color backColor = row.Selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;

            e.Handled = true;
            using (var br = new SolidBrush(backColor))
                e.Graphics.FillRectangle(br, e.CellBounds);
            // The line starts at x = 0 instead of the cell's left edge; drawing it for every cell
            // of the row gives one continuous line.
            using (var brGrid = new SolidBrush(m_DataGridViewEx.GridColor))
            using (var gridLine = new Pen(brGrid))
                e.Graphics.DrawLine(gridLine,
                                    new Point(0, e.CellBounds.Top),
                                    new Point(e.CellBounds.Right, e.CellBounds.Top));
            // Paints the cell content over the filled background.
            e.PaintContent(e.ClipBounds);
        }

        /// <summary>
        /// With exactly one row selected, a double click on that row opens the detail form through
        /// the menu's Detail action.
        /// </summary>
        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (SelectedCount != 1) return;

            if (e.RowIndex < 0 || !m_DataGridViewEx.Rows[e.RowIndex].Selected) return;

            ContextMenuStrip.DataGridViewRow = m_DataGridViewEx.Rows[e.RowIndex];

            this.ContextMenuStrip.PerformClick(ContextMenuKey.Detail);
        }

        private void dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            ShowCelllTip(e.RowIndex, e.ColumnIndex);
        }

        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            HideCellTip(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// While visible, Ctrl+A and F2 are registered with GlobalKeyHook for the grid; when hidden
        /// they are removed.
        /// </summary>
        private void RegisterGridView_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                GlobalKeyHook.RemoveHook(m_DataGridViewEx);
                return;
            }

            GlobalKeyHook.AddHook(m_DataGridViewEx, Keys.A | Keys.Control);
            GlobalKeyHook.AddHook(m_DataGridViewEx, Keys.F2);
        }

        /// <summary>
        /// Columns are re-fitted on every resize; the grid is null only before InitializeComponent
        /// creates it.
        /// </summary>
        private void RegisterGridView_Resize(object sender, EventArgs e)
        {
            if (this.m_DataGridViewEx == null) return;
            this.m_DataGridViewEx.AutoResizeColumnWidth();
        }

        /// <summary>
        /// Sorting from the menu keeps the current direction; only the header click toggles it.
        /// </summary>
        private void OnSortClick(object sender, EventArgs e)
        {
            var key = ContextMenuStrip.GetItemKey((ToolStripItem)sender);
            if (key == ContextMenuKey.SortByRegister)
                SortRow((int)COLUMN.REGADDR, RowSortOrder);
            else if (key == ContextMenuKey.SortByName)
                SortRow((int)COLUMN.NAME, RowSortOrder);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The grid hosting all rows. Its columns are created below in COLUMN order.
        /// </summary>
        private TelneVo.Library.GUI.DataGridViewEx m_DataGridViewEx;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumnSlaveAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumnRegAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumnBits;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumnHex;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumnMeaning;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumnDescription;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_SelectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ReadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_WriteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ResetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ShowHideBitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_DetailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_EditHEXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortByRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortByNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ReadAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_WriteAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ResetAllToolStripMenuItem;

        /// <summary>
        /// Detaches from every register's ValueChanged before disposing, so registers no longer
        /// call into this control or keep it alive through their events.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnhookRegisterRows(RegisterRowStore);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The code relies on several settings here: the column order matching
        /// COLUMN, EditMode set to EditProgrammatically so that only BeginEdit starts an edit,
        /// FullRowSelect, Programmatic sort mode so header clicks sort only through
        /// dataGridView_ColumnHeaderMouseClick, and the grid event wiring.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_DataGridViewEx = new TelneVo.Library.GUI.DataGridViewEx();
            this.dataGridViewColumnSlaveAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumnRegAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumnBits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumnHex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumnMeaning = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewColumnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_DetailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_EditHEXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ReadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_WriteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_SelectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortByRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortByNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ShowHideBitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ReadAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_WriteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ResetAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewEx)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_DataGridViewEx
            // 
            this.m_DataGridViewEx.AllowUserToAddRows = false;
            this.m_DataGridViewEx.AllowUserToDeleteRows = false;
            this.m_DataGridViewEx.AllowUserToResizeRows = false;
            this.m_DataGridViewEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_DataGridViewEx.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.m_DataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_DataGridViewEx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewColumnSlaveAddr,
            this.dataGridViewColumnRegAddr,
            this.dataGridViewColumnName,
            this.dataGridViewColumnBits,
            this.dataGridViewColumnHex,
            this.dataGridViewColumnMeaning,
            this.dataGridViewColumnDescription});
            this.m_DataGridViewEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DataGridViewEx.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_DataGridViewEx.IsDataBinding = false;
            this.m_DataGridViewEx.Location = new System.Drawing.Point(0, 0);
            this.m_DataGridViewEx.Name = "m_DataGridViewEx";
            this.m_DataGridViewEx.RaiseNoSelectionChangedEvent = false;
            this.m_DataGridViewEx.RowHeadersVisible = false;
            this.m_DataGridViewEx.RowSortOrder = System.Windows.Forms.SortOrder.None;
            this.m_DataGridViewEx.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_DataGridViewEx.ShowCellErrors = false;
            this.m_DataGridViewEx.ShowCellToolTips = false;
            this.m_DataGridViewEx.ShowEditingIcon = false;
            this.m_DataGridViewEx.ShowRowErrors = false;
            this.m_DataGridViewEx.Size = new System.Drawing.Size(640, 480);
            this.m_DataGridViewEx.SortColumnIndex = 0;
            this.m_DataGridViewEx.TabIndex = 0;
            this.m_DataGridViewEx.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.m_DataGridViewEx.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.m_DataGridViewEx.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.m_DataGridViewEx.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellMouseEnter);
            this.m_DataGridViewEx.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellMouseLeave);
            this.m_DataGridViewEx.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            this.m_DataGridViewEx.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_ColumnHeaderMouseClick);
            this.m_DataGridViewEx.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView_DataBindingComplete);
            this.m_DataGridViewEx.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            this.m_DataGridViewEx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            this.m_DataGridViewEx.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
            this.m_DataGridViewEx.MouseLeave += new System.EventHandler(this.dataGridView_MouseLeave);
            // 
            // dataGridViewColumnSlaveAddr
            // 
            this.dataGridViewColumnSlaveAddr.FillWeight = 1F;
            this.dataGridViewColumnSlaveAddr.HeaderText = "Slave";
            this.dataGridViewColumnSlaveAddr.Name = "dataGridViewColumnSlaveAddr";
            this.dataGridViewColumnSlaveAddr.ReadOnly = true;
            this.dataGridViewColumnSlaveAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewColumnSlaveAddr.ToolTipText = "Slave Address";
            this.dataGridViewColumnSlaveAddr.Width = 59;
            // 
            // dataGridViewColumnRegAddr
            // 
            dataGridViewCellStyle1.Format = "X4";
            dataGridViewCellStyle1.NullValue = "N/A";
            this.dataGridViewColumnRegAddr.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewColumnRegAddr.FillWeight = 1F;
            this.dataGridViewColumnRegAddr.HeaderText = "Register";
            this.dataGridViewColumnRegAddr.Name = "dataGridViewColumnRegAddr";
            this.dataGridViewColumnRegAddr.ReadOnly = true;
            this.dataGridViewColumnRegAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewColumnRegAddr.ToolTipText = "Register Address";
            this.dataGridViewColumnRegAddr.Width = 71;
            // 
            // dataGridViewColumnName
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewColumnName.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewColumnName.FillWeight = 1F;
            this.dataGridViewColumnName.HeaderText = "Name";
            this.dataGridViewColumnName.Name = "dataGridViewColumnName";
            this.dataGridViewColumnName.ReadOnly = true;
            this.dataGridViewColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewColumnName.Width = 60;
            // 
            // dataGridViewColumnBits
            // 
            this.dataGridViewColumnBits.FillWeight = 1F;
            this.dataGridViewColumnBits.HeaderText = "Bits";
            this.dataGridViewColumnBits.Name = "dataGridViewColumnBits";
            this.dataGridViewColumnBits.ReadOnly = true;
            this.dataGridViewColumnBits.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewColumnBits.Visible = false;
            // 
            // dataGridViewColumnHex
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Format = "X4";
            dataGridViewCellStyle3.NullValue = "N/A";
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewColumnHex.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewColumnHex.FillWeight = 1F;
            this.dataGridViewColumnHex.HeaderText = "Hex";
            this.dataGridViewColumnHex.Name = "dataGridViewColumnHex";
            this.dataGridViewColumnHex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewColumnHex.Width = 51;
            // 
            // dataGridViewColumnMeaning
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewColumnMeaning.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewColumnMeaning.FillWeight = 1F;
            this.dataGridViewColumnMeaning.HeaderText = "Meaning";
            this.dataGridViewColumnMeaning.Name = "dataGridViewColumnMeaning";
            this.dataGridViewColumnMeaning.ReadOnly = true;
            this.dataGridViewColumnMeaning.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewColumnMeaning.Width = 73;
            // 
            // dataGridViewColumnDescription
            // 
            this.dataGridViewColumnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewColumnDescription.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewColumnDescription.HeaderText = "Description";
            this.dataGridViewColumnDescription.Name = "dataGridViewColumnDescription";
            this.dataGridViewColumnDescription.ReadOnly = true;
            this.dataGridViewColumnDescription.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_DetailToolStripMenuItem,
            this.m_EditHEXToolStripMenuItem,
            this.m_ReadToolStripMenuItem,
            this.m_WriteToolStripMenuItem,
            this.m_ResetToolStripMenuItem,
            this.m_SelectAllToolStripMenuItem,
            this.sortToolStripMenuItem,
            this.m_ShowHideBitsToolStripMenuItem,
            this.m_ReadAllToolStripMenuItem,
            this.m_WriteAllToolStripMenuItem,
            this.m_ResetAllToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.ShowItemToolTips = false;
            this.contextMenuStrip.Size = new System.Drawing.Size(163, 246);
            // 
            // m_DetailToolStripMenuItem
            // 
            this.m_DetailToolStripMenuItem.Name = "m_DetailToolStripMenuItem";
            this.m_DetailToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.m_DetailToolStripMenuItem.Text = "Detail";
            // 
            // m_EditHEXToolStripMenuItem
            // 
            this.m_EditHEXToolStripMenuItem.Name = "m_EditHEXToolStripMenuItem";
            this.m_EditHEXToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_EditHEXToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.m_EditHEXToolStripMenuItem.Text = "Edit HEX";
            // 
            // m_ReadToolStripMenuItem
            // 
            this.m_ReadToolStripMenuItem.Name = "m_ReadToolStripMenuItem";
            this.m_ReadToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.m_ReadToolStripMenuItem.Text = "Read";
            // 
            // m_WriteToolStripMenuItem
            // 
            this.m_WriteToolStripMenuItem.Name = "m_WriteToolStripMenuItem";
            this.m_WriteToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.m_WriteToolStripMenuItem.Text = "Write";
            // 
            // m_ResetToolStripMenuItem
            // 
            this.m_ResetToolStripMenuItem.Name = "m_ResetToolStripMenuItem";
            this.m_ResetToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.m_ResetToolStripMenuItem.Text = "Reset";
            // 
            // m_SelectAllToolStripMenuItem
            // 
            this.m_SelectAllToolStripMenuItem.Name = "m_SelectAllToolStripMenuItem";
            this.m_SelectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.m_SelectAllToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.m_SelectAllToolStripMenuItem.Text = "Select all";
            // 
            // sortToolStripMenuItem
            // 
            this.sortToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sortByRegisterToolStripMenuItem,
            this.sortByNameToolStripMenuItem});
            this.sortToolStripMenuItem.Name = "sortToolStripMenuItem";
            this.sortToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.sortToolStripMenuItem.Text = "Sort all";
            // 
            // sortByRegisterToolStripMenuItem
            // 
            this.sortByRegisterToolStripMenuItem.Name = "sortByRegisterToolStripMenuItem";
            this.sortByRegisterToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.sortByRegisterToolStripMenuItem.Text = "By Register";
            // 
            // sortByNameToolStripMenuItem
            // 
            this.sortByNameToolStripMenuItem.Name = "sortByNameToolStripMenuItem";
            this.sortByNameToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.sortByNameToolStripMenuItem.Text = "By Name";
            // 
            // m_ShowHideBitsToolStripMenuItem
            // 
            this.m_ShowHideBitsToolStripMenuItem.Name = "m_ShowHideBitsToolStripMenuItem";
            this.m_ShowHideBitsToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.m_ShowHideBitsToolStripMenuItem.Text = "Show/Hide bits";
            // 
            // m_ReadAllToolStripMenuItem
            // 
            this.m_ReadAllToolStripMenuItem.Name = "m_ReadAllToolStripMenuItem";
            this.m_ReadAllToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.m_ReadAllToolStripMenuItem.Text = "Read all";
            // 
            // m_WriteAllToolStripMenuItem
            // 
            this.m_WriteAllToolStripMenuItem.Name = "m_WriteAllToolStripMenuItem";
            this.m_WriteAllToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.m_WriteAllToolStripMenuItem.Text = "Write all";
            // 
            // m_ResetAllToolStripMenuItem
            // 
            this.m_ResetAllToolStripMenuItem.Name = "m_ResetAllToolStripMenuItem";
            this.m_ResetAllToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.m_ResetAllToolStripMenuItem.Text = "Reset all";
            // 
            // RegisterGridView
            // 
            this.Controls.Add(this.m_DataGridViewEx);
            this.Name = "RegisterGridView";
            this.Size = new System.Drawing.Size(640, 480);
            this.VisibleChanged += new System.EventHandler(this.RegisterGridView_VisibleChanged);
            this.Resize += new System.EventHandler(this.RegisterGridView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewEx)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
