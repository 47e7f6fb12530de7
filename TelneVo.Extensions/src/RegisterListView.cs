/*
 * A WinForms user control lists registers and their bits in a details view with slave, address,
 * name and description columns. Callers bracket changes with BeginDataSourceEdit and
 * EndDataSourceEdit. Between those calls, AddSource, RemoveSource, ReplaceSource and the
 * FilterList overloads only update state and set m_SourceChanged. EndDataSourceEdit then rebuilds
 * the view once if anything changed: updateListView applies the slave/location filter and then the
 * name filter, removes stale items, adds missing ones and sorts by each item's Tag. Drawing is
 * paused through m_ListView.BeginUpdate and a Tap whose suspend and resume callbacks run through
 * BestInvokeSync.
 */
namespace TelneVo.Extensions
{
    using TelneVo.Data;
    using static TelneVo.Data.ProgramData;
    using TelneVo.Library;
    using TelneVo.Library.GUI;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    public partial class RegisterListView : ExtUserControlBase, IRegisterListView, IUpdateTap
    {
        /// <summary>
        /// Null means no name filter; NameFilter turns it into an empty string so comparisons and
        /// the name filter never receive null.
        /// </summary>
        private string m_NameFilter = null;

        /* A flag indicating whether or not the list (register collection) has changed since last refresh. */
        private bool m_SourceChanged = false;

        /// <summary>
        /// Gets the name filter.
        /// </summary>
        public string NameFilter
        {
            get { return m_NameFilter ?? string.Empty; }
            private set { m_NameFilter = value; }
        }

        #region IDevElementView Overrides

        /// <summary>
        /// Raised from the inner list view's DoubleClick handler, with this control as sender.
        /// </summary>
        public event EventHandler DevElementDoubleClicked;

        public event EventHandler SelectedDevElementChanged;

        [Browsable(false)]
        public IEnumerable<IRegisterOrBit> SelectedDevElements
        {
            get
            {
                // updateListView sets each item's Tag to the Register or Bit it shows. The query
                // is lazy, so it reflects the selection at the moment it is enumerated.
                return m_ListView.SelectedItems.OfType<ListViewItem>().Select(_listViewItem => ((IRegisterOrBit)_listViewItem.Tag));
            }
        }

        #endregion IDevElementView Overrides

        /// <summary>
        /// Constructor.
        /// </summary>
        public RegisterListView()
        {
            InitializeComponent();
            // Sort at the end of updateListView uses this comparer, which orders items by their
            // Tag.
            m_ListView.ListViewItemSorter = new ListViewItemSorter();
            // The callbacks are static and recover this control from the Tap's Owner, so external
            // suspend and resume of the tap also pause and restart list drawing.
            UpdateTap = new Tap(this, onUpdateTapSuspended, onUpdateTapResumed);
        }

        #region Data Source Management

        /// <summary>
        /// Set by BeginDataSourceEdit and cleared by EndDataSourceEdit; the rebuild runs only when
        /// it reads false.
        /// </summary>
        private BoolCounter m_InUpdatingSource = new BoolCounter(null, null);

        /// <summary>
        /// Gets a collection of registers which are treated as data source of the list view.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEnumerable<Register> SourceRegisters
        {
            get { return m_SourceRegisters; }
        }

        // Holds all registers displayed by the list view.
        private List<Register> m_SourceRegisters = new List<Register>();

        /// <summary>
        /// Must be paired with EndDataSourceEdit, or the list view stays inside BeginUpdate and the
        /// tap stays suspended.
        /// </summary>
        public void BeginDataSourceEdit()
        {
            suspendUpdate();
            m_InUpdatingSource.BoolValue = true;
        }

        public void EndDataSourceEdit()
        {
            m_InUpdatingSource.BoolValue = false;

            // The flag is read again rather than assumed false, so the rebuild happens only when
            // the counter reports that editing has ended.
            if (!m_InUpdatingSource.BoolValue && m_SourceChanged)
            {
                using (GetServerBusyOneTimeFlag())
                {
                    updateListView();
                }

                // Cleared only after a rebuild, so changes made before any matching End call are
                // still picked up later.
                m_SourceChanged = false;
            }

            // Resume runs whether or not a rebuild happened, balancing the suspend in
            // BeginDataSourceEdit.
            resumeUpdate();
        }

        public void AddSource(IEnumerable<Register> registers)
        {
            if (registers.NullOrEmpty())
            {
                return;
            }

            // Except is set-based, so it drops registers already present and duplicates in the
            // input. Example: source {A,B} and input {B,C,C} add only {C}.
            var added = registers.Except(m_SourceRegisters);

            if (added.NullOrEmpty())
            {
                return;
            }

            m_SourceRegisters.AddRange(added);

            m_SourceChanged = true;
        }

        public void RemoveSource(IEnumerable<Register> registers)
        {
            if (registers.NullOrEmpty())
            {
                return;
            }

            // The source is marked changed even when none of the given registers was present.
            m_SourceRegisters.Remove(registers.ToArray());

            m_SourceChanged = true;
        }

        public void ReplaceSource(IEnumerable<Register> registers)
        {
            if (registers.NullOrEmpty())
            {
                // A null or empty replacement clears the whole source.
                m_SourceRegisters.Clear();
                m_SourceChanged = true;
            }
            else
            {
                // Registers missing from the new set are removed first, then new ones are
                // appended. Example: source {A,B} and new {B,C} remove A and add C, giving {B,C}.
                RemoveSource(m_SourceRegisters.Except(registers));
                AddSource(registers);
            }
        }

        #endregion Data Source Management

        #region Filter

        /// <summary>
        /// Gets the slave filter.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Slave SlaveFilter { get; private set; }

        /// <summary>
        /// Gets the location filter.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LocationFilter { get; private set; }

        /// <summary>
        /// Gets the showing group by.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ShowingGroup { get; set; }

        /// <summary>
        /// Sets new filter for the list.
        /// </summary>
        public void FilterList(Slave slave, string location)
        {
            // While no slave filter is set, a call with a null slave changes nothing, including
            // the location.
            if (SlaveFilter == null && slave == null)
            {
                return;
            }

            // The slave is compared by reference and the location case-insensitively.
            if (SlaveFilter == slave && LocationFilter.InsensitivelyEquals(location))
            {
                return;
            }

            SlaveFilter = slave;
            LocationFilter = location;

            // The view changes only at the next EndDataSourceEdit that finds the source changed.
            m_SourceChanged = true;
        }

        public void SortList()
        {
        }

        #endregion Filter

        #region IUpdateTap Overrides

        /// <summary>
        /// Gets the UI update gate.
        /// </summary>
        [Browsable(false)]
        public Tap UpdateTap { get; private set; }

        private void suspendUpdate()
        {
            m_ListView.BeginUpdate();
            UpdateTap.Suspend();
        }

        private void resumeUpdate()
        {
            UpdateTap.Resume();

            m_ListView.EndUpdate();

            // Columns are resized only once the tap is no longer suspended, so nested resumes skip
            // the work.
            if (UpdateTap.IsSuspended)
            {
                return;
            }

            m_ListView.AutoResizeColumns();
        }

        private static void onUpdateTapSuspended(object sender, EventArgs e)
        {
            var sender_ = (RegisterListView)((Tap)sender).Owner;
            sender_.BestInvokeSync(sender_.suspendUpdate);
        }

        private static void onUpdateTapResumed(object sender, EventArgs e)
        {
            var sender_ = (RegisterListView)((Tap)sender).Owner;
            sender_.BestInvokeSync(sender_.resumeUpdate);
        }

        #endregion IUpdateTap Overrides

        /// <summary>
        /// Sets a new filter for the list.
        /// </summary>
        public void FilterList(string name)
        {
            // NameFilter is never null, so setting a null filter while it is empty changes
            // nothing.
            if (NameFilter.InsensitivelyEquals(name))
            {
                return;
            }

            NameFilter = name;

            m_SourceChanged = true;
        }

        #region Registers Filtering

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            m_ListView.AutoResizeColumns();
        }

        private IEnumerable<Register> nameFilterRegisters(IEnumerable<Register> registers, string filter)
        {
            foreach (var _register in registers)
            {
                var what = _register.Name;

                // A register matches on its name joined with its delegable bit's description.
                // Example: "Temp" plus "High" gives "TempHigh", which matches the filter "ph".
                if (_register.HasDelegableBit)
                {
                    what += _register.DelegableBit.Description;
                }

                if (what.InsensitivelyContains(filter))
                {
                    yield return _register;
                }
            }
        }

        private IEnumerable<Bit> nameFilterBits(IEnumerable<Bit> bits, string filter)
        {
            foreach (var _bit in bits)
            {
                // Delegable bits are skipped because their description is already searched through
                // their register in nameFilterRegisters.
                if (_bit.IsDelegableBit)
                {
                    continue;
                }

                var what = _bit.Name + _bit.Description;

                if (what.InsensitivelyContains(filter))
                {
                    yield return _bit;
                }
            }
        }

        #endregion Registers Filtering

        private void updateListView()
        {
            IEnumerable<Register> filteredRegisters;
            if (SlaveFilter == null)
            {
                filteredRegisters = SourceRegisters;
            }
            else if (LocationFilter.IsNotMeaningful())
            {
                // With a slave but no meaningful location, every register of that slave passes.
                filteredRegisters = SourceRegisters.ChildrenOf(SlaveFilter);
            }
            else
            {
                filteredRegisters = SourceRegisters.ChildrenOf(SlaveFilter).LocateAt(LocationFilter);
            }

            var nameFilteredRegs = nameFilterRegisters(filteredRegisters, NameFilter);
            var nameFilteredBits = nameFilterBits(filteredRegisters.Bits(), NameFilter);
            // Materialized because the diff loop below removes entries from this list as it goes.
            var nameFilteredRegistersInBits = nameFilteredBits.ToList();
            // Registers that match directly, plus the registers owning matching bits, are combined
            // with duplicates removed. This means a register still appears when only one of its
            // bits matches.
            var deduplicatedNameFilteredRegs =
                nameFilteredRegs.Concat(nameFilteredRegistersInBits.Registers()).Distinct().ToList();

            // Clear out everything that shouldn't be there anymore.
            foreach (var item in m_ListView.Items.OfType<ListViewItem>().ToArray())
            {
                if (item.Tag is Bit)
                {
                    // Bit items that still match stay in place; removing them from the pending
                    // list leaves only new bits to add below.
                    if (!nameFilteredRegistersInBits.Contains((Bit)item.Tag))
                    {
                        m_ListView.Items.Remove(item);
                    }
                    else
                    {
                        nameFilteredRegistersInBits.Remove((Bit)item.Tag);
                    }
                }
                else if (!deduplicatedNameFilteredRegs.Contains((Register)item.Tag))
                {
                    m_ListView.Items.Remove(item);
                }
                else
                {
                    // After this loop, both lists hold only items that are not yet displayed.
                    deduplicatedNameFilteredRegs.Remove((Register)item.Tag);
                }
            }

            // Add everything that should be there but isn't.
            foreach (var _register in deduplicatedNameFilteredRegs)
            {
                // Register rows show the slave ID first, then the address in hex, the name and the
                // delegable bit's description.
                var item = new ListViewItem(_register.Slave.ID);
                item.SubItems.Add(_register.GetAddressHexString());
                item.SubItems.Add(_register.Name);
                item.SubItems.Add(_register.HasDelegableBit ? _register.DelegableBit.Description : string.Empty);
                item.Tag = _register;
                m_ListView.Items.Add(item);
            }

            foreach (var _bitInRegister in nameFilteredRegistersInBits)
            {
                // Bit rows leave the slave column empty and show the bit index in the address
                // column.
                var item = new ListViewItem();
                item.SubItems.Add(_bitInRegister.GetBitIndexString());                       // Ignore address.
                item.SubItems.Add(_bitInRegister.Name);                                      // We don't use register name because we try to group items.
                item.SubItems.Add(_bitInRegister.Description);
                item.Tag = _bitInRegister;
                m_ListView.Items.Add(item);
            }

            // The sorter casts each Tag to IComparable, so every Register and Bit placed in a Tag
            // must implement it.
            m_ListView.Sort();
        }

        private class ListViewItemSorter : IComparer
        {
            #region IComparer成员

            public int Compare(object x, object y)
            {
                // Ordering is decided entirely by the left item's Tag comparing itself with the
                // right item's Tag.
                return ((IComparable)((ListViewItem)x).Tag).CompareTo(((ListViewItem)y).Tag);
            }

            #endregion IComparer成员
        }

        #region Events

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Raised on every selection change, including the deselect step that the list view
            // reports when the selection moves.
            SelectedDevElementChanged.RaiseEvent(this);
        }

        private void ListView_DoubleClick(object sender, EventArgs e)
        {
            DevElementDoubleClicked.RaiseEvent(this);
        }

        #endregion Events
    }
}
