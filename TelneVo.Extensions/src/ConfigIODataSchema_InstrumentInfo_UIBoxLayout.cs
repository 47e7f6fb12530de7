/*
 * Defines bit-box variants that turn configuration items into one control per bit group.
 * ControlBitBox and ControlRegBox only forward null support flags to their general-type bases, and
 * EmptyBitBox hides itself and draws nothing. GeneralTypeBitBox.Initialize parses each unnamed
 * item into an ordered bit tuple and records its visibleIf, enableIf and refer expressions in the
 * base dictionaries. InstallBitsPanel then builds a control per tuple from those dictionaries and
 * stacks the controls in a single-column table. Property-change events from the controls keep
 * ButtonLock in step with which bits are visible and enabled.
 */
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TableLayoutPanel = TelneVo.Library.GUI.TableLayoutPanel;

namespace TelneVo.Extensions
{
    public class ControlBitBox : GeneralTypeBitBox
    {

        /// <summary>
        /// Passes null for all five support flags (read, write, lock, unlock, reset), leaving their
        /// handling to the base class.
        /// </summary>
        public ControlBitBox(UIBoxProperty property, IEnumerable<ExtUIDataItem> extUIDataItems)
            : base(default(bool?), default(bool?), default(bool?), default(bool?), default(bool?), property, extUIDataItems)
        {
        }

    }

    public class ControlRegBox : GeneralTypeRegBox
    {

        /// <summary>
        /// All five support flags are null, as in ControlBitBox; only the property and the items
        /// are forwarded.
        /// </summary>
        public ControlRegBox(UIBoxProperty property, IEnumerable<ExtUIDataItem> extUIDataItems)
            : base(default(bool?), default(bool?), default(bool?), default(bool?), default(bool?), property, extUIDataItems)
        {
        }

    }

    public class EmptyBitBox : BitBox
    {

        /// <summary>
        /// Passes false for every support flag.
        /// </summary>
        public EmptyBitBox(UIBoxProperty property, IEnumerable<ExtUIDataItem> extUIDataItems)
            : base(false, false, false, false, false, property, extUIDataItems)
        {
        }

        /// <summary>
        /// Replaces item parsing entirely, so no bit tuples are built and the box is only hidden.
        /// </summary>
        protected override void Initialize(IEnumerable<ExtUIDataItem> extUIDataItems)
        {
            Visible = false;
        }

        /// <summary>
        /// Does nothing, because this box has no bit controls to refresh.
        /// </summary>
        protected override void UpdateBitsPanel() { }

    }

    #region Bit Box

    public class GeneralTypeBitBox : BitBox
    {
        /// <summary>
        /// Holds one control per bit tuple in BitTuples order, filled by InstallBitsPanel and
        /// iterated by UpdateBitsPanel and the busy handler.
        /// </summary>
        private BitControlIBitContained[] m_BitControls;

        protected GeneralTypeBitBox(bool? supportsRead, bool? supportsWrite, bool? supportsLock, bool? supportsUnlock, bool? supportsReset, UIBoxProperty property, IEnumerable<ExtUIDataItem> extUIDataItems)
            : base(supportsRead, supportsWrite, supportsLock, supportsUnlock, supportsReset, property, extUIDataItems)
        { }

        /// <summary>
        /// For each unnamed item, the first child names the bits, an optional further unnamed child
        /// gives the display name, and the named children WRITELSBFIRST, VISIBLEIF, ENABLEIF and
        /// REFER tune the tuple. A failure in one item is collected rather than stopping the loop,
        /// so every item is parsed before the errors reach ThrowIfNotEmpty.
        /// </summary>
        protected override void Initialize(IEnumerable<ExtUIDataItem> extUIDataItems)
        {
            List<System.Exception> exceptions = new List<System.Exception>();

            foreach (ExtUIDataItem item in extUIDataItems.NoNamed())
            {
                try
                {
                    var subItems = item.Children;
                    // ElementAt(0) throws when the item has no children; that exception, like the
                    // format error below, goes into the exceptions list.
                    ExtUIDataItem bitItem = subItems.ElementAt(0);
                    var bits = bitItem.ValueToBitGroup();
                    if (bits.NullOrEmpty())
                    {
                        throw Exceptions.New<System.FormatException>("\"{0}\" bit is not found.", bitItem.Value);
                    }

                    // SingleOrDefault yields null when there is no extra unnamed child and throws
                    // when there are two or more, which is also collected.
                    ExtUIDataItem dspnItem = subItems.Skip(1).NoNamed().SingleOrDefault();
                    string dspnRaw = dspnItem == null ? null : dspnItem.Value;

                    ValueDescriptor[] vds = subItems.CreateValueDescriptors();

                    // Bits are connected LSB first; dspnRaw is null when no display-name child
                    // exists.
                    OrderedBitTuple bitTuple = ConnectOrderedBits(bits, OrderedBitTuple.Order.LSBFirst, dspnRaw, vds);

                    /*/////////////////////////////////////////////////////////////////
                    * 'WriteLSBFirst'
                    * Only for multiple bits control.
                    * When write, the order of bits is from LSB to MSB.
                    */
                    ExtUIDataItem writeLsbBitFirst = subItems.Named("WRITELSBFIRST").SingleOrDefault();
                    // An absent WRITELSBFIRST item leaves ReverseWriting false; resetting follows
                    // writing, and reading is never reversed here.
                    bitTuple.ReverseWriting = writeLsbBitFirst != null && writeLsbBitFirst.Value.StringToBool(false);
                    // There is no meaningful on the model of either bits only (the register can not be partitioned).
                    bitTuple.ReverseResetting = bitTuple.ReverseWriting;
                    bitTuple.ReverseReading = false;

                    ExtUIDataItem enableIfItem;
                    ExtUIDataItem referItem;

                    /*/////////////////////////////
                    * 'visibleIf'
                    */
                    ExtUIDataItem visibleIfItem = subItems.Named("VISIBLEIF").SingleOrDefault();
                    // Only meaningful values are stored. The expression loses its double quotes
                    // and goes through InlineFunction.SubstituteGEnvs before it is keyed by the
                    // tuple for createBitControl.
                    if (visibleIfItem != null && visibleIfItem.Value.IsMeaningful())
                    {
                        string ifExpr = visibleIfItem.Value.TrimDoubleQutoes();
                        InlineFunction.SubstituteGEnvs(ref ifExpr);
                        VisibleIfDictionary.Add(bitTuple, ifExpr);
                    }

                    /*/////////////////////////////
                    * 'enableIf'
                    */
                    enableIfItem = subItems.Named("ENABLEIF").SingleOrDefault();
                    // Handled the same way as visibleIf, but stored in EnableIfDictionary.
                    if (enableIfItem != null && enableIfItem.Value.IsMeaningful())
                    {
                        string ifExpr = enableIfItem.Value.TrimDoubleQutoes();
                        InlineFunction.SubstituteGEnvs(ref ifExpr);
                        EnableIfDictionary.Add(bitTuple, ifExpr);
                    }

                    /*/////////////////////////////
                    * 'refer'
                    */
                    referItem = subItems.Named("REFER").SingleOrDefault();
                    // The refer string is kept whole here; createBitControl later splits it on
                    // commas.
                    if (referItem != null && referItem.Value.IsMeaningful())
                    {
                        string refer = referItem.Value.TrimDoubleQutoes();
                        InlineFunction.SubstituteGEnvs(ref refer);
                        ReferDictionary.Add(bitTuple, refer);
                    }

                }
                catch (System.Exception e)
                {
                    exceptions.Add(e);
                }
            }

            // The panel is installed only if ThrowIfNotEmpty returns.
            exceptions.ThrowIfNotEmpty();

            InstallBitsPanel();
        }

        protected override void UpdateBitsPanel()
        {
            foreach (var bitControl in m_BitControls)
            {
                bitControl.NotifyBitValueChanged();
            }
        }

        protected override void HandleButtonLockChanged()
        {
            base.HandleButtonLockChanged();
        }

        protected override void HandleBusyOrButtonLockChanged()
        {
            base.HandleBusyOrButtonLockChanged();
            // Pushes the box's Busy state to every bit control after the base handler runs.
            m_BitControls.SetBusy(Busy);
        }

        /// <summary>
        /// Nothing is built when BitCount is zero or less. The controls and their listeners must
        /// exist before updateButtonLockStatus reads them, and names are distributed only once all
        /// controls sit in the table. Each control gets its own AutoSize row, with RowCount++
        /// supplying the row index, and a final 100% row takes up spare height before the base
        /// overload receives the table.
        /// </summary>
        protected void InstallBitsPanel()
        {
            if (BitCount <= 0)
            {
                return;
            }
            m_BitControls = BitTuples.Select(_bitTuple => createBitControl(_bitTuple)).ToArray();
            m_BitControls.AddPropertyChangedEventListener(onBitControlPropertyChanged);
            updateButtonLockStatus();

            TableLayoutPanel layoutFormBits = new TableLayoutPanel();
            layoutFormBits.SuspendLayout();
            layoutFormBits.ColumnCount = 1;
            layoutFormBits.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0F));
            foreach (BitControlIBitContained control in m_BitControls)
            {
                control.SuspendLayout();
                control.Margin = new Padding(0);
                control.AutoSize = true;
                control.Dock = DockStyle.Fill;
                layoutFormBits.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                layoutFormBits.Controls.Add(control, 0, layoutFormBits.RowCount++);
                control.ResumeLayout(false);
                control.PerformLayout();
            }

            m_BitControls.DistributeNameColumns();

            layoutFormBits.RowCount++;
            layoutFormBits.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0F));

            InstallBitsPanel(layoutFormBits);

            layoutFormBits.ResumeLayout(false);
            layoutFormBits.PerformLayout();
        }

        private BitControlIBitContained createBitControl(BitTuple bitTuple)
        {
            // The control is read-only when either the box or the tuple is read-only.
            BitControlIBitContained bitControl = BitControlIBitContained.Create(bitTuple, this.ReadOnly() || bitTuple.ReadOnly());
            bitControl.IndexVisible = false;
            bitControl.NameVisible = true;
            bitControl.Name = bitTuple.DisplayName;

            // A tuple with no visibleIf or enableIf entry gets a null expression. The listener is
            // added to whatever bits SelectIfBits returns for that expression.
            bitControl.VisibleIfExpr = VisibleIfDictionary.ContainsKey(bitTuple) ? VisibleIfDictionary[bitTuple] : null;
            bitControl.VisibleIfExpr.SelectIfBits().AddValueChangedListener(bitControl.OnVisibleIfRegisterValueChanged);
            bitControl.EnableIfExpr = EnableIfDictionary.ContainsKey(bitTuple) ? EnableIfDictionary[bitTuple] : null;
            bitControl.EnableIfExpr.SelectIfBits().AddValueChangedListener(bitControl.OnEnableIfRegisterValueChanged);

            string regRefer = ReferDictionary.ContainsKey(bitTuple) ? ReferDictionary[bitTuple] : "";
            if (regRefer.IsMeaningful())
            {
                // Each comma-separated refer is trimmed and evaluated by InlineDevObj.Function.Do,
                // so "a, b" is evaluated as "a" and "b". A result that is not a ProgramData.Bit
                // becomes null through the as cast.
                regRefer.Split(',')/*support multiple refers*/
                    .Select(_refer => InlineDevObj.Function.Do(null, null, _refer.Trim()) as ProgramData.Bit)/*can be null by exception, do not worry.*/
                    .AddValueChangedListener(bitControl.OnReferRegisterValueChanged);
            }
            return bitControl;
        }

        private void updateButtonLockStatus()
        {
            if (Readable || Writeable || Resetable)
            {
                // ButtonLock becomes true when no control is both visible and enabled by its
                // if-expressions. It is left unchanged when the box is neither readable, writeable
                // nor resettable.
                ButtonLock = m_BitControls.Where(_bitControl => _bitControl.VisibleByIf && _bitControl.EnabledByIf).NullOrEmpty();
            }
        }

        private void onBitControlPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            BitControlIBitContained bitControl = (BitControlIBitContained)sender;
            string[] names = e.PropertyNames();

            // Only changes to VisibleByIf or EnabledByIf can alter the lock, so other property
            // changes are ignored.
            if (bitControl.CheckPropertyChanged(names, () => bitControl.VisibleByIf)
                || bitControl.CheckPropertyChanged(names, () => bitControl.EnabledByIf))
            {
                updateButtonLockStatus();
            }
        }

    }
    #endregion
}
