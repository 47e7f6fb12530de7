// A BitControl row bound to one bit field (a Bit or a BitTuple): it shows the field's value, marks
// it overridden or dirty, and buffers the user's edit into the field as an override. Create picks
// the editor that fits the field: a toggle for a writable single bit, a list of the described
// values, or a number box.
namespace TelneVo.Extensions
{
    using TelneVo.Data;
    using TelneVo.Library;
    using TelneVo.Library.GUI;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public abstract class BitControlIBitContained : BitControl
    {
        /// <summary>
        /// Field lists with more values than this are edited as a number instead.
        /// </summary>
        private const int MaximumListedBitLength = 8;

        protected BitControlIBitContained(IBit bit) : base(bit)
        {
            ITipTextable tipTextable = bit as ITipTextable;
            if (tipTextable != null)
            {
                this.TipText = tipTextable.TipText;
            }
        }

        public IBit Bit { get; private set; }

        /// <summary>
        /// A writable single bit gets a toggle; any other field gets a value editor, disabled when
        /// readOnly is set.
        /// </summary>
        public static BitControlIBitContained Create(IBit bit, bool readOnly)
        {
            if (bit.BitLength == 1 && !readOnly)
            {
                return new BooleanBitControl(bit);
            }
            return new ValueBitControl(bit, readOnly);
        }

        /// <summary>
        /// Shows the field's current value; call it whenever the field's value has changed.
        /// </summary>
        public void NotifyBitValueChanged()
        {
            GUIThreading.BestInvokeSync(this, new Action(this.HandleBitValueChanged));
        }

        /// <summary>
        /// The base marks the name bold while the field holds an unwritten override or an
        /// unsynchronized value.
        /// </summary>
        protected virtual void HandleBitValueChanged()
        {
            this.Ovr = this.Bit.IsValueOvr;
            this.Dirty = this.Bit.Bits.Any(_bit => _bit.IsValueDirty);
        }

        /// <summary>
        /// Buffers value into the field as the user's override; a later write sends it.
        /// </summary>
        protected void OvrBitValue(int value)
        {
            this.Bit.IntValue = value;
            this.Bit.IsValueOvr = true;
        }

        protected void OvrBitValue(bool value)
        {
            this.OvrBitValue(value ? 1 : 0);
        }

        /// <summary>
        /// The base constructor passes the field as the only argument; it is kept before the
        /// editor is built.
        /// </summary>
        protected sealed override Control CreateCustomBitControl(object[] args)
        {
            this.Bit = (IBit)args[0];
            return this.CreateCustomBitControl(this.Bit);
        }

        protected abstract Control CreateCustomBitControl(IBit bit);

        #region ValueBitControl

        /// <summary>
        /// Edits a field through the list of its described values when its description names
        /// values (or a default) and the field has few enough values, else through a number box.
        /// </summary>
        private sealed class ValueBitControl : BitControlIBitContained
        {
            private ComboBoxValueDescriptorContained m_ComboBox;
            private ByteTextBox m_ByteTextBox;
            private bool m_ReadOnly;

            public ValueBitControl(IBit bit, bool readOnly) : base(bit)
            {
                this.m_ReadOnly = readOnly;
                this.HandleBusyChanged();
            }

            private Control Editor
            {
                get { return (this.m_ComboBox != null) ? (Control)this.m_ComboBox : this.m_ByteTextBox; }
            }

            protected override Control CreateCustomBitControl(IBit bit)
            {
                ValueDescriptor valueDescriptor = bit.ValueDescriptor;
                if (valueDescriptor != null && (valueDescriptor.Keys.Any() || valueDescriptor.Default.IsMeaningful()) && bit.BitLength <= MaximumListedBitLength)
                {
                    this.m_ComboBox = new ComboBoxValueDescriptorContained();
                    using (this.m_ComboBox.GetEventSuspensionOneTimeFlag())
                    {
                        this.m_ComboBox.BitLength = bit.BitLength;
                        this.m_ComboBox.ValueDescriptor = valueDescriptor;
                    }
                    // Without a meaningful default only the described values are offered.
                    if (valueDescriptor.Default.IsNotMeaningful())
                    {
                        this.m_ComboBox.CreateItems(valueDescriptor.Keys);
                    }
                    else
                    {
                        this.m_ComboBox.CreateItems();
                    }
                    this.m_ComboBox.SelectedIndexChanged += new EventHandler(this.ComboBox_SelectedIndexChanged);
                    return this.m_ComboBox;
                }

                this.m_ByteTextBox = new ByteTextBox();
                this.m_ByteTextBox.BitLength = bit.BitLength;
                this.m_ByteTextBox.NumberChanged += new EventHandler(this.ByteTextBox_NumberChanged);
                return this.m_ByteTextBox;
            }

            protected override void HandleBitValueChanged()
            {
                base.HandleBitValueChanged();
                this.IntValue = this.Bit.IntValue;
                this.ValueText = this.Bit.GetBitValueDisplayString(true);
                // The editor shows the value without taking it for a user edit.
                if (this.m_ComboBox != null)
                {
                    using (this.m_ComboBox.GetEventSuspensionOneTimeFlag())
                    {
                        this.m_ComboBox.SelectedBitVal = this.Bit.IntValue;
                    }
                }
                else
                {
                    using (this.m_ByteTextBox.NumberChangedEventLock)
                    {
                        this.m_ByteTextBox.Number = this.Bit.IntValue;
                    }
                }
            }

            protected override void HandleBusyChanged()
            {
                this.Editor.Enabled = !this.m_ReadOnly && !base.Busy;
            }

            protected override void handleReferRegisterValueChanged()
            {
            }

            private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
            {
                int? bitVal = this.m_ComboBox.SelectedBitVal;
                if (bitVal.HasValue)
                {
                    base.OvrBitValue(bitVal.Value);
                }
            }

            private void ByteTextBox_NumberChanged(object sender, EventArgs e)
            {
                base.OvrBitValue(this.m_ByteTextBox.Number);
            }
        }

        #endregion
    }

    public static class BitControlExtension
    {
        private const int IndexWidthMargin = 3;
        private const int NameWidthMargin = 0x15;

        /// <summary>
        /// Every control gets the widest index width plus 3 px, so the index columns line up.
        /// </summary>
        public static void DistributeIndexColumns(this IEnumerable<BitControl> sources)
        {
            if (sources.NullOrEmpty())
            {
                return;
            }
            int width = sources.Max(_source => _source.IndexWidth) + IndexWidthMargin;
            sources.ForEach(_source => _source.IndexWidth = width);
        }

        /// <summary>
        /// Every control gets the widest name width plus 21 px, so the value editors line up.
        /// </summary>
        public static void DistributeNameColumns(this IEnumerable<BitControl> sources)
        {
            if (sources.NullOrEmpty())
            {
                return;
            }
            int width = sources.Max(_source => _source.NameWidth) + NameWidthMargin;
            sources.ForEach(_source => _source.NameWidth = width);
        }
    }
}
