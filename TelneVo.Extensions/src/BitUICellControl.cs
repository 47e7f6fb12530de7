/*
 * Shows and edits the value of one bit field inside a panel, picking an inner editor from the
 * cell's attributes, bit length and value descriptor: a read-only text box, a toggle button, a
 * text box with track bar, a drop-down list or a byte text box. The cell's settings and its Value
 * live in an ObservableContainer. Changes reach handleObservablePropertiesChanged, which either
 * rebuilds the editor or pushes a new Value into it, refreshes the text and raises ValueChanged.
 * Editor events write back into Value while m_BodyControlValueSetTap is held, so the new value is
 * not pushed back into the same editor. Holding the value-changed tap defers ValueChanged, and
 * holding the update tap suspends layout during a rebuild.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Windows.Forms;

using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Library.Collections;
using TelneVo.Setup;
using TelneVo.Enhance;
using TelneVo.Data;
using TelneVo.Maxim;
using TelneVo.Storage;
using TelneVo.Forms;
using TelneVo.LogPackage;

using ComboBox = TelneVo.Library.GUI.ComboBox;
using Panel = System.Windows.Forms.Panel;

namespace TelneVo.Extensions
{
    /// <summary>
    /// Cell control for one bit field. Its only child is the current editor (BodyControl), and
    /// every editor carries this cell in its Tag so the static handlers can find their owner.
    /// </summary>
    [ToolboxItem(false)]
    public class BitUICellControl : Panel, INotifyValueChanged, IBitwiseOperable, IValueDescriptable, IValueDescriptName
    {
        /// <summary>
        /// Flag set that chooses the editor. TextOnly also makes ReadOnly true, hides
        /// ValueDescriptor and ValueDescriptName, stops ValueChanged from being raised and stops
        /// the text from following Value.
        /// </summary>
        [Flags]
        public enum Attributes : int
        {
            None      = 0,
            ReadOnly  = 0x01,
            TextOnly  = 0x02,
        }

        /// <summary>
        /// List entry that pairs a raw bit value with its display string. ToString returns the
        /// display string, so the drop-down shows text while onComboBoxSelectedIndexChanged reads
        /// BitVal back.
        /// </summary>
        private class ComboBoxItem
        {
            public int     BitVal        { get; private set; }
            public string  DisplayString { get; private set; }

            public ComboBoxItem(int bitVal, string displayString)
            {
                BitVal        = bitVal;
                DisplayString = displayString;
            }

            public override string ToString()
            {
                return DisplayString;
            }
        }

        /// <summary>
        /// Fixed height returned by GetPreferredSize whatever height is proposed.
        /// </summary>
        private static int s_PreferredHeight = 23;
        
        /// <summary>
        /// Built with no owner and no handlers, and only its suspended state is read. Editor
        /// handlers hold it while they assign Value, and handleObservablePropertiesChanged then
        /// skips m_BodyControlValueSet.
        /// </summary>
        private Tap    m_BodyControlValueSetTap  = new Tap(null, null, null);
        /// <summary>
        /// Passed to GetBitValueDisplayString by updateValueText. CreateBodyControl sets it per
        /// editor kind; it is false for the track bar, which shows its own Unit.
        /// </summary>
        private bool   m_HasValueTextUnit        = false;
        /// <summary>
        /// Starts true and is set again on every handled Value change. NotifyValueChanged and
        /// DiscardPendingValueChanged clear it, and notifyValueChanged raises only while it is set.
        /// </summary>
        private bool   m_IsValueDirty            = true;
        /// <summary>
        /// Range tip shown when the track bar's text box is entered and hidden when it is left.
        /// </summary>
        private ControlTipPopUp m_TextBoxHTrackBarTipPopUp = new ControlTipPopUp();
        /// <summary>
        /// Stores HasSignBit, BitShift, BitLength, BitName, Attrs and Value under their property
        /// expressions. ValueDescriptor and ValueDescriptName sit in fields but still report
        /// changes through it.
        /// </summary>
        private ObservableContainer m_ObservableProperties;
        private ValueDescriptor m_ValueDescriptor    = null;
        private string          m_ValueDescriptName  = null;
        private Tap                 m_ValueChangedEventTap;
        private Tap                 m_UpdateTap;

        /// <summary>
        /// These three events only hold the handlers for the current editor. updateBodyControl
        /// empties them before CreateBodyControl subscribes again.
        /// </summary>
        private event EventHandler m_BodyControlValueSet;
        private event EventHandler m_BodyControlValueTextCleared;
        private event EventHandler<SingleStringEventArgs> m_BodyControlUserValueTextSet;

        public  event EventHandler ValueChanged;
        
        /// <summary>
        /// Every container and tap gets this cell as owner, so the static handlers can cast Owner
        /// back to the cell.
        /// </summary>
        private BitUICellControl()
        {
            m_ObservableProperties = new ObservableContainer(
                this, onObservablePropertiesChanged);
            m_ValueChangedEventTap = new Tap(this,
                onValueChangedEventTapSuspended, onValueChangedEventTapResumed);
            m_UpdateTap            = new Tap(this,
                onUpdateTapSuspended, onUpdateTapResumed);
        }

        /// <summary>
        /// Source is set first. The other six values are assigned while both the container's
        /// property-change tap and the value-changed tap are held. The BitName argument is stored
        /// as ValueDescriptName, not as the BitName property, and Value is not assigned here.
        /// </summary>
        public BitUICellControl(object source, bool hasSignBit, int bitShift, int bitLength,
                                ValueDescriptor valueDescriptor, Attributes attrs, string BitName) :
            this()
        {
            Source = source;

            using(m_ObservableProperties.PropertyChangedEventTap.GetOneTimeFlag()) {
            using(m_ValueChangedEventTap.GetOneTimeFlag()) {
                HasSignBit      = hasSignBit;
                BitShift        = bitShift;
                BitLength       = bitLength;
                ValueDescriptor = valueDescriptor;
                Attrs           = attrs;
                ValueDescriptName = BitName;
            }

            }
        }

        /// <summary>
        /// Convenience form that leaves Source and ValueDescriptName null.
        /// </summary>
        public BitUICellControl(bool hasSignBit, int bitShift, int bitLength,
                                ValueDescriptor valueDescriptor, Attributes attrs) :
            this(null, hasSignBit, bitShift, bitLength, valueDescriptor, attrs, null)
        {

        }

        /// <summary>
        /// The editor is the child at index 0, or null when there is none. Assigning the current
        /// instance does nothing. A replaced editor is removed and then disposed, so callers must
        /// not keep using it. A new one fills the panel with no margin and becomes the tab stop.
        /// </summary>
        private Control BodyControl
        {
           get {
               if(base.Controls.Count <= 0)
                   return null;
               return base.Controls[0];
           }

           set {
               if (BodyControl == value)
                   return;
 
               Control oldBodyControl = BodyControl;
               if(oldBodyControl != null) {
                   base.Controls.Clear();
                   oldBodyControl.Dispose();
               } else {
                   base.Controls.Clear();
               }

               if(value != null) {
                   value.Margin  = Padding.Empty;
                   value.AutoSize = true;
                   value.Dock     = DockStyle.Fill;
                   value.TabIndex = 1;
                   value.TabStop  = true;
                   base.Controls.Add(value);
               }
           }
        }

        [Browsable(false)]
        public object Source { get; private set; }

        /// <summary>
        /// Marked obsolete as an error, so code compiled against this type cannot reach the child
        /// list. The class itself goes through base.Controls.
        /// </summary>
        [Browsable(false)]
        [Obsolete("Don't use", true)]
        public new Control.ControlCollection Controls
        {
            get { return null; }
        }

        /// <summary>
        /// Holding this tap suspends the cell's layout, and releasing it resumes and performs
        /// layout.
        /// </summary>
        [Browsable(false)]
        public Tap UpdateTap
        {
            get { return m_UpdateTap; }
        }

        /// <summary>
        /// True while a handled Value change has not yet been followed by a raised or discarded
        /// ValueChanged.
        /// </summary>
        [Browsable(false)]
        public bool IsValueDirty
        {
            get {
                return m_IsValueDirty;
            }
        }

        /// <summary>
        /// Holding this tap defers ValueChanged. On release, one ValueChanged is raised if a change
        /// is still pending.
        /// </summary>
        [Browsable(false)]
        public Tap ValueChangedEventTap
        {
            get { return m_ValueChangedEventTap; }
        }

        [Browsable(false)]
        public bool HasSignBit
        {
            get { return (bool)m_ObservableProperties.GetObservable(() => HasSignBit); }
            protected set { m_ObservableProperties.SetObservable(() => HasSignBit, value); }
        }

        [Browsable(false)]
        public virtual int BitShift
        {
            get { return (int)m_ObservableProperties.GetObservable(() => BitShift); }
            protected set { m_ObservableProperties.SetObservable(() => BitShift, value); }
        }

        [Browsable(false)]
        public virtual int BitLength
        {
            get { return (int)m_ObservableProperties.GetObservable(() => BitLength); }
            protected set { m_ObservableProperties.SetObservable(() => BitLength, value); }
        }

        [Browsable(false)]
        public virtual string BitName
        {
            get { return (string)m_ObservableProperties.GetObservable(() => BitName); }
            protected set { m_ObservableProperties.SetObservable(() => BitName, value); }
        }

        /// <summary>
        /// Returns null while TextOnly is set, but the field keeps its value, so it comes back if
        /// Attrs were to drop TextOnly.
        /// </summary>
        [Browsable(false)]
        public virtual ValueDescriptor ValueDescriptor
        {
            get { return TextOnly ? null : m_ValueDescriptor; }
            protected set {
                m_ValueDescriptor = value;
                m_ObservableProperties.NotifyPropertyChanged(() => ValueDescriptor);
            }
        }

        [Browsable(false)]
        public virtual string ValueDescriptName
        {
            get { return TextOnly ? null : m_ValueDescriptName; }
            protected set {
                m_ValueDescriptName = value;
                m_ObservableProperties.NotifyPropertyChanged(() => ValueDescriptName);
            }
        }

        /// <summary>
        /// Private setter: only the constructor assigns Attrs.
        /// </summary>
        [Browsable(false)]
        public Attributes Attrs
        {
            get { return (Attributes)m_ObservableProperties.GetObservable(() => Attrs); }
            private set { m_ObservableProperties.SetObservable(() => Attrs, value); }
        }
        
        [Browsable(false)]
        public bool ReadOnly
        {
            get { return TextOnly || Attrs.HasFlag(Attributes.ReadOnly); }
        }

        [Browsable(false)]
        public bool TextOnly
        {
            get { return Attrs.HasFlag(Attributes.TextOnly); }
        }

        /// <summary>
        /// Reads and writes the editor's Text directly, so an editor must already exist.
        /// </summary>
        [Browsable(false)]
        public string ValueText
        {
            get { return BodyControl.Text; }
            private set { BodyControl.Text = value; }
        }

        /// <summary>
        /// Setting it goes through the container. A handled change updates the editor, refreshes
        /// ValueText and may raise ValueChanged.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Value
        {
            get { return (int)m_ObservableProperties.GetObservable(() => Value); }
            set { m_ObservableProperties.SetObservable(() => Value, value); }
        }

        /// <summary>
        /// Keeps the width the Panel computes, and the height is always s_PreferredHeight.
        /// </summary>
        public override Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            int width  = base.GetPreferredSize(proposedSize).Width;
            int height = s_PreferredHeight;
            return new Size(width, height);
        }

        /// <summary>
        /// Runs whatever clear handler the current editor registered. Text-box and drop-down
        /// editors drop the stored Value and blank the display. Toggle, track-bar and byte editors
        /// register none.
        /// </summary>
        public void ClearValueText()
        {
            m_BodyControlValueTextCleared.SafeInvoke(this);
        }

        /// <summary>
        /// Only the TextOnly editor registers a handler, which puts the text in verbatim. It is the
        /// one way to show text in TextOnly mode, since updateValueText skips it.
        /// </summary>
        public void UserValueText(string text)
        {
            m_BodyControlUserValueTextSet.SafeInvoke(this, new SingleStringEventArgs(text));
        }

        /// <summary>
        /// Clears the pending flag, so a later release of the value-changed tap raises nothing.
        /// </summary>
        public void DiscardPendingValueChanged()
        {
            m_IsValueDirty = false;
        }

        /// <summary>
        /// While the tap is held it returns without clearing the dirty flag, so the release can
        /// still raise the event. In TextOnly mode it clears the flag without raising ValueChanged.
        /// </summary>
        public void NotifyValueChanged()
        {
            if(m_ValueChangedEventTap.IsSuspended)
                return;

            if (!TextOnly) {
                ValueChanged.SafeInvoke(this);
            }
            m_IsValueDirty = false;
        }

        /// <summary>
        /// Resizes the editor to the cell's client area, with layout suspended on both and
        /// performed afterwards.
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);

            this.SuspendLayout();

            if(BodyControl != null) {
                BodyControl.SuspendLayout();
                BodyControl.ClientSize = this.ClientSize;
                BodyControl.ResumeLayout(false);
                BodyControl.PerformLayout();
            }

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The order of the checks decides the editor. For example, a one-bit field that is not
        /// read-only gets a toggle even if a description exists. A three-bit field with a formula
        /// skips the track bar, which needs at least four bits, and gets the drop-down if a
        /// description exists, otherwise the byte box. The method subscribes to the private events
        /// without clearing them, so callers must empty them first.
        /// </summary>
        protected virtual Control CreateBodyControl()
        {
            if(TextOnly) {
                m_BodyControlValueTextCleared += onTextBoxCleared;
                m_BodyControlUserValueTextSet += onTextBoxUserValueTextSet;
                m_HasValueTextUnit             = false;

                return new TextBox() {
                    Tag       = this,
                    ReadOnly  = true
                };
            }

            if(ReadOnly) {
                m_BodyControlValueTextCleared += onTextBoxCleared;
                m_HasValueTextUnit             = true;

                return new TextBox() {
                    Tag       = this,
                    ReadOnly  = true
                };
            }

            if(BitLength == 1) {
                m_BodyControlValueSet += onToggleButtonValueSet;
                m_HasValueTextUnit     = true;

                // The two texts come from the display strings for the raw values 0 and 1.
                ToggleButton toggleButton = new ToggleButton() {
                    Tag            = this,
                    AutoCheck      = true,
                    TextOnUnchecked = this.GetBitValueDisplayString(0, true),
                    TextOnChecked   = this.GetBitValueDisplayString(1, true)
                };

                toggleButton.CheckedChanged += onToggleButtonCheckedChanged;

                return toggleButton;
            }

            if(this.ValueFormulaAvailable() && BitLength >= 4) {
                m_BodyControlValueSet += onTextBoxHTrackBarValueSet;
                m_HasValueTextUnit     = false;

                // The range runs from the smallest to the largest describable raw value, and
                // ConvBits carries the field width for conversion.
                TextBoxHTrackBarRW textBoxHTrackBarRW = new TextBoxHTrackBarRW() {
                    Tag        = this,

                    ReadOnlyText     = false,
                    SmallChange      = 1,
                    LargeChange      = 10,
                    Unit             = this.ValueFormulaUnit(),
                    Minimum          = this.MinBitValueDescriptable(),
                    Maximum          = this.MaxBitValueDescriptable(),
                    ConvBits         = this.BitLength,
                    ConvTypes        = 0
                };

                if(HasSignBit && BitLength > 1)
                    textBoxHTrackBarRW.ConvTypes |= TextBoxHTrackBar.ConvType.SignBit;
                
                // Set when the formula falls as the raw value rises. For example, the minimum bit
                // value maps to 10.0 and the maximum to -5.0.
                if(this.MinBitValueToHumanValue() > this.MaxBitValueToHumanValue())
                    textBoxHTrackBarRW.ConvTypes |= TextBoxHTrackBar.ConvType.ReverseDirection;

                textBoxHTrackBarRW.ValueChanged += onTextBoxHTrackBarValueChanged;
                textBoxHTrackBarRW.HTrackBarMouseUp += onTextBoxHTrackBarHTrackBarMouseUp;
                textBoxHTrackBarRW.HTrackBarKeyDown += onTextBoxHTrackBarHTrackBarKeyDown;
                // These callbacks turn the raw value into display text and parse typed text back
                // into a raw value.
                textBoxHTrackBarRW.ValueToTextCallback = cbTextBoxHTrackBarValueToTextCallback;
                textBoxHTrackBarRW.TextToValueCallback = cbTextBoxHTrackBarTextToValueCallback;
                textBoxHTrackBarRW.TextBoxValidated += onTextBoxHTrackBarTextBoxValidated;
                textBoxHTrackBarRW.TextBoxEnter += onTextBoxHTrackBarTextBoxEnter;
                textBoxHTrackBarRW.TextBoxLeave += onTextBoxHTrackBarTextBoxLeave; 

                return textBoxHTrackBarRW;
            }

            if(this.ValueDescriptionAvailable()) {
                m_BodyControlValueSet         += onComboBoxValueSet;
                m_BodyControlValueTextCleared += onComboBoxCleared;
                m_HasValueTextUnit             = true;

                ComboBox comboBox;
                // The list is filled while the value-changed tap is held.
                using(m_ValueChangedEventTap.GetOneTimeFlag()) {
                    comboBox = new ComboBox() {
                        Tag               = this,

                        DropDownStyle     = ComboBoxStyle.DropDownList,
                        FormattingEnabled = true,
                        BackColor         = Color.White,

                        ReadOnlyTextField = true,
                        TextAlign         = HorizontalAlignment.Left,
                        TextAlignDropDownList = HorizontalAlignment.Left         
                    };
                    comboBox.BeginUpdate();
                    // With a default that is not meaningful, there is one entry per descriptor
                    // key. Otherwise every raw value from the minimum to the maximum describable
                    // value gets one, so a range of 0 to 3 gives four entries.
                    if (ValueDescriptor.Default.IsNotMeaningful()) {
                        foreach (int val in ValueDescriptor.Keys) {
                            ComboBoxItem item = new ComboBoxItem(val, this.GetBitValueDisplayString(val, true));
                            comboBox.Items.Add(item);
                        }
                    }
                    else {
                        for (int val = this.MinBitValueDescriptable(); val <= this.MaxBitValueDescriptable(); val++) {
                            ComboBoxItem item = new ComboBoxItem(val, this.GetBitValueDisplayString(val, true));
                            comboBox.Items.Add(item);
                        }
                    }
                    comboBox.EndUpdate();
                }

                // Subscribed only after filling, so adding items raises no selection handling
                // here.
                comboBox.SelectedIndexChanged += onComboBoxSelectedIndexChanged;

                return comboBox;
            }

            // Fallback editor for writable fields with no track-bar or description option. Its
            // width comes from BitLength.
            m_BodyControlValueSet += onByteTextBoxValueSet;
            m_HasValueTextUnit     = true;

            ByteTextBox byteTextBox = new ByteTextBox() {
                Tag        = this,
                BitLength  = BitLength
            };
                
            byteTextBox.NumberChanged += onByteTextBoxNumberChanged;

            return byteTextBox;
        }

        /// <summary>
        /// Holding the update tap suspends the cell's layout during the swap. Clearing the three
        /// events first keeps handlers for the old editor from running against the new one.
        /// </summary>
        private void updateBodyControl()
        {
            using(m_UpdateTap.GetOneTimeFlag()) {
                m_BodyControlValueSet        = null;
                m_BodyControlValueTextCleared= null;
                m_BodyControlUserValueTextSet= null;

                Control bodyControl = CreateBodyControl();
                bodyControl.SuspendLayout();
                BodyControl = bodyControl;
                bodyControl.ResumeLayout(false);
                bodyControl.PerformLayout();
            }
        }

        /// <summary>
        /// Shows the display string for Value, with or without unit as the editor needs. It is
        /// skipped in TextOnly mode so that text set through UserValueText stays.
        /// </summary>
        private void updateValueText()
        {
            if (!TextOnly) {
                ValueText = this.GetBitValueDisplayString(Value, m_HasValueTextUnit);
            }
        }

        /// <summary>
        /// Called when the value-changed tap is released. It raises only if a change is still
        /// pending.
        /// </summary>
        private void notifyValueChanged()
        {
            if(m_IsValueDirty)
                NotifyValueChanged();
        }

        /// <summary>
        /// Returns early when CheckNullPropertyChanged reports true. A shape change (descriptor,
        /// length, sign or attributes) rebuilds the editor and refreshes the text. Because of the
        /// else-if, a Value change in the same batch is then not marked dirty or reported. Changes
        /// to BitShift, BitName or ValueDescriptName alone do nothing here.
        /// </summary>
        private void handleObservablePropertiesChanged(string[] propertyNames)
        {
            if(m_ObservableProperties.CheckNullPropertyChanged(propertyNames))
                return;
            
            if(m_ObservableProperties.CheckPropertyChanged(propertyNames, () => ValueDescriptor)
               || m_ObservableProperties.CheckPropertyChanged(propertyNames, () => BitLength)
               || m_ObservableProperties.CheckPropertyChanged(propertyNames, () => HasSignBit)
               || m_ObservableProperties.CheckPropertyChanged(propertyNames, () => Attrs)) {
                     updateBodyControl();
                     updateValueText();
            } else if(m_ObservableProperties.CheckPropertyChanged(propertyNames, () => Value)) {
                     // Marks the change pending before NotifyValueChanged, so a deferred
                     // notification can still fire when the value-changed tap is released.
                     m_IsValueDirty = true;
                     // Skipped when an editor handler set Value, because the editor already shows
                     // it.
                     if(!m_BodyControlValueSetTap.IsSuspended)
                         m_BodyControlValueSet.SafeInvoke(this);

                     updateValueText();
                     NotifyValueChanged();
            }
        }

        private void handleUpdateTapSuspended()
        {
            this.SuspendLayout();
        }

        private void handleUpdateTapResumed()
        {
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Recovers the cell from the container's Owner and hands the changed names to the handler
        /// through BestInvokeSync.
        /// </summary>
        private static void onObservablePropertiesChanged(object sender, PropertyChangedEventArgs e)
        {
            BitUICellControl owner = (BitUICellControl)((ObservableContainer)sender).Owner;
            string[] propertyNames = e.PropertyNames();
            owner.BestInvokeSync(owner.handleObservablePropertiesChanged, propertyNames);
        }

        private static void onValueChangedEventTapSuspended(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Release of the value-changed tap: raises ValueChanged once if a change is pending.
        /// </summary>
        private static void onValueChangedEventTapResumed(object sender, EventArgs e)
        {
            BitUICellControl owner = (BitUICellControl)((Tap)sender).Owner;
            owner.notifyValueChanged();
        }

        /// <summary>
        /// The update-tap handlers suspend the cell's layout on hold and resume and perform it on
        /// release, both through BestInvokeSync.
        /// </summary>
        private static void onUpdateTapSuspended(object sender, EventArgs e)
        {
            BitUICellControl owner = (BitUICellControl)((Tap)sender).Owner;
            owner.BestInvokeSync(owner.handleUpdateTapSuspended);
        }

        private static void onUpdateTapResumed(object sender, EventArgs e)
        {
            BitUICellControl owner = (BitUICellControl)((Tap)sender).Owner;
            owner.BestInvokeSync(owner.handleUpdateTapResumed);
        }

        /// <summary>
        /// Removes the Value entry from the container, so the stored value is gone and not just
        /// hidden, then blanks the text.
        /// </summary>
        private static void onTextBoxCleared(object sender, EventArgs e)
        {
            BitUICellControl owner = (BitUICellControl)sender;

            TextBox textBox = owner.BodyControl as TextBox;
            if(textBox == null)
                return;

            owner.m_ObservableProperties.RemoveKey(() => owner.Value);
            textBox.BestInvokeSync(delegate {
                textBox.Text = null;
            });
        }

        private static void onTextBoxUserValueTextSet(object sender, SingleStringEventArgs e)
        {
            BitUICellControl owner = (BitUICellControl)sender;
            
            TextBox textBox = owner.BodyControl as TextBox;
            if(textBox == null)
                return;

            textBox.BestInvokeSync(delegate {
                textBox.Text = e.StringArg;
            });
        }

        /// <summary>
        /// Any nonzero Value shows as checked.
        /// </summary>
        private static void onToggleButtonValueSet(object sender, EventArgs e)
        {
            BitUICellControl owner = (BitUICellControl)sender;

            ToggleButton toggleButton = owner.BodyControl as ToggleButton;
            if(toggleButton == null)
                return;

            toggleButton.Checked = owner.Value != 0;
        }

        /// <summary>
        /// Ignores a toggle that is no longer the current editor. Holds the value-set tap so the
        /// new Value is not pushed back into the toggle.
        /// </summary>
        private static void onToggleButtonCheckedChanged(object sender, EventArgs e)
        {
            ToggleButton toggleButton = (ToggleButton)sender;
            BitUICellControl owner = (BitUICellControl)toggleButton.Tag;
            if(owner.BodyControl != toggleButton)
                return;

            using(owner.m_BodyControlValueSetTap.GetOneTimeFlag()) {
                owner.Value = toggleButton.Checked.ToInt();
            }
        }

        /// <summary>
        /// Pushes Value into the track bar when the change did not come from it.
        /// </summary>
        private static void onTextBoxHTrackBarValueSet(object sender, EventArgs e)
        {
            BitUICellControl owner = (BitUICellControl)sender;
            
            TextBoxHTrackBarRW textBoxHTrackBar = owner.BodyControl as TextBoxHTrackBarRW;
            if(textBoxHTrackBar == null)
                return;

            textBoxHTrackBar.Value = owner.Value;
        }

        /// <summary>
        /// The same stale check and value-set hold as the toggle, for track-bar moves.
        /// </summary>
        private static void onTextBoxHTrackBarValueChanged(object sender, EventArgs e)
        {
            TextBoxHTrackBarRW textBoxHTrackBarRW = (TextBoxHTrackBarRW)sender;
            BitUICellControl owner = (BitUICellControl)textBoxHTrackBarRW.Tag;
            if(owner.BodyControl != textBoxHTrackBarRW)
                return;

            using(owner.m_BodyControlValueSetTap.GetOneTimeFlag()) {
                owner.Value = textBoxHTrackBarRW.Value;
            }
        }

        private static void onTextBoxHTrackBarHTrackBarMouseUp(object sender, MouseEventArgs e)
        {

        }

        private static void onTextBoxHTrackBarHTrackBarKeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Returns null for a replaced track bar. The text is built without unit because the track
        /// bar shows Unit itself.
        /// </summary>
        private static string cbTextBoxHTrackBarValueToTextCallback(TextBoxHTrackBar caller, int value)
        {
            BitUICellControl owner = (BitUICellControl)caller.Tag;
            if(owner.BodyControl != caller)
                return null;

            return owner.GetBitValueDisplayString(value, false);
        }

        /// <summary>
        /// A replaced track bar throws. Text that TryStringToBitValue cannot parse returns the
        /// current value, so invalid input such as "abc" leaves the value unchanged.
        /// </summary>
        private static int cbTextBoxHTrackBarTextToValueCallback(TextBoxHTrackBar caller, string text)
        {
            BitUICellControl owner = (BitUICellControl)caller.Tag;
            if (owner.BodyControl != caller)
                throw Exceptions.Unreachable;

            int retStatus ;
            if (owner.TryStringToBitValue(text, out retStatus) == true)
                return retStatus;
            else
                return caller.Value;
        }

        /// <summary>
        /// Assigns Value without holding the value-set tap, so the change is also pushed back into
        /// the track bar.
        /// </summary>
        private static void onTextBoxHTrackBarTextBoxValidated(object sender, EventArgs e)
        {
            TextBoxHTrackBarRW caller   = (TextBoxHTrackBarRW)sender;
            BitUICellControl owner      = (BitUICellControl)caller.Tag;
            if (owner.BodyControl != caller) 
                return;

            owner.Value = caller.Value; 
        }

        /// <summary>
        /// Only when a description is available does it show a tip with the raw range in hex and
        /// the translated range. It also hides the unit and replaces the text with the hex form of
        /// Value for editing.
        /// </summary>
        private static void onTextBoxHTrackBarTextBoxEnter(object sender, EventArgs e)
        {
            TextBoxHTrackBarRW caller = (TextBoxHTrackBarRW)sender;
            BitUICellControl owner = (BitUICellControl)caller.Tag;

            if (owner.BodyControl != caller) 
                return;
            if (!owner.ValueDescriptionAvailable()) 
                return;

            string minMemo = owner.GetBitValueHexString(owner.MinBitValueDescriptable());
            string maxMemo = owner.GetBitValueHexString(owner.MaxBitValueDescriptable());
            string hexLimits = MyString.Format(
                "Values for bits      {0} ~ {1}", minMemo, maxMemo);
            // Min and Max are taken over the limits because a falling formula gives them in
            // reverse order.
            double[] humanValueLimits = owner.FindHumanValueLimits();
            string min = SyntaxTool.DoubleToString( humanValueLimits.Min(), null ) ;
            string max = SyntaxTool.DoubleToString( humanValueLimits.Max(), null );

            string translatedLimits = MyString.Format(
                "Translated values    {0} ~ {1}", min, max);

            owner.m_TextBoxHTrackBarTipPopUp.TipTitle = 
                "Allowed input: (prefix \"=\" for the translated)";
            owner.m_TextBoxHTrackBarTipPopUp.Show(caller, "{0}\r\n{1}", hexLimits, translatedLimits);

            caller.IsUnitHidden = true; 
            caller.Text = owner.GetBitValueHexString( owner.Value );
        }

        /// <summary>
        /// Restores the unit and hides the tip. It uses the owner from Tag, like the static
        /// handlers, and calls Hide even when Enter showed nothing.
        /// </summary>
        private void onTextBoxHTrackBarTextBoxLeave(object sender, EventArgs e)
        {
            TextBoxHTrackBarRW caller   = (TextBoxHTrackBarRW)sender;
            BitUICellControl owner      = (BitUICellControl)caller.Tag;
            if (owner.BodyControl != caller)
                return;

            caller.IsUnitHidden = false; 
            owner.m_TextBoxHTrackBarTipPopUp.Hide();
        }

        private static void onComboBoxValueSet(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Drops the stored Value and clears the selection.
        /// </summary>
        private static void onComboBoxCleared(object sender, EventArgs e)
        {
            BitUICellControl owner = (BitUICellControl)sender;

            ComboBox comboBox = owner.BodyControl as ComboBox;
            if(comboBox == null)
                return;

            owner.m_ObservableProperties.RemoveKey(() => owner.Value);
            comboBox.BestInvokeSync(delegate {
                comboBox.SelectedItem = null;
            });
        }

        /// <summary>
        /// A null selection, such as after a clear, leaves Value unchanged. Otherwise the entry's
        /// raw value is written while the value-set tap is held.
        /// </summary>
        private static void onComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            BitUICellControl owner = (BitUICellControl)comboBox.Tag;
            if(owner.BodyControl != comboBox)
                return;

            using(owner.m_BodyControlValueSetTap.GetOneTimeFlag()) {
                int? val = comboBox.SelectedItem == null ? (int?)null :
                           ((ComboBoxItem)comboBox.SelectedItem).BitVal;
                if(val != null) {
                    owner.Value = val.Value;
                }
            }
        }

        /// <summary>
        /// Pushes Value into the byte box when the change did not come from it.
        /// </summary>
        private static void onByteTextBoxValueSet(object sender, EventArgs e)
        {
            BitUICellControl owner = (BitUICellControl)sender;

            ByteTextBox byteTextBox = owner.BodyControl as ByteTextBox;
            if(byteTextBox == null)
                return;

            byteTextBox.Number = owner.Value;
        }
        
        /// <summary>
        /// Writes the typed number into Value while the value-set tap is held, after the same
        /// stale-editor check as the other editors.
        /// </summary>
        private static void onByteTextBoxNumberChanged(object sender, EventArgs e)
        {
            ByteTextBox byteTextBox = (ByteTextBox)sender;
            BitUICellControl owner = (BitUICellControl)byteTextBox.Tag;
            if(owner.BodyControl != byteTextBox)
                return;

            using(owner.m_BodyControlValueSetTap.GetOneTimeFlag()) {
                owner.Value = byteTextBox.Number;
            }
        }
    }
}
