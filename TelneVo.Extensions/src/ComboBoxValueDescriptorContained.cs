/*
 * Wraps a drop-down list that offers every bit value in a range, labelling each with its hex form
 * and, when the ValueDescriptor supplies one, a human-readable value. Setting BitLength or
 * ValueDescriptor rebuilds the items unless the event tap is suspended. A rebuild itself runs
 * under a one-time flag on that tap, whose Suspended and Resumed events are tied to the inner
 * combo's BeginUpdate and EndUpdate. While the tap is suspended, inner selection changes are not
 * forwarded to SelectedIndexChanged. SelectedBitVal maps between the selected item and its raw
 * value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;


namespace TelneVo.Extensions
{
    /// <remarks>
    /// Items Source is bounded in range 0 ~ (2 ^ BitLength - 1). <br/>
    /// The range can be extended by inheritance as needed.
    /// </remarks>
    /// 
    public class ComboBoxValueDescriptorContained : ExtUserControlBase
    {
        // ------------------------------------------------------------------

        #region Event

        public event EventHandler SelectedIndexChanged;

        #endregion


        // ------------------------------------------------------------------

        #region Properties

        private IEnumerable<ComboBoxItem> ComboBoxItems
        {
            get
            {
                // Only CreateItems adds items, and it adds ComboBoxItem instances, so the cast
                // holds; the query is deferred and rereads Items on each enumeration.
                return (from _item in this.m_ComboBox.Items.Cast<ComboBoxItem>() select _item);
            }
        }

        // ------------------------------------------------------------------

        [
        System.ComponentModel.Browsable(false),
        System.ComponentModel.DesignerSerializationVisibility
        (System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public int SelectedIndex
        {
            get { return m_ComboBox.SelectedIndex; }
            set { m_ComboBox.SelectedIndex = value; }
        }

        [
        System.ComponentModel.Browsable(false),
        System.ComponentModel.DesignerSerializationVisibility
        (System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public int? SelectedBitVal
        {
            get
            {
                // With no selection, null is returned instead of a number, so callers can tell an
                // empty selection apart from bit value 0.
                if (m_ComboBox.SelectedItem != null)
                {
                    return ((ComboBoxItem)m_ComboBox.SelectedItem).BitVal;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (value.HasValue == false)
                {
                    m_ComboBox.SelectedItem = null;
                    return;
                }

                // A value with no matching item makes the lookup return null, which clears the
                // selection.
                m_ComboBox.SelectedItem = lookUpItemByBitVal(value.Value);
            }
        }

        // ------------------------------------------------------------------

        private int m_BitLength = 8;

        [
        System.ComponentModel.DefaultValue(8)
        ]
        public int BitLength
        {
            get
            {
                return m_BitLength;
            }
            set
            {
                m_BitLength = value;

                // While the tap is suspended only the width is stored; the list keeps its old
                // items until CreateItems runs again.
                if (this.m_ComboBoxEventTap.IsSuspended == true)
                {
                    return;
                }

                CreateItems();
            }
        }

        [
        System.ComponentModel.Browsable(false),
        System.ComponentModel.DesignerSerializationVisibility
        (System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        public ValueDescriptor ValueDescriptor
        {
            get
            {
                return m_ValueDescriptor;
            }
            set
            {
                // Same deferral as BitLength; a null or unavailable descriptor makes the next
                // rebuild produce an empty list.
                m_ValueDescriptor = value;

                if (this.m_ComboBoxEventTap.IsSuspended == true)
                {
                    return;
                }

                CreateItems();
            }
        }

        private ValueDescriptor m_ValueDescriptor;

        private Tap m_ComboBoxEventTap = new Tap(null, null, null);

        #endregion


        // ------------------------------------------------------------------

        #region Constructors

        public ComboBoxValueDescriptorContained()
        {
            InitializeComponent();

            // The combo stops repainting on each suspension and redraws on resume, so a rebuild of
            // many items is drawn once at the end.
            this.m_ComboBoxEventTap.Suspended += (_sender, _e) => { this.m_ComboBox.BeginUpdate(); };
            this.m_ComboBoxEventTap.Resumed += (_sender, _e) => { this.m_ComboBox.EndUpdate(); };
        }

        public ComboBoxValueDescriptorContained(ValueDescriptor valueDescriptor)
            : this()
        {
            // Goes through the property setter, so the items are built here unless the tap is
            // suspended.
            this.ValueDescriptor = valueDescriptor;
        }

        #endregion


        // ------------------------------------------------------------------

        #region Public Methods

        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
        {
            // The combo fills the control, so the control reports the combo's preferred size as
            // its own.
            return this.m_ComboBox.GetPreferredSize(proposedSize);
        }

        /// <summary>
        /// The flag suspends the same tap that guards the setters; holding it lets a caller set
        /// BitLength and ValueDescriptor together and then call CreateItems once.
        /// </summary>
        public DisposableFlag GetEventSuspensionOneTimeFlag()
        {
            return BoolCounterExtension.GetOneTimeFlag(this.m_ComboBoxEventTap, null);
        }

        public void CreateItems(IEnumerable<int> bitVals)
        {
            using (BoolCounterExtension.GetOneTimeFlag(this.m_ComboBoxEventTap, null))
            {
                // Clearing before the descriptor check means a missing or unavailable descriptor
                // leaves an empty list, not stale items.
                this.m_ComboBox.Items.Clear();

                if ((this.ValueDescriptor == null) || (this.ValueDescriptor.IsAvailable == false))
                {
                    return;
                }

                foreach (int _val in bitVals)
                {
                    // if default is meaningful
                    //  or keys includes current value
                    if ((this.ValueDescriptor.Default.IsMeaningful()) ||
                        (this.ValueDescriptor.Keys.Contains(_val)))
                    {
                        string _valString = ValueDescriptor.BitValueToHumanValueString(_val);

                        this.m_ComboBox.Items.Add(new ComboBoxItem(_val, this.BitLength, _valString));
                    }
                    else
                    {
                        // Values with no key get no human string, so their ToString shows only the
                        // hex form.
                        this.m_ComboBox.Items.Add(new ComboBoxItem(_val, this.BitLength, null));
                    }
                }
            }
        }

        public void CreateItems(int bitValMin, int bitValMax)
        {
            // Both ends are inclusive: CreateItems(4, 7) calls Range(4, 4), giving 4, 5, 6, 7; a
            // max one below min gives an empty list, and anything lower makes Range throw
            // ArgumentOutOfRangeException.
            this.CreateItems(Enumerable.Range(bitValMin, (bitValMax - bitValMin + 1)));
        }

        public void CreateItems()
        {
            // Runs from 0 to one less than the count that NumberOfRepresentable returns for the
            // current BitLength.
            this.CreateItems(0, ((int)BitTool.NumberOfRepresentable(this.BitLength) - 1));
        }

        private ComboBoxItem lookUpItemByBitVal(int bitVal)
        {
            // SingleOrDefault returns null when no item matches and throws
            // InvalidOperationException if two items share the value.
            return this.ComboBoxItems.SingleOrDefault(_item => (_item.BitVal == bitVal));
        }

        #endregion


        // ------------------------------------------------------------------

        #region Event Handler

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing and refilling the items can move the inner selection; those moves happen
            // while the tap is suspended and are dropped here, so subscribers see only changes
            // made outside a rebuild.
            if (this.m_ComboBoxEventTap.IsSuspended == true)
            {
                return;
            }

            ThreadTool.SafeInvoke(this.SelectedIndexChanged, this);
        }

        #endregion


        // ------------------------------------------------------------------

        #region Component Designer

        private System.ComponentModel.IContainer components = null;

        private TelneVo.Library.GUI.ComboBox m_ComboBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_ComboBox = new TelneVo.Library.GUI.ComboBox();
            this.SuspendLayout();
            // 
            // m_ComboBox
            // 
            this.m_ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBox.FormattingEnabled = true;
            this.m_ComboBox.Location = new System.Drawing.Point(0, 0);
            this.m_ComboBox.Margin = new System.Windows.Forms.Padding(0);
            this.m_ComboBox.Name = "m_ComboBox";
            this.m_ComboBox.ReadOnlyTextField = false;
            this.m_ComboBox.Size = new System.Drawing.Size(150, 23);
            this.m_ComboBox.TabIndex = 0;
            this.m_ComboBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBox.TextAlignDropDownList = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_ComboBox.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
            // 
            // ComboBoxValueDescriptorContained
            // 
            this.Controls.Add(this.m_ComboBox);
            this.Name = "ValueDescriptorContainedComboBox";
            this.Size = new System.Drawing.Size(150, 23);
            this.ResumeLayout(false);
        }

        #endregion


        // ------------------------------------------------------------------

        #region Inner Class

        private class ComboBoxItem
        {
            public int BitVal { get; private set; }

            public string BitValStr { get; private set; }

            public string HumanValStr { get; private set; }

            public ComboBoxItem(int bitVal, int validBitWidth, string humanValStr = null)
            {
                this.BitVal = bitVal;
                // Every item in one list gets the same width, taken from BitLength when the list
                // is built.
                this.BitValStr = SyntaxTool.HexStringPrefixed0x(bitVal, validBitWidth);

                this.HumanValStr = humanValStr;
            }

            public override string ToString()
            {
                // With a meaningful human string the text is the hex form, " = ", then that
                // string; otherwise it is the hex form alone.
                return (this.HumanValStr.IsMeaningful() == true)
                    ? string.Format("{0} = {1}", this.BitValStr, this.HumanValStr)
                    : this.BitValStr
                    ;
            }
        }

        #endregion
    }
}
