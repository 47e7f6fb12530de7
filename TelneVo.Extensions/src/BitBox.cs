/*
 * Builds a grouped UI box that binds one or more tuples of ProgramData.Bit to Read, Write and
 * Reset buttons and to a single replaceable bits panel supplied by a derived class. The
 * constructor stores the capability flags, lets the derived Initialize connect bit tuples, and
 * only then derives button visibility from those bits. Bit value changes are marshalled to the UI
 * thread and redrawn through UpdateBitsPanel, with layout suspended while the shared Tap is held.
 * Busy and ButtonLock changes both funnel into SetButtonEnabled, and button clicks run a device
 * operation over the connected bits while suppressing value-changed events.
 */
namespace TelneVo.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using TelneVo.Data;
    using TelneVo.Library;
    using TelneVo.Library.GUI;
    using TelneVo.Resources;
    
    public abstract partial class BitBox
    {
        /// <summary>
        /// The control in which we actually interact with the user.
        /// </summary>
        private Control BitsPanelParent { get { return m_PanelBitUI; } }

        /// <summary>
        /// Retrieve the current BitsPanel, typically exists only after <see cref="InstallBitsPanel"/>
        /// has been called.
        /// </summary>
        private Control BitsPanel
        {
            get
            {
                // The panel installed by InstallBitsPanel is the only child kept here, because
                // that method clears the parent first; before any install this returns null.
                if (BitsPanelParent.Controls.Count <= 0)
                    return null;
                else
                    return BitsPanelParent.Controls[0];
            }
        }

        #region Private
        /// <summary>
        /// Capability overrides from the constructor, read through SafeCast(true) by the matching
        /// public properties; each property also needs at least one bit that supports the
        /// operation.
        /// </summary>
        private bool? m_Readable;
        private bool? m_Writeable;
        private bool? m_Lockable;
        private bool? m_Unlockable;
        private bool? m_Resetable;
        /// <summary>
        /// Shared suspend/resume control whose Suspended and Resumed events are wired to layout
        /// suspension; UpdateLock and handleOpButtonClick both take one-time flags from it.
        /// </summary>
        private Tap m_UpdateSuspendResumeControl = new Tap();
        private BoolCounter m_BusyCounter = new BoolCounter();
        private Observable<bool> m_ButtonLock = new Observable<bool>(false);
        /// <summary>
        /// These three maps are exposed to derived classes or callers and are not read anywhere in
        /// this partial class.
        /// </summary>
        private Dictionary<BitTuple, string> m_VisibleIfDictionary = new Dictionary<BitTuple, string>();
        private Dictionary<BitTuple, string> m_EnableIfDictionary = new Dictionary<BitTuple, string>();
        private Dictionary<BitTuple, string> m_ReferDictionary = new Dictionary<BitTuple, string>();
        private List<BitTuple> m_BitTuples = new List<BitTuple>();
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        #region Abstract methods
        protected abstract void Initialize(IEnumerable<ExtUIDataItem> extUIDataItems);

        protected abstract void UpdateBitsPanel();
        #endregion

        #region Invisible Protected properties
        protected string Title
        {
            get { return m_GroupBox.Text; }
            private set { m_GroupBox.Text = value; }
        }

        protected SydaTra ToolTip { get { return m_ToolTip; } }
        
        /// <summary>
        /// Indicates whether the update-events from <see cref="FormExtension.BitBoxUpdateRequested"/>
        /// and <see cref="FormExtension.BitBoxUpdatingListChanged"/>are suspended.
        /// This is typically used inside <see cref="FormExtension.BitBoxUpdatingListChanged"/>
        /// to prevent endless recursion.
        /// </summary>
        protected bool IsUpdateSuspended { get { return m_UpdateSuspendResumeControl.IsSuspended; } }

        /// <summary>
        /// Each read hands out a new one-time flag, so it must be used in a using block;
        /// handleBitValueChanged wraps UpdateBitsPanel this way.
        /// </summary>
        protected DisposableFlag UpdateLock { get { return m_UpdateSuspendResumeControl.GetOneTimeFlag(); } }
        protected Dictionary<BitTuple, string> VisibleIfDictionary { get { return m_VisibleIfDictionary; } }
        public Dictionary<BitTuple, string> EnableIfDictionary { get { return m_EnableIfDictionary; } }
        public Dictionary<BitTuple, string> ReferDictionary { get { return m_ReferDictionary; } }
        #endregion

        /// <summary>
        /// Enumerators of connected BitTuple.
        /// Used by the UI derived classes to manipulate the connected ProgramData.Bit's.
        /// </summary>
        public IEnumerable<BitTuple> BitTuples { get { return m_BitTuples; } }
        protected int BitCount { get { return m_BitTuples.Count; } }

        protected string ReadButtonText
        {
            get { return m_ButtonRead.Text; }
            set
            {
                m_ButtonRead.Text = value;
                // The tooltip embeds the current Title, so changing Title afterwards leaves older
                // tooltips unchanged.
                ToolTip.SetToolTip(m_ButtonRead, MyString.Format("Click to {0:L} \"{1}\".", value, Title));
            }
        }
        protected string WriteButtonText
        {
            get { return m_ButtonWrite.Text; }
            set
            {
                m_ButtonWrite.Text = value;
                ToolTip.SetToolTip(m_ButtonWrite, MyString.Format("Click to {0:L} \"{1}\".", value, Title));
            }
        }
        protected string ResetButtonText
        {
            get { return m_ButtonReset.Text; }
            set
            {
                m_ButtonReset.Text = value;
                ToolTip.SetToolTip(m_ButtonReset, MyString.Format("Click to {0:L} \"{1}\".", value, Title));
            }
        }

        #region Public properties
        [Browsable(false)]
        public UIBoxProperty Property { get; private set; }

        [Browsable(false)]
        public bool Busy
        {
            get { return m_BusyCounter.BoolValue; }
            set { m_BusyCounter.BoolValue = value; }
        }

        [Browsable(false)]
        public bool ButtonLock
        {
            get { return m_ButtonLock.Value; }
            protected set { m_ButtonLock.Value = value; }
        }

        /// <summary>
        /// Read from the constructor after Initialize, because Bits stays empty until the derived
        /// class connects tuples.
        /// </summary>
        public bool Readable { get { return Bits.Readable().NotEmpty() && m_Readable.SafeCast(true); } }

        public bool Writeable { get { return Bits.Writeable().NotEmpty() && m_Writeable.SafeCast(true); } }

        public bool Lockable { get { return Bits.Lockable().NotEmpty() && m_Lockable.SafeCast(true); } }

        public bool Unlockable { get { return Bits.Unlockable().NotEmpty() && m_Unlockable.SafeCast(true); } }

        public bool Clearable { get { return Bits.Clearable().NotEmpty(); } }

        [Browsable(false)]
        public bool Resetable { get { return Writeable && Bits.Resetable().NotEmpty() && m_Resetable.SafeCast(true); } }

        /// <summary>
        /// Recomputed on every access from the current tuples, so it reflects tuples connected
        /// later through ConnectBits.
        /// </summary>
        public IEnumerable<ProgramData.Bit> Bits { get { return BitTuples.CollectBits(); } }

        public bool Secret { get { return Property.Invisible; } }
        #endregion

        #region Constructors
        /// <summary>
        /// Wires the internal change sources to their handlers; every public construction path
        /// chains through here, so the handlers exist before Initialize runs.
        /// </summary>
        private BitBox() : base()
        {
            InitializeComponent();
            m_UpdateSuspendResumeControl.Suspended += onUpdateSuspended;
            m_UpdateSuspendResumeControl.Resumed += onUpdateResumed;
            m_BusyCounter.StatusChanged += onBusyCounterBoolValueChanged;
            m_ButtonLock.ValueChanged += onButtonLockChanged;
        }

        protected BitBox(bool? supportsRead, bool? supportsWrite, bool? supportsLock, bool? supportsUnlock, bool? supportsReset, UIBoxProperty property, IEnumerable<ExtUIDataItem> extUIDataItems)
            : this()
        {
            // Both this control and the bits panel parent stay suspended across Initialize, so a
            // derived class installing its panel and adding buttons causes a single layout pass in
            // the finally block.
            SuspendLayout();
            BitsPanelParent.SuspendLayout();
            try	
            {
                m_Readable = supportsRead;
                m_Writeable = supportsWrite;
                m_Lockable = supportsLock;
                m_Unlockable = supportsUnlock;
                m_Resetable = supportsReset;

                // Property has to be assigned before Title, which reads its Name; Title in turn
                // has to be set before the button texts, whose tooltips quote it.
                Property = property;
                Title = Property.Name;
                if (m_Lockable == true)
                    ReadButtonText = "Lock Read";
                else
                    ReadButtonText = "Read";
                ReadButtonText = "Read";
                WriteButtonText = "Write";
                ResetButtonText = "Reset";
                // Derived classes connect their bit tuples and install the panel here; the
                // capability checks below depend on what this call connects.
                Initialize(extUIDataItems);

                m_ButtonRead.Visible = Readable;
                m_ButtonWrite.Visible = Writeable;
                m_ButtonReset.Visible = Resetable;

                // Fills the panel once with the current values before the listener is attached, so
                // later updates only come through onBitValueChanged.
                handleBitValueChanged();
                Bits.AddValueChangedListener(onBitValueChanged);
            }
            finally
            {
                BitsPanelParent.ResumeLayout(false);
                BitsPanelParent.PerformLayout();
                ResumeLayout(false);
                PerformLayout ();
            }
        }

        public override string ToString()
        {
            // For example, a derived type named ByteBox with the title Mode yields ByteBox[Mode].
            return GetType().Name + "[" + Title + "]";
        }
        #endregion

        #region Event listeners & listeners raiser
        private void SetButtonEnabled()
        {
            // Read is blocked only while busy, whereas Write and Reset are also blocked by
            // ButtonLock, so reading stays possible while writing is locked.
            Cursor = Busy ? System.Windows.Forms.Cursors.WaitCursor : System.Windows.Forms.Cursors.Default;
            m_ButtonRead.Enabled = !Busy;
            m_ButtonWrite.Enabled = !Busy && !ButtonLock;
            m_ButtonReset.Enabled = !Busy && !ButtonLock;
        }
        #endregion

        #region Virtual methods

        /// <summary>
        /// Callback invoked immediately after the <see cref="ButtonLock"/> value is changed.
        /// The caller guarantees to dispatch the invocation onto UI thread. 
        /// </summary>
        protected virtual void HandleButtonLockChanged()
        {
            SetButtonEnabled();
        }

        /// <summary>
        /// Callback invoked immediately after <see cref="Busy"/> value is changed.
        /// The caller guarantees to dispatch the invocation onto UI thread. 
        /// </summary>
        protected virtual void HandleBusyOrButtonLockChanged()
        {
            SetButtonEnabled();
        }
        #endregion

        /// <summary>
        /// Replace the content of <see cref="BitsPanelParent"/>, which is the only visible portion
        /// of this UI component.
        /// </summary>
        /// <param name="bitsPanel"></param>
        protected void InstallBitsPanel(Control bitsPanel)
        {
            // Clearing first means passing null simply empties the panel, and it keeps at most one
            // child so BitsPanel can return Controls[0].
            BitsPanelParent.Controls.Clear();
            if (bitsPanel != null)
            {
                bitsPanel.SuspendLayout();
                // Now fit the new bitsPanel in  BitUI.
                bitsPanel.AutoSize = true;
                // Fill docking with AutoSize makes the supplied panel take over the whole parent
                // area; TabStop is turned off on the container itself.
                bitsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                bitsPanel.TabIndex = 0;
                bitsPanel.TabStop = false;
                BitsPanelParent.Controls.Add(bitsPanel);
                bitsPanel.ResumeLayout(false);
                bitsPanel.PerformLayout();
            }
        }

        /// <summary>
        /// Create a ProgramData.Bit tuple from <paramref name="bits"/> and connect it to this box.
        /// </summary>
        /// <param name="bits"></param>
        protected BitTuple ConnectBits(IEnumerable<ProgramData.Bit> bits, string displayName = null, IEnumerable<ValueDescriptor> valueDescriptors = null)
        {
            // The bits are copied into an array, so later changes to the source sequence do not
            // alter the tuple.
            BitTuple bitTuple = new BitTuple(displayName, valueDescriptors, bits.ToArray());
            addConnectedBitTuple(bitTuple);
            return bitTuple;
        }

        protected BitTuple ConnectBit(ProgramData.Bit bit, string displayName = null, IEnumerable<ValueDescriptor> valueDescriptors = null)
        {
            return ConnectBits(new ProgramData.Bit[] { bit }, displayName, valueDescriptors);
        }

        /// <summary>
        /// Create a ProgramData.Bit tuple from <paramref name="bits"/>. The order of bit in
        /// the tuple is <paramref name="order"/>.
        /// </summary>
        /// <param name="bits"></param>
        protected OrderedBitTuple ConnectOrderedBits(IEnumerable<ProgramData.Bit> bits, OrderedBitTuple.Order order, string displayName = null, IEnumerable<ValueDescriptor> valueDescriptors = null)
        {
            // Same as ConnectBits, but the tuple is built with the requested order, which is
            // stored alongside the bits.
            OrderedBitTuple bitTuple = new OrderedBitTuple(displayName, valueDescriptors, order, bits.ToArray());
            addConnectedBitTuple(bitTuple);
            return bitTuple;
        }

        /// <summary>
        /// Add additional buttons to the button column, below the existing buttons.
        /// </summary>
        /// <param name="button"></param>
        protected void AddUserButton(Button button)
        {
            // Every container in the chain is suspended and then resumed from the inside out, so
            // the new row is laid out once.
            SuspendLayout();
            m_GroupBox.SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelButtons.SuspendLayout();

            {
                // The expression reduces to RowCount - 1; with RowCount 4 the button goes into row
                // 3 and RowCount becomes 5, shifting the previous last row style down by one.
                int rowIndex = m_TableLayoutPanelButtons.RowCount - 3/*the number of the default buttons*/ -1 + 3;
                m_TableLayoutPanelButtons.RowCount++;
                m_TableLayoutPanelButtons.RowStyles.Insert(rowIndex, new RowStyle(SizeType.AutoSize));
                m_TableLayoutPanelButtons.Controls.Add(button, 0, rowIndex);
            }

            m_TableLayoutPanelButtons.ResumeLayout(false);
            m_TableLayoutPanelButtons.PerformLayout();
            m_TableLayoutPanelRoot.ResumeLayout(false);
            m_TableLayoutPanelRoot.PerformLayout();
            m_GroupBox.ResumeLayout(false);
            m_GroupBox.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }


        #region Private ---------------------------------------------------------
        /// <summary>
        /// Tuples are appended in connection order, which sets the order in which button operations
        /// visit them.
        /// </summary>
        private void addConnectedBitTuple(BitTuple bitTuple)
        {
            m_BitTuples.Add(bitTuple);
        }

        /// <summary>
        /// Update the UI [MGR]
        /// </summary>
        private void handleBitValueChanged()
        {
            // Holding UpdateLock suspends the layout of this box, the parent and the bits panel
            // for the duration of the redraw, and IsUpdateSuspended reports true meanwhile.
            using (UpdateLock)
                UpdateBitsPanel();
        }

        /// <summary>
        /// The selector picks each tuple's bits in the order the operation needs, for example
        /// reversed when the tuple asks for it. Value-changed events are held back for the distinct
        /// set of selected bits while the operation runs, then SetValueOvr(false) is applied to
        /// that same distinct set. The operation itself receives the sequence before Distinct, so a
        /// bit shared by two tuples appears twice in it.
        /// </summary>
        private void handleOpButtonClick(Func<BitTuple, IEnumerable<ProgramData.Bit>> selector, Action<IEnumerable<ProgramData.Bit>> op)
        {
            using (m_UpdateSuspendResumeControl.GetOneTimeFlag())
                using (BitTuples
                            .SelectMany(selector)
                            .Distinct()
                            .ToArray()
                            .GetValueChangedEventOneTimeFlag())
                {
                    op(BitTuples.SelectMany(selector));
                    BitTuples
                            .SelectMany(selector)
                            .Distinct()
                            .ToArray()
                            .SetValueOvr(false);
                }
        }
        #endregion

        #region UI events listener

        private void onUpdateSuspended(object sender, EventArgs e)
        {
            SuspendLayout();
            BitsPanelParent.SuspendLayout();
            // The bits panel may not exist yet, so it is only suspended when one has been
            // installed.
            if (BitsPanel != null)
                BitsPanel.SuspendLayout();
        }

        private void onUpdateResumed(object sender, EventArgs e)
        {
            // Resumes innermost first, mirroring onUpdateSuspended, and PerformLayout follows each
            // ResumeLayout(false) so the pending layout is applied.
            if (BitsPanel != null)
            {
                BitsPanel.ResumeLayout(false);
                BitsPanel.PerformLayout();
            }
            BitsPanelParent.ResumeLayout(false);
            BitsPanelParent.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        
        /// <summary>
        /// [MGR]
        /// </summary>
        /// <param name="sender">BusyCounter</param>
        /// <param name="e"></param>
        private void onBusyCounterBoolValueChanged(object sender, EventArgs e)
        {
            // The busy counter may change on any thread, so the button update is posted to the UI
            // thread through BestInvokeAsync.
            GUIThreading.BestInvokeAsync(this, HandleBusyOrButtonLockChanged);
        }
        
        /// <summary>
        /// [MGR]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onButtonLockChanged(object sender, EventArgs e)
        {
            // The button update is posted to the UI thread, whereas the PropertyChanged
            // notification is raised immediately on the thread that changed ButtonLock.
            GUIThreading.BestInvokeAsync(this, HandleButtonLockChanged);
            this.RaisePropertyChangedEvent<bool>(PropertyChanged, () => ButtonLock);
        }

        /// <summary>
        /// [MGR]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onBitValueChanged(object sender, EventArgs e)
        {
            // Bit values can change off the UI thread, so the panel redraw is posted back to the
            // UI thread.
            GUIThreading.BestInvokeAsync(this, handleBitValueChanged);
        }
        #endregion

        #region Button Click

        private void ButtonRead_Click(object sender, EventArgs e)
        {
            try
            {
                // A tuple with ReverseReading set is read in reverse bit order; any exception is
                // caught below and shown instead of escaping the click handler.
                handleOpButtonClick(_bitTuple => _bitTuple.ReverseReading ? _bitTuple.Bits.Reverse() : _bitTuple.Bits, _bits => _bits.NonBurstReadDev());
            }
            catch (Exception ex)
            {
                // The error caption is built from the clicked button's text followed by the title
                // in double quotes, for example Read "Mode".
                ErrMsgBox.Show(FindForm(), ex, ((Button)sender).Text + " " + Title.EncloseDoubleQutoes(), TelneVoFontType.Message);
            }
        }

        private void ButtonWrite_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses ReverseWriting to choose the bit order for each tuple, then writes all
                // selected bits through NonBurstWriteDev.
                handleOpButtonClick(_bitTuple => _bitTuple.ReverseWriting ? _bitTuple.Bits.Reverse() : _bitTuple.Bits, _bits => _bits.NonBurstWriteDev());
            }
            catch (Exception ex)
            {
                ErrMsgBox.Show(FindForm(), ex, ((Button)sender).Text + " " + Title.EncloseDoubleQutoes(), TelneVoFontType.Message);
            }
        }

        private void ButtonReset_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses ReverseResetting to choose the bit order for each tuple, then resets all
                // selected bits through NonBurstResetDev.
                handleOpButtonClick(_bitTuple => _bitTuple.ReverseResetting ? _bitTuple.Bits.Reverse() : _bitTuple.Bits, _bits => _bits.NonBurstResetDev());
            }
            catch (Exception ex)
            {
                ErrMsgBox.Show(FindForm(), ex, ((Button)sender).Text + " " + Title.EncloseDoubleQutoes(), TelneVoFontType.Message);
            }
        }
        #endregion
    }
}
