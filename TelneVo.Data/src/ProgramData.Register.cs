// A register of a slave: a buffered value with dirty and override state, read and written
// through the slave's bus (TransferPhy).
using System;
using System.Collections.Generic;
using System.Linq;

using TelneVo.Cmod;
using TelneVo.Library;

namespace TelneVo.Data
{
    public partial class ProgramData
    {
        /// <summary>
        /// The buffer m_Value only ever holds BitLength bits. OvrMask marks the bits the user
        /// changed since the last write, and IsValueDirty marks a buffer that may differ from the
        /// device.
        /// </summary>
        public class Register : IRegisterOrBit, IBitwiseOperable, IHasBitCollection, IHideable, IHasParent<Slave>
        {
            public event EventHandler ValueChanged;

            #region Identity

            public Slave Slave { get; private set; }
            Slave IHasParent<Slave>.Parent { get { return Slave; } }
            public int Address { get; private set; }
            public string Name { get; private set; }
            public string ID { get { return Name; } }
            public string FullID { get { return Slave.ID + "." + Name; } }
            public string FullName { get { return Slave.Name + "." + Name; } }
            public string Function { get; internal set; }
            public string Type { get; internal set; }
            public string ResetType { get; internal set; }
            public string Block { get; internal set; }
            public bool Secret { get; internal set; }
            public bool IsPublic { get; internal set; }
            internal bool Deprecated { get; set; }

            public BusType Bus { get { return Slave.Bus; } }
            public int BitLength { get { return Slave.RegisterDataBitWidth; } }
            public int BitShift { get { return 0; } }
            public bool HasSignBit { get { return HasDelegableBit && DelegableBit.HasSignBit; } }
            public string BitName { get { return Name; } }
            public string AccessTypeString { get { return Type; } }

            public string GetAddressHexString() { return "0x" + Address.HexString(Slave.RegisterAddressBitWidth); }

            public override string ToString() { return FullID; }

            #endregion

            #region Bits

            /// <summary>
            /// Bits from the most significant down.
            /// </summary>
            public IEnumerable<Bit> Bits { get { return m_Bits; } }

            /// <summary>
            /// The one bit that spans the whole register, or null.
            /// </summary>
            public Bit DelegableBit
            {
                get
                {
                    // Only a single bit from shift 0 over the full width counts; a register with
                    // one narrower bit has none.
                    return m_Bits.Count == 1 && m_Bits[0].BitShift == 0 && m_Bits[0].BitLength == BitLength ? m_Bits[0] : null;
                }
            }
            public bool HasDelegableBit { get { return DelegableBit != null; } }

            internal void AddBit(Bit bit)
            {
                m_Bits.Add(bit);
                // Re-sorted on each add, highest shift first. List.Sort is not stable, so bits
                // with equal shifts can swap.
                m_Bits.Sort((_a, _b) => _b.BitShift.CompareTo(_a.BitShift));
            }

            internal void RemoveBit(Bit bit) { m_Bits.Remove(bit); }

            #endregion

            #region Access rights (from the access type: R, W, C clearable, L lockable, U unlockable; RC clears on read)

            public bool Readable { get { return Type.InsensitivelyContains("R"); } }
            public bool Writeable { get { return Type.InsensitivelyContains("W"); } }
            public bool Lockable { get { return Type.InsensitivelyContains("L"); } }
            public bool Unlockable { get { return Type.InsensitivelyContains("U"); } }
            public bool Clearable { get { return Type.InsensitivelyContains("C"); } }
            public bool Resetable { get { return Writeable && ResetValue.HasValue; } }
            public bool ClearOnRead { get { return Type.InsensitivelyContains("RC"); } }

            public int? ResetValue { get; internal set; }

            #endregion

            #region Buffer

            public int IntValue
            {
                get { return m_Value; }
                set
                {
                    // E.g. with a width of 8, 0x1FF is kept as 0xFF.
                    value &= (int)BitTool.UIntMaskOf(BitLength);
                    int changed = m_Value ^ value;
                    if (changed == 0) return;
                    m_Value = value;
                    BufferWriteTimeStamp = DateTime.Now;
                    // Changed bits join the override mask, e.g. a buffer of 0x0F set to 0x3C adds
                    // 0x33. An equal value changes neither the mask, the timestamp nor the dirty
                    // state, and raises no event.
                    m_OvrMask |= changed;
                    NotifyValueChanged();
                }
            }

            /// <summary>
            /// Bits set here hold a value given by the user that the device has not been written with.
            /// </summary>
            public int OvrMask
            {
                get { return m_OvrMask; }
                set
                {
                    value &= (int)BitTool.UIntMaskOf(BitLength);
                    if (m_OvrMask == value) return;
                    m_OvrMask = value;
                    NotifyValueChanged();
                }
            }
            public int OvrValue
            {
                get { return m_Value & m_OvrMask; }
                set { IntValue = m_Value.UpdateBits(m_OvrMask, value); }
            }
            public bool IsValueOvr { get { return m_OvrMask != 0; } set { OvrMask = value ? ~0 : 0; } }

            /// <summary>
            /// True while the buffer is not known to hold the device's value.
            /// </summary>
            public bool IsValueDirty { get { return m_Dirty; } }

            public void SetValueDirty(bool dirty)
            {
                // No event when the state is unchanged.
                if (m_Dirty == dirty) return;
                m_Dirty = dirty;
                NotifyValueChanged();
            }

            public bool Online
            {
                // Computed on each call. A value read or written before the current connection
                // counts as offline, and a change of connection raises no event here.
                get { return CmodComm.Current.IsConnected && m_OnlineTimeStamp >= CmodComm.Current.ConnectionTimeStamp; }
            }
            public DateTime OnlineTimeStamp { get { return m_OnlineTimeStamp; } }

            /// <summary>
            /// When the buffered value last changed.
            /// </summary>
            public DateTime BufferWriteTimeStamp { get; private set; }

            public Tap ValueChangedEventTap { get { return m_ValueChangedEventTap; } }

            public void DiscardPendingValueChanged() { m_ValueChangedPending = false; }

            public void NotifyValueChanged()
            {
                if (m_ValueChangedEventTap.IsSuspended) { m_ValueChangedPending = true; return; }
                m_ValueChangedPending = false;
                ValueChanged.SafeInvoke(this);
            }

            /// <summary>
            /// Takes the device's value <paramref name="devValue"/> into the bits of <paramref name="mask"/>.
            /// </summary>
            internal void UpdateOnRead(int devValue, int mask)
            {
                m_OnlineTimeStamp = DateTime.Now;
                // Bits outside mask keep the buffered value and the override mask is untouched.
                // The buffer counts as clean even after a partial read, and listeners are notified
                // even if nothing changed.
                m_Value = m_Value.UpdateBits(mask, devValue) & (int)BitTool.UIntMaskOf(BitLength);
                BufferWriteTimeStamp = DateTime.Now;
                m_Dirty = false;
                NotifyValueChanged();
            }

            /// <summary>
            /// The device now holds <paramref name="written"/> in the bits of <paramref name="mask"/>.
            /// </summary>
            internal void UpdateOnWrite(int written, int mask)
            {
                m_OnlineTimeStamp = DateTime.Now;
                m_Value = m_Value.UpdateBits(mask, written) & (int)BitTool.UIntMaskOf(BitLength);
                BufferWriteTimeStamp = DateTime.Now;
                // Written bits no longer count as overridden.
                m_OvrMask &= ~mask;
                // Only a mask equal to the full width mask clears the dirty state; a partial write
                // leaves it as it was.
                if (mask == (int)BitTool.UIntMaskOf(BitLength)) m_Dirty = false;
                NotifyValueChanged();
            }

            #endregion

            #region Device access

            public string ReadMessageFormat(BusType bus) { return Slave.ReadMessageFormat(bus, false); }
            public string WriteMessageFormat(BusType bus) { return Slave.WriteMessageFormat(bus, false); }

            /// <summary>
            /// Reads the device into the buffer, the bits the user has overridden too.
            /// </summary>
            public void ReadDev()
            {
                if (!Readable) throw Exceptions.New<InvalidOperationException>("{0} is not readable.", FullID);
                int value = Slave.Phy.VolatileReadRegister(CmodComm.Current, this);
                // The override mask stays set although the buffer now holds the device value.
                UpdateOnRead(value, ~0);
            }

            /// <summary>
            /// Writes the buffer to the device.
            /// </summary>
            public void WriteDev()
            {
                if (!Writeable) throw Exceptions.New<InvalidOperationException>("{0} is not writeable.", FullID);
                // The transfer comes first: if it throws, the buffer, override mask and dirty
                // state stay as they were.
                Slave.Phy.VolatileWriteRegister(CmodComm.Current, this, m_Value);
                UpdateOnWrite(m_Value, ~0);
            }

            public void WriteDev(int value)
            {
                IntValue = value;
                WriteDev();
            }

            public void ResetDev()
            {
                if (!Resetable) throw Exceptions.New<InvalidOperationException>("{0} has no reset value to write.", FullID);
                WriteDev(ResetValue.Value);
            }

            /// <summary>
            /// Writes only the bits of <paramref name="mask"/>: the other bits are read first when the
            /// buffer does not hold the device's value.
            /// </summary>
            internal void WriteDevMasked(int mask)
            {
                if (!Writeable) throw Exceptions.New<InvalidOperationException>("{0} is not writeable.", FullID);
                // With a dirty buffer, the bits outside mask and outside the user's overrides take
                // the device value first, so the write does not put stale buffer bits onto the
                // device. A register that cannot be read writes its buffer as it stands.
                if (m_Dirty && Readable)
                {
                    int devValue = Slave.Phy.VolatileReadRegister(CmodComm.Current, this);
                    using (m_ValueChangedEventTap.GetOneTimeFlag()) UpdateOnRead(devValue, ~(mask | m_OvrMask));
                }
                Slave.Phy.VolatileWriteRegister(CmodComm.Current, this, m_Value);
                // The whole buffer was written, so every override is cleared, not only those in
                // mask.
                UpdateOnWrite(m_Value, ~0);
            }

            /// <summary>
            /// True if this register follows <paramref name="previous"/> directly in its slave's address map.
            /// </summary>
            public bool IsNextSiblingOf(Register previous)
            {
                // Null or a register of another slave gives false.
                return previous != null && previous.Slave == Slave && Address == previous.Address + 1;
            }

            #endregion

            internal Register(Slave slave, int address, string name)
            {
                Slave = slave;
                Address = address;
                Name = name;
                Type = "RW";
                IsPublic = true;
                // Dirty until first read; type RW and public unless set later.
                m_Dirty = true;
                m_ValueChangedEventTap = new Tap(this, null, onValueChangedEventTapResumed);
            }

            List<Bit> m_Bits = new List<Bit>();
            int m_Value;
            int m_OvrMask;
            bool m_Dirty;
            bool m_ValueChangedPending;
            /// <summary>
            /// MinValue keeps Online false until the first read or write.
            /// </summary>
            DateTime m_OnlineTimeStamp = DateTime.MinValue;
            Tap m_ValueChangedEventTap;

            static void onValueChangedEventTapResumed(object sender, EventArgs e)
            {
                Register register = (sender as Tap).Owner.As<Register>();
                if (register.m_ValueChangedPending) register.NotifyValueChanged();
            }
        }
    }
}
