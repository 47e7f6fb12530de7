/*
 * Hosts a single-row WinForms strip for one bit: an index label and a name label on the left, and
 * a body panel on the right holding one control that the subclass creates. Observable properties
 * (override and dirty flags, visible-if and enable-if expressions, and their evaluated results)
 * live in an ObservableContainer. Each change notification is re-applied to the UI through
 * HandlePropertyChanged on the GUI thread and forwarded to this control's own PropertyChanged
 * listeners. A Tap suspends and resumes layout of the outer control, the body and the custom
 * control together. A BoolCounter drives the abstract busy handler.
 */
namespace TelneVo.Extensions
{
    using TelneVo.Data;
    using TelneVo.Library;
    using TelneVo.Library.GUI;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using Panel = System.Windows.Forms.Panel;

    public abstract class BitControl : ExtUserControlBase, INotifyPropertyChanged, IBusyFlagContainer
    {
        /// <summary>
        /// Equals the 0x19 (25) literal that GetPreferredSize returns as the fixed height.
        /// </summary>
        private const int MaximumHeight = 0x19;
        private IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private Label m_LabelName;
        private Label m_LabelIndex;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelHead;
        private Panel m_PanelBody;
        private TipPopUp m_TipPopUp = new TipPopUp();
        private Tap m_UpdateSuspension = new Tap(null, null, null);
        private ObservableContainer m_ObservableProperties = new ObservableContainer(null, null, true, false);
        private BoolCounter m_BusyCounter = new BoolCounter(null, null);

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs only through the protected constructor's this() call, so the designer controls
        /// exist before anything else touches them.
        /// </summary>
        private BitControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The order matters here: both bool keys are registered and the custom control is created
        /// before any handler is subscribed or run.
        /// </summary>
        protected BitControl(params object[] args) : this()
        {
            base.SuspendLayout();
            this.m_ObservableProperties.AddKey<bool>(() => this.VisibleByIf, true, true);
            this.m_ObservableProperties.AddKey<bool>(() => this.EnabledByIf, true, true);
            this.CustomBitControlParent.SuspendLayout();
            // This is an abstract call made during base construction. A subclass's field
            // initializers have already run, but its constructor body has not.
            this.CustomBitControl = this.CreateCustomBitControl(args);
            this.CustomBitControl.AutoSize = true;
            this.CustomBitControl.Dock = DockStyle.Fill;
            this.CustomBitControl.Margin = new Padding(0);
            this.CustomBitControl.TabIndex = 0;
            this.CustomBitControl.TabStop = false;
            this.m_UpdateSuspension.Suspended += new EventHandler(this.onUpdateSuspended);
            this.m_UpdateSuspension.Resumed += new EventHandler(this.onUpdateResumed);
            this.m_ObservableProperties.PropertyChanged += new PropertyChangedEventHandler(this.onObservablePropertyChanged);
            this.m_BusyCounter.StatusChanged += new EventHandler(this.onBusyCounterBoolValueChanged);
            // Runs the handler once with an empty name list, before layout resumes, so the initial
            // state is applied while layout is still suspended.
            this.HandlePropertyChanged(new string[0]);
            this.CustomBitControlParent.ResumeLayout(false);
            this.CustomBitControlParent.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Gives the body whatever width the head leaves over, at the head's height. With the
        /// designer sizes, root 134 and head 66 wide by 20 high, the result is a 68 by 20 body.
        /// </summary>
        private void updateCustomBitControlSize()
        {
            int width = this.m_TableLayoutPanelRoot.ClientSize.Width - this.m_TableLayoutPanelHead.Width;
            int height = this.m_TableLayoutPanelHead.Height;
            this.CustomBitControlSize = new Size(width, height);
        }

        /// <summary>
        /// Width comes from the base calculation, and height is always 25 whatever is proposed. A
        /// proposed 300 by 100 becomes the base width by 25.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return new Size(base.GetPreferredSize(proposedSize).Width, 0x19);
        }

        /// <summary>
        /// These are public so that an outside register's change event can be wired straight to
        /// them. Each one recomputes the matching result from its current expression.
        /// </summary>
        public void OnVisibleIfRegisterValueChanged(object sender, EventArgs e)
        {
            this.handleVisibleIfRegisterValueChanged();
        }

        public void OnEnableIfRegisterValueChanged(object sender, EventArgs e)
        {
            this.handleEnableIfRegisterValueChanged();
        }

        public void OnReferRegisterValueChanged(object sender, EventArgs e)
        {
            this.handleReferRegisterValueChanged();
        }

        /// <summary>
        /// Returns a one-time flag from the container's PropertyChanged tap, which gates the
        /// notifications that feed onObservablePropertyChanged.
        /// </summary>
        protected DisposableFlag GetPropertyChangedEventSuspensionOneTimeFlag()
        {
            return this.m_ObservableProperties.PropertyChangedEventTap.GetOneTimeFlag(null);
        }

        /// <summary>
        /// Returns a one-time flag from the update tap. Its Suspended and Resumed events drive
        /// onUpdateSuspended and onUpdateResumed.
        /// </summary>
        protected DisposableFlag GetUpdateSuspensionOneTimeFlag()
        {
            return this.m_UpdateSuspension.GetOneTimeFlag(null);
        }

        protected TProperty GetObservableProperty<TProperty>(Expression<Func<TProperty>> propertyLambda)
        {
            return (TProperty) this.m_ObservableProperties.GetObservable<TProperty>(propertyLambda);
        }

        protected void SetObservableProperty<TProperty>(Expression<Func<TProperty>> propertyLambda, TProperty propertyValue)
        {
            this.m_ObservableProperties.SetObservable<TProperty>(propertyLambda, propertyValue);
        }

        /// <summary>
        /// Each block reacts only to the names it checks. A change to an expression re-evaluates
        /// its result, and the change of that result reaches this method again through
        /// onObservablePropertyChanged. When VisibleByIf is false, the body is hidden and the head
        /// is disabled; EnabledByIf affects only the body.
        /// </summary>
        protected virtual void HandlePropertyChanged(params string[] propertyNames)
        {
            if (this.CheckPropertyChanged<bool>(propertyNames, () => this.Ovr) || this.CheckPropertyChanged<bool>(propertyNames, () => this.Dirty))
            {
                this.m_LabelName.SetFontStyle(((this.Ovr || this.Dirty) ? FontStyle.Bold : FontStyle.Regular));
            }
            if (this.CheckPropertyChanged<string>(propertyNames, () => this.VisibleIfExpr))
            {
                this.handleVisibleIfRegisterValueChanged();
            }
            if (this.CheckPropertyChanged<string>(propertyNames, () => this.EnableIfExpr))
            {
                this.handleEnableIfRegisterValueChanged();
            }
            if (this.CheckPropertyChanged<bool>(propertyNames, () => this.VisibleByIf))
            {
                this.CustomBitControlParent.Visible = this.VisibleByIf;
                this.m_TableLayoutPanelHead.Enabled = this.VisibleByIf;
            }
            if (this.CheckPropertyChanged<bool>(propertyNames, () => this.EnabledByIf))
            {
                this.CustomBitControlParent.Enabled = this.EnabledByIf;
            }
        }

        private void handleVisibleIfRegisterValueChanged()
        {
            this.VisibleByIf = TelneVo.Data.InlineIf.TestIf(this.VisibleIfExpr, null, null);
        }

        private void handleEnableIfRegisterValueChanged()
        {
            this.EnabledByIf = TelneVo.Data.InlineIf.TestIf(this.EnableIfExpr, null, null);
        }

        protected abstract void handleReferRegisterValueChanged();
        /// <summary>
        /// Shows TipText while the pointer rests on the name label. MouseLeave hides it again.
        /// </summary>
        private void LabelName_MouseHover(object sender, EventArgs e)
        {
            this.m_TipPopUp.Show(this, this.TipText, new object[0]);
        }

        private void LabelName_MouseLeave(object sender, EventArgs e)
        {
            this.m_TipPopUp.Hide();
        }

        /// <summary>
        /// The counter may report from any thread, so the abstract handler is marshalled through
        /// GUIThreading.
        /// </summary>
        private void onBusyCounterBoolValueChanged(object sender, EventArgs e)
        {
            GUIThreading.BestInvokeAsync(this, new Action(this.HandleBusyChanged));
        }

        /// <summary>
        /// The UI update is queued asynchronously with the changed names, while external listeners
        /// are notified right after, so they may run before the labels change.
        /// </summary>
        private void onObservablePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            GUIThreading.BestInvokeAsync(this, new Action<string[]>(this.HandlePropertyChanged), e.PropertyNames());
            GUIThreading.RaisePropertyChangedEvent(this, this.PropertyChanged, e);
        }

        /// <summary>
        /// Resumes in reverse order of onUpdateSuspended: the custom control first, then the body,
        /// then this control. Each level lays out once.
        /// </summary>
        private void onUpdateResumed(object sender, EventArgs e)
        {
            if (this.CustomBitControl != null)
            {
                this.CustomBitControl.ResumeLayout(false);
                this.CustomBitControl.PerformLayout();
            }
            this.CustomBitControlParent.ResumeLayout(false);
            this.CustomBitControlParent.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The custom control is checked for null because the body's Controls may be empty.
        /// </summary>
        private void onUpdateSuspended(object sender, EventArgs e)
        {
            base.SuspendLayout();
            this.CustomBitControlParent.SuspendLayout();
            if (this.CustomBitControl != null)
            {
                this.CustomBitControl.SuspendLayout();
            }
        }

        private void TableLayoutPanelHead_ClientSizeChanged(object sender, EventArgs e)
        {
            this.updateCustomBitControlSize();
        }

        private void TableLayoutPanelRoot_ClientSizeChanged(object sender, EventArgs e)
        {
            this.updateCustomBitControlSize();
        }

        protected abstract void HandleBusyChanged();

        protected abstract Control CreateCustomBitControl(object[] args);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The root table has an auto-sized head column and a body column that takes 100 percent.
        /// The head table puts the index in column 0 and the name in column 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TableLayoutPanelHead = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_LabelName = new Label();
            this.m_LabelIndex = new Label();
            this.m_PanelBody = new Panel();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_TableLayoutPanelHead.SuspendLayout();
            base.SuspendLayout();
            this.m_TableLayoutPanelRoot.AutoSize = true;
            this.m_TableLayoutPanelRoot.BackColor = Color.White;
            this.m_TableLayoutPanelRoot.ColumnCount = 2;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle());
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelHead, 0, 0);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_PanelBody, 1, 0);
            this.m_TableLayoutPanelRoot.Dock = DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new Point(0, 0);
            this.m_TableLayoutPanelRoot.Margin = new Padding(0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 1;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.m_TableLayoutPanelRoot.Size = new Size(134, 20);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            this.m_TableLayoutPanelRoot.ClientSizeChanged += new EventHandler(this.TableLayoutPanelRoot_ClientSizeChanged);
            this.m_TableLayoutPanelHead.AutoSize = true;
            this.m_TableLayoutPanelHead.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_TableLayoutPanelHead.BackColor = Color.White;
            this.m_TableLayoutPanelHead.ColumnCount = 2;
            this.m_TableLayoutPanelHead.ColumnStyles.Add(new ColumnStyle());
            this.m_TableLayoutPanelHead.ColumnStyles.Add(new ColumnStyle());
            this.m_TableLayoutPanelHead.Controls.Add(this.m_LabelName, 1, 0);
            this.m_TableLayoutPanelHead.Controls.Add(this.m_LabelIndex, 0, 0);
            this.m_TableLayoutPanelHead.Dock = DockStyle.Fill;
            this.m_TableLayoutPanelHead.Location = new Point(0, 0);
            this.m_TableLayoutPanelHead.Margin = new Padding(0);
            this.m_TableLayoutPanelHead.Name = "m_TableLayoutPanelHead";
            this.m_TableLayoutPanelHead.RowCount = 1;
            this.m_TableLayoutPanelHead.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.m_TableLayoutPanelHead.Size = new Size(66, 20);
            this.m_TableLayoutPanelHead.TabIndex = 0;
            this.m_TableLayoutPanelHead.ClientSizeChanged += new EventHandler(this.TableLayoutPanelHead_ClientSizeChanged);
            this.m_LabelName.AutoSize = true;
            this.m_LabelName.Dock = DockStyle.Fill;
            this.m_LabelName.Location = new Point(26, 0);
            this.m_LabelName.Margin = new Padding(0);
            this.m_LabelName.Name = "m_LabelName";
            this.m_LabelName.Size = new Size(40, 20);
            this.m_LabelName.TabIndex = 0;
            this.m_LabelName.Text = "NAME";
            this.m_LabelName.TextAlign = ContentAlignment.MiddleLeft;
            this.m_LabelName.MouseLeave += new EventHandler(this.LabelName_MouseLeave);
            this.m_LabelName.MouseHover += new EventHandler(this.LabelName_MouseHover);
            this.m_LabelIndex.AutoSize = true;
            this.m_LabelIndex.Dock = DockStyle.Fill;
            this.m_LabelIndex.Location = new Point(0, 0);
            this.m_LabelIndex.Margin = new Padding(0);
            this.m_LabelIndex.Name = "m_LabelIndex";
            this.m_LabelIndex.Size = new Size(26, 20);
            this.m_LabelIndex.TabIndex = 0;
            this.m_LabelIndex.Text = "IDX";
            this.m_LabelIndex.TextAlign = ContentAlignment.MiddleLeft;
            this.m_PanelBody.AutoSize = true;
            this.m_PanelBody.Dock = DockStyle.Fill;
            this.m_PanelBody.Location = new Point(66, 0);
            this.m_PanelBody.Margin = new Padding(0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new Size(68, 20);
            this.m_PanelBody.TabIndex = 1;
            this.m_PanelBody.TabStop = true;
            base.Controls.Add(this.m_TableLayoutPanelRoot);
            this.Name = "BitControl";
            base.Size = new Size(134, 20);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_TableLayoutPanelHead.ResumeLayout(false);
            this.m_TableLayoutPanelHead.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private Control CustomBitControlParent
        {
            get
            {
                return this.m_PanelBody;
            }
        }

        /// <summary>
        /// The setter clears the body first, so the body holds at most the one control. The getter
        /// returns its first child, or null when it is empty.
        /// </summary>
        private Control CustomBitControl
        {
            get
            {
                return ((this.CustomBitControlParent.Controls.Count > 0) ? this.CustomBitControlParent.Controls[0] : null);
            }
            set
            {
                this.CustomBitControlParent.Controls.Clear();
                this.CustomBitControlParent.Controls.Add(value);
            }
        }

        protected bool IsUpdateSuspended
        {
            get
            {
                return this.m_UpdateSuspension.IsSuspended;
            }
        }

        /// <summary>
        /// The setter is private; updateCustomBitControlSize is its only caller in this class.
        /// </summary>
        protected Size CustomBitControlSize
        {
            get
            {
                return this.CustomBitControlParent.ClientSize;
            }
            private set
            {
                this.CustomBitControlParent.ClientSize = value;
            }
        }

        public bool IndexVisible
        {
            get
            {
                return this.m_LabelIndex.Visible;
            }
            set
            {
                this.m_LabelIndex.Visible = value;
            }
        }

        /// <summary>
        /// A value of zero or less hands sizing back to AutoSize. For example, 0 gives auto width
        /// and 40 fixes the width at 40.
        /// </summary>
        public int IndexWidth
        {
            get
            {
                return this.m_LabelIndex.Width;
            }
            set
            {
                if (value <= 0)
                {
                    this.m_LabelIndex.AutoSize = true;
                }
                else
                {
                    this.m_LabelIndex.AutoSize = false;
                    this.m_LabelIndex.Width = value;
                }
            }
        }

        public string Index
        {
            get
            {
                return this.m_LabelIndex.Text;
            }
            set
            {
                this.m_LabelIndex.Text = value;
            }
        }

        public bool NameVisible
        {
            get
            {
                return this.m_LabelName.Visible;
            }
            set
            {
                this.m_LabelName.Visible = value;
            }
        }

        public int NameWidth
        {
            get
            {
                return this.m_LabelName.Width;
            }
            set
            {
                if (value <= 0)
                {
                    this.m_LabelName.AutoSize = true;
                }
                else
                {
                    this.m_LabelName.AutoSize = false;
                    this.m_LabelName.Width = value;
                }
            }
        }

        /// <summary>
        /// Hides Control.Name, so reads and writes through a BitControl reference go to the name
        /// label's text, including the Name assignment in InitializeComponent. A plain Control
        /// reference still reaches the base Name.
        /// </summary>
        public string Name
        {
            get
            {
                return this.m_LabelName.Text;
            }
            set
            {
                this.m_LabelName.Text = value;
            }
        }

        public virtual string TipText
        {
            get;
            set;
        }

        [Browsable(false)]
        public bool Ovr
        {
            get
            {
                return this.GetObservableProperty<bool>(() => this.Ovr);
            }
            set
            {
                // The value is ANDed with the UseOvrIndicator setting, so while that setting is
                // off the stored flag stays false and never bolds the label. Dirty works the same
                // way with UseDirtyIndicator.
                this.SetObservableProperty<bool>(() => this.Ovr, base.UserConfigs.ProgramConsts.UseOvrIndicator & value);
            }
        }

        [Browsable(false)]
        public bool Dirty
        {
            get
            {
                return this.GetObservableProperty<bool>(() => this.Dirty);
            }
            set
            {
                this.SetObservableProperty<bool>(() => this.Dirty, base.UserConfigs.ProgramConsts.UseDirtyIndicator & value);
            }
        }

        [Browsable(false)]
        public string VisibleIfExpr
        {
            get
            {
                return this.GetObservableProperty<string>(() => this.VisibleIfExpr);
            }
            set
            {
                // Stored in upper case using the invariant culture, and null stays null. For
                // example, "a&b" is stored as "A&B".
                this.SetObservableProperty<string>(() => this.VisibleIfExpr, (value != null) ? value.ToUpperInvariant() : null);
            }
        }

        [Browsable(false)]
        public string EnableIfExpr
        {
            get
            {
                return this.GetObservableProperty<string>(() => this.EnableIfExpr);
            }
            set
            {
                this.SetObservableProperty<string>(() => this.EnableIfExpr, (value != null) ? value.ToUpperInvariant() : null);
            }
        }

        [Browsable(false)]
        public bool VisibleByIf
        {
            get
            {
                return this.GetObservableProperty<bool>(() => this.VisibleByIf);
            }
            set
            {
                this.SetObservableProperty<bool>(() => this.VisibleByIf, value);
            }
        }

        [Browsable(false)]
        public bool EnabledByIf
        {
            get
            {
                return this.GetObservableProperty<bool>(() => this.EnabledByIf);
            }
            set
            {
                this.SetObservableProperty<bool>(() => this.EnabledByIf, value);
            }
        }

        [Browsable(false)]
        public bool Busy
        {
            get
            {
                // Reads and writes go to the BoolCounter, whose StatusChanged event leads to
                // HandleBusyChanged.
                return this.m_BusyCounter.BoolValue;
            }
            set
            {
                this.m_BusyCounter.BoolValue = value;
            }
        }

        public virtual HorizontalAlignment TextAlign
        {
            get;
            set;
        }

        public virtual string ValueText
        {
            get;
            set;
        }

        public virtual int IntValue
        {
            get;
            set;
        }
    }
}
