// A bit field of a register: its value is a view of the register's buffer.
using System;
using System.Collections.Generic;
using System.Linq;

using TelneVo.Library;

namespace TelneVo.Data
{
    public partial class ProgramData
    {
        /// <summary>
        /// Holds no value of its own: the value, override mask, dirty and online state all live in
        /// the register, and the bit reads and writes its field there.
        /// </summary>
        public class Bit : IBit, IRegisterOrBit, IBitwiseOperable, ITipTextable, IDisplayable, IDeviceAccessable, IHideable, IAttributable, IHasParent<Register>, IComparable<Bit>
        {
            public event EventHandler ValueChanged;

            #region Identity

            public Register Register { get; private set; }
            Register IHasParent<Register>.Parent { get { return Register; } }
            public string Name { get; private set; }
            public string ID { get { return Name; } }
            public string FullID { get { return Register.FullID + "." + Name; } }
            public string FullName { get { return Register.FullName + "." + Name; } }
            public string BitName { get { return Name; } }
            public string Description { get; internal set; }
            public string DisplayName { get { return Description.IsMeaningful() ? Description : Name; } }
            public string TipText { get { return FullID + " " + GetBitIndexString() + (Description.IsMeaningful() ? ": " + Description : ""); } }
            public bool Secret { get; internal set; }
            public AttrCollection Attrs { get; private set; }
            internal bool Deprecated { get; set; }

            public IEnumerable<Bit> Bits { get { return new[] { this }; } }

            public int BitShift { get; private set; }

            /// <summary>
            /// The bit's place in its slave's address map: the register's address times its bit
            /// length, plus the bit's shift.
            /// </summary>
            public int Address { get { return Register.Address * Register.BitLength + BitShift; } }
            public int BitLength { get; private set; }
            public bool HasSignBit { get; internal set; }
            /// <summary>
            /// E.g. length 3 and shift 4 give 0x70.
            /// </summary>
            int FieldMask { get { return (int)BitTool.UIntMaskOf(BitLength) << BitShift; } }

            public int StartBitIndex() { return BitShift; }
            public int EndBitIndex() { return BitShift + BitLength - 1; }
            public string GetBitIndexString()
            {
                // E.g. a 3-bit field at shift 4 gives "[6:4]"; a 1-bit field gives "[4]".
                return BitLength == 1 ? "[" + BitShift + "]" : "[" + EndBitIndex() + ":" + StartBitIndex() + "]";
            }

            public bool IsDelegableBit { get { return Register.DelegableBit == this; } }

            public override string ToString() { return FullID; }

            public int CompareTo(Bit other)
            {
                if (other == null) return 1;
                // Sorts by slave ID ignoring case, then by register address, then by shift
                // descending, so higher fields come first as in Register.Bits. A null bit sorts
                // before every bit.
                int order = string.Compare(Register.Slave.ID, other.Register.Slave.ID, StringComparison.InvariantCultureIgnoreCase);
                if (order == 0) order = Register.Address.CompareTo(other.Register.Address);
                if (order == 0) order = other.BitShift.CompareTo(BitShift);
                return order;
            }

            #endregion

            #region Access rights (the bit's own access type, else its register's)

            /// <summary>
            /// m_Type is null for a blank own type, so the register's type is used. It is read on
            /// each call, so later changes to Register.Type follow.
            /// </summary>
            public string AccessTypeString { get { return m_Type ?? Register.Type; } }
            public bool Readable { get { return AccessTypeString.InsensitivelyContains("R"); } }
            public bool Writeable { get { return AccessTypeString.InsensitivelyContains("W"); } }
            public bool Lockable { get { return AccessTypeString.InsensitivelyContains("L"); } }
            public bool Unlockable { get { return AccessTypeString.InsensitivelyContains("U"); } }
            public bool Clearable { get { return AccessTypeString.InsensitivelyContains("C"); } }
            public bool Resetable { get { return Writeable && ResetValue.HasValue; } }
            /// <summary>
            /// Only the adjacent letters "RC" count; "R" and "C" apart give Readable and Clearable
            /// but not this.
            /// </summary>
            public bool ClearOnRead { get { return AccessTypeString.InsensitivelyContains("RC"); } }

            public int? ResetValue
            {
                get
                {
                    if (m_ResetValue.HasValue) return m_ResetValue;
                    // The field is taken from the register's reset value, e.g. 0x5A with shift 4
                    // and length 4 gives 5. A reset value of the bit's own wins and is not masked.
                    if (Register.ResetValue.HasValue) return (Register.ResetValue.Value & FieldMask) >> BitShift;
                    return null;
                }
            }

            #endregion

            #region Value

            public int IntValue
            {
                // E.g. a register value of 0x5A with shift 4 and length 4 gives 5.
                get { return (Register.IntValue & FieldMask) >> BitShift; }
                // This goes through Register.IntValue, so the register marks the changed bits as
                // overridden and notifies.
                set { Register.IntValue = Register.IntValue.UpdateBits(FieldMask, value << BitShift); }
            }
            public Byte[] ByteValue
            {
                get { return IntValue.ToShortestBytes(false).Resize(BitLength.DivRoundUp(8), false); }
                // Bytes fold first-most-significant, e.g. {0x01, 0x02} gives 0x0102. Bytes beyond
                // four push the earlier ones out of the int.
                set { IntValue = value.Aggregate(0, (_acc, _byte) => (_acc << 8) | _byte); }
            }
            public bool BoolValue { get { return IntValue != 0; } set { IntValue = value ? 1 : 0; } }

            public int OvrMask
            {
                get { return (Register.OvrMask & FieldMask) >> BitShift; }
                set { Register.OvrMask = Register.OvrMask.UpdateBits(FieldMask, value << BitShift); }
            }
            public int OvrValue
            {
                get { return IntValue & OvrMask; }
                set { IntValue = IntValue.UpdateBits(OvrMask, value); }
            }
            /// <summary>
            /// Only this field changes, as the OvrMask setter updates only the bits of FieldMask.
            /// </summary>
            public bool IsValueOvr { get { return OvrMask != 0; } set { OvrMask = value ? ~0 : 0; } }

            public bool IsValueDirty { get { return Register.IsValueDirty; } }
            public bool Online { get { return Register.Online; } }
            public DateTime OnlineTimeStamp { get { return Register.OnlineTimeStamp; } }

            public Tap ValueChangedEventTap { get { return m_ValueChangedEventTap; } }
            public void DiscardPendingValueChanged() { m_ValueChangedPending = false; }
            public void NotifyValueChanged()
            {
                // While the tap is suspended, a change only sets the pending flag. Several changes
                // then give one notification when the tap resumes.
                if (m_ValueChangedEventTap.IsSuspended) { m_ValueChangedPending = true; return; }
                m_ValueChangedPending = false;
                ValueChanged.SafeInvoke(this);
            }

            #endregion

            #region Device access

            /// <summary>
            /// Reads the whole register; the bit is a view of it.
            /// </summary>
            public void ReadDev()
            {
                if (!Readable) throw Exceptions.New<InvalidOperationException>("{0} is not readable.", FullID);
                // Register.ReadDev reads with mask ~0, so every bit of the register takes the
                // device value.
                Register.ReadDev();
            }

            /// <summary>
            /// Writes this bit's field; the register's other bits keep the device's value.
            /// </summary>
            public void WriteDev()
            {
                if (!Writeable) throw Exceptions.New<InvalidOperationException>("{0} is not writeable.", FullID);
                Register.WriteDevMasked(FieldMask);
            }

            public void WriteDev(int value)
            {
                // Setting IntValue marks the field overridden; the write clears every override of
                // the register.
                IntValue = value;
                WriteDev();
            }

            public void ResetDev()
            {
                if (!Resetable) throw Exceptions.New<InvalidOperationException>("{0} has no reset value to write.", FullID);
                WriteDev(ResetValue.Value);
            }

            #endregion

            #region Value description

            public ValueDescriptor ValueDescriptor { get; internal set; }

            public string ValueFormulaUnit() { return DataExtension.ValueFormulaUnit(this); }

            public int MinBitValueDescriptable() { return HasSignBit ? BitTool.SignedMinValueOf(BitLength) : 0; }
            /// <summary>
            /// An unsigned field spans 0 to the all-ones mask of its length, e.g. 0 to 15 for 4
            /// bits.
            /// </summary>
            public int MaxBitValueDescriptable() { return HasSignBit ? BitTool.SignedMaxValueOf(BitLength) : (int)BitTool.UIntMaskOf(BitLength); }

            /// <summary>
            /// The field value as a number, sign-extended when the field has a sign bit.
            /// </summary>
            internal int SignedValue(int bitValue)
            {
                return HasSignBit ? bitValue.ForceToSigned(BitLength) : bitValue;
            }

            /// <summary>
            /// The human value of the field by its value formula, or null without one.
            /// </summary>
            public double? DecodedBitValueToHumanValue()
            {
                if (!this.ValueFormulaAvailable()) return null;
                // The formula sees the sign-extended number.
                return ValueDescriptor.HumanValue(SignedValue(IntValue));
            }

            public string DecodedBitValueToHumanValueString(bool withUnit)
            {
                return this.GetBitValueDisplayString(IntValue, withUnit);
            }

            /// <summary>
            /// The human values of the lowest and highest field values, lowest first.
            /// </summary>
            public double[] FindHumanValueLimits()
            {
                if (!this.ValueFormulaAvailable()) return null;
                double a = ValueDescriptor.HumanValue(MinBitValueDescriptable()).Value;
                double b = ValueDescriptor.HumanValue(MaxBitValueDescriptable()).Value;
                // A decreasing formula maps the lowest field value to the highest human value, so
                // the pair is sorted. Without a formula the result is null.
                return new[] { Math.Min(a, b), Math.Max(a, b) };
            }

            #endregion

            internal Bit(Register register, string name, int bitShift, int bitLength, string type, int? resetValue)
            {
                Register = register;
                Name = name;
                BitShift = bitShift;
                BitLength = bitLength;
                m_Type = type.IsMeaningful() ? type : null;
                m_ResetValue = resetValue;
                Attrs = new AttrCollection("ATTR");
                m_ValueChangedEventTap = new Tap(this, null, onValueChangedEventTapResumed);
                // Taken now so the first register event compares against the bit's starting state.
                m_Snapshot = snapshot();
                Register.ValueChanged += onRegisterValueChanged;
            }

            string m_Type;
            int? m_ResetValue;
            bool m_ValueChangedPending;
            Tap m_ValueChangedEventTap;
            Tuple<int, int, bool, bool> m_Snapshot;

            Tuple<int, int, bool, bool> snapshot() { return Tuple.Create(IntValue, OvrMask, IsValueDirty, Online); }

            /// <summary>
            /// The bit tells of a change only when its own field or state changed.
            /// </summary>
            void onRegisterValueChanged(object sender, EventArgs e)
            {
                var now = snapshot();
                // The register raises ValueChanged for a change to any of its bits. A bit whose
                // value, override, dirty and online state are unchanged stays silent.
                if (now.Equals(m_Snapshot)) return;
                m_Snapshot = now;
                NotifyValueChanged();
            }

            static void onValueChangedEventTapResumed(object sender, EventArgs e)
            {
                // Owner is the bit given to the Tap in the constructor.
                Bit bit = (sender as Tap).Owner.As<Bit>();
                if (bit.m_ValueChangedPending) bit.NotifyValueChanged();
            }
        }
    }
}
