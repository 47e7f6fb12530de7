using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using TelneVo.Cmod;
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;
namespace TelneVo.Extensions
{
    /// <summary>
    /// Implements common functions for UI Cells
    /// </summary>
    public partial class BitUICell : TelneVoUserControlBase, INotifyValueChanged, IBusyFlagContainer, IBitwiseOperable, IValueDescriptable
    {
        /// <summary>
        /// Stores observable properties
        /// </summary>
        private ObservableContainer m_ObservableProperties;

        /// <summary>
        /// Counts events for Busy property
        /// </summary>
        private BoolCounter m_BusyCounter;

        /// <summary>
        /// Used for track event field
        /// </summary>
        private Tap m_UpdateTap;

        /// <summary>
        /// Provides tip popup
        /// </summary>
        private TipPopUp m_DisplayTipPopUp = new TipPopUp();

        /// <summary>
        /// Creates a BitUICell with a body control for the given bit field
        /// </summary>
        /// <param name="hasSignBit">Whether the bit field has a sign bit</param>
        /// <param name="bitShift">The bit shift</param>
        /// <param name="bitLength">The bit length</param>
        /// <param name="valueDescriptor">The value descriptor</param>
        /// <param name="attrs">Attributes</param>
        public BitUICell(bool hasSignBit, int bitShift, int bitLength, ValueDescriptor valueDescriptor, BitUICellControl.Attributes attrs)
            : this()
        {
            // Suspend the layout updates
            using (m_UpdateTap.GetOneTimeFlag())
            {
                // Set the properties
                BitUICellControl x = new BitUICellControl(hasSignBit, bitShift, bitLength, valueDescriptor, attrs);
                // Suppress the UpdateTap while setting the body control
                using (x.UpdateTap.GetOneTimeFlag())
                    CellControl = x;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        protected BitUICell()
        {
            // Initialize the component
            this.InitializeComponent();

            // Create members
            this.m_ObservableProperties = new ObservableContainer(
                                                this, onObservablePropertiesChanged);
            this.m_BusyCounter = new BoolCounter(this, onBusyStatusChanged);
            this.m_UpdateTap = new Tap(this,
                                        onUpdateTapSuspended,
                                        onUpdateTapResumed);

            // Bind observable properties
            this.m_ObservableProperties.AddKey(() => this.ShowOvr, false);
            this.m_ObservableProperties.AddKey(() => this.ShowDirty, false);
            this.m_ObservableProperties.AddKey(() => this.VisibleIfExpr, (string)null);
            this.m_ObservableProperties.AddKey(() => this.EnableIfExpr, (string)null);
            this.m_ObservableProperties.AddKey(() => this.VisibleByIf, true);
            this.m_ObservableProperties.AddKey(() => this.EnabledByIf, true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should
        /// be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose also disposes child controls, which includes the current body
            // control.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Clears edit text
        /// </summary>
        public void ClearValueText()
        {
            // These forwarding methods do nothing while no body control is set.
            if (CellControl == null) return;
            CellControl.ClearValueText();
        }

        /// <summary>
        /// Sets the edit text
        /// </summary>
        /// <param name="text">The text to set</param>
        public void UserValueText(string text)
        {
            if (CellControl == null) return;
            CellControl.UserValueText(text);
        }

        /// <summary>
        /// Discard pending ValueChanged event
        /// </summary>
        public void DiscardPendingValueChanged()
        {
            if (CellControl == null) return;
            CellControl.DiscardPendingValueChanged();
        }
        public void NotifyValueChanged()
        {
            if (CellControl == null) return;
            CellControl.NotifyValueChanged();
        }

        /// <summary>
        /// Raised when observable property value changed
        /// </summary>
        protected virtual void OnObservablePropertiesChanged(PropertyChangedEventArgs e)
        {
            string[] names = e.PropertyNames();
            if (this.m_ObservableProperties.CheckNullPropertyChanged(names))
                return;

            // Update logic depended on these properties
            if (m_ObservableProperties.CheckPropertyChanged(names, () => ShowOvr) ||
                    m_ObservableProperties.CheckPropertyChanged(names, () => ShowDirty))
            {
                // Bold if either indicator is on. A change to either one re-evaluates the combined
                // state, so clearing one flag keeps bold while the other is still set.
                m_LabelDisplay.SetFontStyle(ShowOvr || ShowDirty ? FontStyle.Bold : FontStyle.Regular);
            }

            // Update
            if (m_ObservableProperties.CheckPropertyChanged(names, () => VisibleByIf) ||
                m_ObservableProperties.CheckPropertyChanged(names, () => EnabledByIf))
            {
                // Only the body panel is hidden; the head row with index and caption stays
                // visible.
                m_PanelBody.Visible = VisibleByIf;
                m_PanelBody.Enabled = EnabledByIf;
                m_TableLayoutPanelHead.Enabled = VisibleByIf;
            }
        }

        /// <summary>
        /// Raised when value changed
        /// </summary>
        /// <param name="e">The event arguments</param>
        protected virtual void OnValueChanged(EventArgs e)
        {
            // Update dirty flag
            ShowDirty = ((INotifyValueChanged)this).IsValueDirty;
            // Handle the event
            ValueChanged.SafeInvoke(this);
        }

        /// <summary>
        /// Handles thread-sync'ed event
        /// </summary>
        private void handleBusyStatusChanged()
        {
        }

        /// <summary>
        /// Handles thread-sync'ed event
        /// </summary>
        private void handleUpdateTapSuspended()
        {
            // Suspends outer to inner. Every suspend must be matched by handleUpdateTapResumed, or
            // layout of these panels stays suspended.
            SuspendLayout();
            m_TableLayoutPanelRoot.SuspendLayout();
            m_TableLayoutPanelHead.SuspendLayout();
            m_PanelBody.SuspendLayout();
        }

        /// <summary>
        /// Handles thread-sync'ed event
        /// </summary>
        private void handleUpdateTapResumed()
        {
            // Resumes innermost first, the reverse of handleUpdateTapSuspended, so each parent
            // lays out after its children have their final sizes.
            m_PanelBody.ResumeLayout(false);
            m_PanelBody.PerformLayout();
            m_TableLayoutPanelHead.ResumeLayout(false);
            m_TableLayoutPanelHead.PerformLayout();
            m_TableLayoutPanelRoot.ResumeLayout(false);
            m_TableLayoutPanelRoot.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Handles thread-synced event
        /// </summary>
        private void onVisibleIfBitValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles thread-synced event
        /// </summary>
        private void onEnableIfBitValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles ObservableProperties's PropertyChanged event
        /// </summary>
        private static void onObservablePropertiesChanged(object sender, PropertyChangedEventArgs e)
        {
            // The static handlers get the owning cell from the sender's Owner and capture nothing.
            // The work is passed to BestInvokeSync so it runs as the thread-synced handler.
            BitUICell owner = (BitUICell)((ObservableContainer)sender).Owner;
            // Sync
            owner.BestInvokeSync(owner.OnObservablePropertiesChanged, e);
        }

        /// <summary>
        /// Handles Busy event
        /// </summary>
        private static void onBusyStatusChanged(object sender, EventArgs e)
        {
            BitUICell owner = (BitUICell)((BoolCounter)sender).Owner;
            // Sync
            owner.BestInvokeSync(owner.handleBusyStatusChanged);
        }

        /// <summary>
        /// Handles UpdateTap's suspended event
        /// </summary>
        private static void onUpdateTapSuspended(object sender, EventArgs e)
        {
            BitUICell owner = (BitUICell)((BoolCounter)sender).Owner;
            // Sync
            owner.BestInvokeSync(owner.handleUpdateTapSuspended);
        }

        /// <summary>
        /// Handles UpdateTap's resumed event
        /// </summary>
        private static void onUpdateTapResumed(object sender, EventArgs e)
        {
            BitUICell owner = (BitUICell)((BoolCounter)sender).Owner;
            // Sync
            owner.BestInvokeSync(owner.handleUpdateTapResumed);
        }

        /// <summary>
        /// Handles BodyControl's Changed events
        /// </summary>
        private static void onBodyControlValueChanged(object sender, EventArgs e)
        {
            // Owner
            BitUICell owner = (BitUICell)((BitUICellControl)sender).Tag;
            // Sync
            owner.BestInvokeSync(owner.OnValueChanged, e);
        }

        /// <summary>
        /// Handles MouseHover event of LabelDisplay
        /// </summary>
        private void LabelDisplay_MouseHover(object sender, EventArgs e)
        {
            // Shown on hover with the current TipOnDisplay, which is null by default.
            this.m_DisplayTipPopUp.Show(this, this.TipOnDisplay);
        }

        /// <summary>
        /// Handles MouseLeave event of LabelDisplay
        /// </summary>
        private void LabelDisplay_MouseLeave(object sender, EventArgs e)
        {
            m_DisplayTipPopUp.Hide();
        }

        /// <summary>
        /// Handles ClientSizeChanged event of TableLayoutPanel
        /// </summary>
        private void TableLayoutPanel_ClientSizeChanged(object sender, EventArgs e)
        {
            // The body takes what remains of the root width after the head and follows the head
            // height. With the designer sizes, root 140 and head 95 x 20 give a body of 45 x 20.
            int width = m_TableLayoutPanelRoot.ClientSize.Width - m_TableLayoutPanelHead.Width;
            int height = m_TableLayoutPanelHead.Height;

            // This handler is bound to ClientSizeChanged of both the root and the head panel.
            // Suspending here lets the panel and body resize and lay out once per call.
            SuspendLayout();

            m_PanelBody.SuspendLayout();
            m_PanelBody.ClientSize = new System.Drawing.Size(width, height);
            if (CellControl != null)
            {
                CellControl.SuspendLayout();
                // The body control gets the panel's client size explicitly rather than waiting for
                // its Dock to apply.
                CellControl.ClientSize = m_PanelBody.ClientSize;
                CellControl.ResumeLayout(false);
                CellControl.PerformLayout();
            }
            m_PanelBody.ResumeLayout(false);
            m_PanelBody.PerformLayout();

            ResumeLayout(false);
            PerformLayout();
        }
    }

    public partial class BitUICell : INotifyValueChanged
    {
        /// <summary>
        /// Gets whether value was changed
        /// </summary>
        bool INotifyValueChanged.IsValueDirty
        {
            get
            {
                // False while there is no body control, so OnValueChanged then clears ShowDirty.
                return this.CellControl != null && CellControl.IsValueDirty;
            }
        }

        /// <summary>
        /// Value changed-event
        /// </summary>
        public event EventHandler ValueChanged;
    }

    public partial class BitUICell
    {
        /// <summary>
        /// Gets the body control
        /// </summary>
        protected BitUICellControl CellControl
        {
            get
            {
                // The body control is always the single child of m_PanelBody, because the setter
                // clears the panel before adding; an empty panel means there is no body control
                // and this returns null.
                return this.m_PanelBody.Controls.Count > 0 ?
                    (BitUICellControl)this.m_PanelBody.Controls[0] : null;
            }
            set
            {
                // Read the current body before clearing the panel. After Clear the getter returns
                // null, and the old control could no longer be unhooked and disposed.
                BitUICellControl body = CellControl;
                // Remove current
                m_PanelBody.Controls.Clear();
                // The cell owns its body control, so a replaced body is disposed here and must not
                // be reused by the caller.
                if (body != null)
                {
                    // Unbind event listener
                    body.ValueChanged -= new EventHandler(onBodyControlValueChanged);
                    // Dispose the control
                    body.Dispose();
                }
                // Add the new body
                if (value != null)
                {
                    // Setup the new control
                    value.Margin = Padding.Empty;
                    // The body fills the body panel without margin; TabIndex 1 puts it after the
                    // head in tab order.
                    value.AutoSize = true;
                    value.Dock = DockStyle.Fill;
                    value.TabIndex = 1;
                    value.TabStop = true;
                    // Tag points back to this cell so the static onBodyControlValueChanged can
                    // find its owner. The handler is static, so the "-=" with a new delegate in
                    // the setter matches the one added here.
                    value.Tag = this;
                    // Bind event listener
                    value.ValueChanged += new EventHandler(onBodyControlValueChanged);
                    // Add the new body
                    m_PanelBody.Controls.Add(value);
                }
            }
        }
    }

    public partial class BitUICell
    {
        /// <summary>
        /// Gets observable properties
        /// </summary>
        protected ObservableContainer ObservableProperties
        {
            get
            {
                return this.m_ObservableProperties;
            }
        }
        /// <summary>
        /// Gets UpdateTap
        /// </summary>
        protected Tap UpdateTap
        {
            get
            {
                return this.m_UpdateTap;
            }
        }
    }

    public partial class BitUICell
    {
        /// <summary>
        /// Gets source object
        /// </summary>
        [Browsable(false)]
        public object Source
        {
            get
            {
                // Forwards to the body control, so a body control must be set before this is read;
                // the same holds for ValueChangedEventTap, Value, ValueText and the bit-field
                // properties below.
                return CellControl.Source;
            }
        }

        /// <summary>
        /// Gets or sets whether index label is visible
        /// </summary>
        [DefaultValue(true)]
        public bool IndexVisible
        {
            get
            {
                return m_LabelIndex.Visible;
            }
            set
            {
                m_LabelIndex.Visible = value;
            }
        }
        /// <summary>
        /// Gets or sets the width of index label
        /// </summary>
        [DefaultValue(0)]
        public int IndexWidth
        {
            get
            {
                return m_LabelIndex.Width;
            }
            set
            {
                // Zero or a negative width switches the label to auto-size and leaves its current
                // width; only a positive width fixes it. The default of 0 therefore means
                // auto-size.
                if (value <= 0)
                {
                    m_LabelIndex.AutoSize = true;
                }
                else
                {
                    m_LabelIndex.AutoSize = false;
                    m_LabelIndex.Width = value;
                }
            }
        }
        /// <summary>
        /// Matches the designer text of m_LabelIndex, so the placeholder is not serialized as a
        /// changed value.
        /// </summary>
        [DefaultValue("$IDX")]
        public string Index
        {
            get
            {
                return m_LabelIndex.Text;
            }
            set
            {
                m_LabelIndex.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets whether display label is visible
        /// </summary>
        [DefaultValue(true)]
        public bool DisplayVisible
        {
            get
            {
                return m_LabelDisplay.Visible;
            }
            set
            {
                m_LabelDisplay.Visible = value;
            }
        }
        /// <summary>
        /// Gets or sets the width of display label
        /// </summary>
        [DefaultValue(0)]
        public int DisplayWidth
        {
            get
            {
                return m_LabelDisplay.Width;
            }
            set
            {
                // Same rule as IndexWidth: zero or less means auto-size.
                if (value <= 0)
                {
                    m_LabelDisplay.AutoSize = true;
                }
                else
                {
                    m_LabelDisplay.AutoSize = false;
                    m_LabelDisplay.Width = value;
                }
            }
        }
        /// <summary>
        /// Matches the designer text of m_LabelDisplay.
        /// </summary>
        [DefaultValue("$DISPLAY")]
        public string Display
        {
            get
            {
                return m_LabelDisplay.Text;
            }
            set
            {
                m_LabelDisplay.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets a text to show as a tip-popup when the mouse hovers display
        /// </summary>
        [DefaultValue((string)null)]
        public virtual string TipOnDisplay { get; set; }

        [Browsable(false)]
        public Tap ValueChangedEventTap
        {
            get
            {
                return this.CellControl.ValueChangedEventTap;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Value
        {
            get
            {
                return CellControl.Value;
            }
            set
            {
                CellControl.Value = value;
            }
        }
        [Browsable(false)]
        public string ValueText
        {
            get
            {
                return CellControl.ValueText;
            }
        }
    }

    public partial class BitUICell
    {
        /// <summary>
        /// Gets or sets whether to show OVR(Out-of-Value-Range) indicator
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowOvr
        {
            get
            {
                return (bool)this.m_ObservableProperties.GetObservable(() => this.ShowOvr);
            }
            set
            {
                // The stored value is UseOvrIndicator && value. While the OVR indicator is turned
                // off in the user configs this stays false whatever callers set, so the caption is
                // never bolded for OVR.
                this.m_ObservableProperties.SetObservable(() => this.ShowOvr, AppData.UserConfigs.ProgramConsts.UseOvrIndicator && value);
            }
        }
        /// <summary>
        /// Gets or sets whether to show Dirty indicator
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowDirty
        {
            get
            {
                return (bool)this.m_ObservableProperties.GetObservable(() => this.ShowDirty);
            }
            set
            {
                // Same rule as ShowOvr: with UseDirtyIndicator off, the stored dirty flag is
                // always false.
                this.m_ObservableProperties.SetObservable(() => this.ShowDirty, AppData.UserConfigs.ProgramConsts.UseDirtyIndicator && value);
            }
        }
        /// <summary>
        /// Gets or sets a condition expression to display me
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string VisibleIfExpr
        {
            get
            {
                return (string)this.m_ObservableProperties.GetObservable(() => this.VisibleIfExpr);
            }
            // The listener is removed using the old expression before the new one is stored. The
            // expression is stored in upper case; null stays null.
            set
            {
                // Unbind event listener
                InlineIf.SelectIfBits(this.VisibleIfExpr, null).RemoveValueChangedListener(onVisibleIfBitValueChanged);

                // Set new value
                this.m_ObservableProperties.SetObservable(() => this.VisibleIfExpr, value != null ? value.ToUpperInvariant() : null);
            }
        }
        /// <summary>
        /// Gets or sets a condition expression to enable me
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string EnableIfExpr
        {
            get
            {
                return (string)this.m_ObservableProperties.GetObservable(() => this.EnableIfExpr);
            }
            // Same order as VisibleIfExpr: unbind using the old expression, then store the new one
            // upper-cased.
            set
            {
                // Unbind event listener
                InlineIf.SelectIfBits(EnableIfExpr, null).RemoveValueChangedListener(onEnableIfBitValueChanged);

                // Set new value
                this.m_ObservableProperties.SetObservable(() => this.EnableIfExpr, value != null ? value.ToUpperInvariant() : null);
            }
        }
        /// <summary>
        /// Gets or sets the visibility specified by InlineIf
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool VisibleByIf
        {
            get
            {
                return (bool)this.m_ObservableProperties.GetObservable(() => this.VisibleByIf);
            }
            set
            {
                this.m_ObservableProperties.SetObservable(() => this.VisibleByIf, value);
            }
        }
        /// <summary>
        /// Gets or sets the enability specified by InlineIf
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnabledByIf
        {
            get
            {
                return (bool)this.m_ObservableProperties.GetObservable(() => this.EnabledByIf);
            }
            set
            {
                this.m_ObservableProperties.SetObservable(() => this.EnabledByIf, value);
            }
        }
        /// <summary>
        /// Gets or sets a busy status
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Busy
        {
            get
            {
                return this.m_BusyCounter.BoolValue;
            }
            set
            {
                // Busy is kept in a BoolCounter; its change event goes through onBusyStatusChanged
                // to handleBusyStatusChanged.
                m_BusyCounter.BoolValue = value;
            }
        }
    }

    // IBitwiseOperable
    partial class BitUICell
    {
        [Browsable(false)]
        public bool HasSignBit
        {
            get
            {
                return CellControl.HasSignBit;
            }
        }
        [Browsable(false)]
        public int BitShift
        {
            get
            {
                return CellControl.BitShift;
            }
        }
        [Browsable(false)]
        public int BitLength
        {
            get
            {
                return CellControl.BitLength;
            }
        }
        [Browsable(false)]
        public string BitName
        {
            get
            {
                return CellControl.BitName;
            }
        }
    }

    // IValueDescriptable
    partial class BitUICell
    {
        [Browsable(false)]
        public ValueDescriptor ValueDescriptor
        {
            get
            {
                return CellControl.ValueDescriptor;
            }
        }
        [Browsable(false)]
        public bool MonoFontRequired
        {
            get
            {
                // False unless a value description is available; ValueDescriptor is only consulted
                // after that check.
                return this.ValueDescriptionAvailable() && this.ValueDescriptor.MonoFontRequired;
            }
        }
    }
}
