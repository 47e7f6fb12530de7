using System;
using System.Collections.Generic;
using System.Linq;

using TelneVo.Library;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Data
{
    /// <summary>
    /// For the purpose of holding a virtual bit concatenated from multiple physical bits together.
    /// </summary>
    public class BitTuple : IBit, IRegisterOrBit, INotifyValueChanged, IBitwiseOperable
    {
        public event EventHandler ValueChanged;

        List<Bit> m_Bits = new List<Bit>();

        /// <summary>
        /// The head bit in an ordered collection - Bits.
        /// </summary>
        protected virtual Bit HeadBit { get { return Bits.First(); } }

        /// <summary>
        /// Name of the head bit in an ordered collection - Bits.
        /// </summary>
        protected virtual String HeadBitName { get { if (HeadBit != null) return HeadBit.Name; return null; } }

        /// <summary>
        /// Description of the head bit in an ordered collection - Bits.
        /// </summary>
        protected virtual String HeadBitDesc { get { if (HeadBit != null) return HeadBit.Description; return null; } }

        /// <summary>
        /// Freely configurable object.
        /// If this object (BitTuple) is added to Device object and setDirty to it, this Tag value does not effect on the Device. 
        /// It is only applies to an instance of BitTuple.
        /// </summary>
        public Object Tag { get; set; }


        /// <summary>
        /// (Virtually) Value interpretation table.
        /// The first match of input value and entry key gives following values.
        /// </summary>
        ValueDescriptor[] m_BitTupleValueDescriptors;

        ValueDescriptor m_BitTupleValueDescriptorIfTrue;
        Tap m_ValueChangedEventTap;



        #region ITipTextable


        public String TipText
        {
            get
            {
                return Bits.Select(_bit => _bit.TipText).JoinWithNewLine();
            }
        }

        #endregion

        #region IDisplayable        

        String m_DisplayName;

        public const String DispNull = "$NULL";
        public const String DispBitName = "$BITNAME";
        public const String DispBitDesc = "$BITDESC";

        public virtual String DisplayName
        {
            get
            {
                if (m_DisplayName != null)
                {
                    // Placeholders match case-insensitively, so "$bitname" works too. An unknown
                    // "$" word is shown as written.
                    if (m_DisplayName.StartsWith("$"))
                    {
                        switch (m_DisplayName.ToUpperInvariant())
                        {
                            case DispNull: return "";
                            case DispBitName: return HeadBitName;
                            case DispBitDesc: return HeadBitDesc;
                        }
                    }
                    return m_DisplayName;
                }

                // The fallback order is explicit name, then head bit description, then head bit
                // name, then "(No Name)".
                if (HeadBitDesc.IsMeaningful()) return HeadBitDesc;
                if (HeadBitName.IsMeaningful()) return HeadBitName;

                return "(No Name)";
            }
        }
        #endregion

        #region IBit

        public virtual IEnumerable<Bit> Bits
        {
            /// ***** Concatenating order must make sense. First bit must have the most significant value. *****
            get { return m_Bits; }
        }

        /// <summary>
        /// Single() throws unless the tuple holds exactly one bit, so value members work for
        /// multi-bit tuples only when a subclass overrides them.
        /// </summary>
        public virtual int IntValue { get { return Bits.Single().IntValue; } set { Bits.Single().IntValue = value; } }
        public Byte[] ByteValue { get { throw Exceptions.TBD; } set { throw Exceptions.TBD; } }
        public Boolean BoolValue
        {
            get
            {
                // Any nonzero value counts as true, e.g. 2.
                if (IntValue != 0) return true;
                return false;
            }
            set
            {
                IntValue = value ? 1 : 0;
            }
        }

        /// <summary>
        /// true sets every mask bit (~0 is -1), and false clears the mask.
        /// </summary>
        public bool IsValueOvr { get { return OvrMask != 0; } set { OvrMask = value ? ~0 : 0; } }
        public virtual int OvrMask { get { return Bits.Single().OvrMask; } set { Bits.Single().OvrMask = value; } }
        public virtual int OvrValue { get { return Bits.Single().OvrValue; } set { Bits.Single().OvrValue = value; } }

        /// <summary>
        /// Value interpretation table.
        /// The first match of input value and entry key gives following values.
        /// </summary>
        public virtual ValueDescriptor ValueDescriptor
        {
            get
            {
                // The selected descriptor is cached. onIfBitValueChanged clears the cache, and a
                // null result is re-evaluated on every access.
                if (m_BitTupleValueDescriptorIfTrue == null)
                    m_BitTupleValueDescriptorIfTrue = m_BitTupleValueDescriptors.SelectIfTrue();

                if (m_BitTupleValueDescriptorIfTrue != null && m_BitTupleValueDescriptorIfTrue.IsAvailable)
                    return m_BitTupleValueDescriptorIfTrue;

                else if (HeadBit.ValueDescriptionAvailable()) return HeadBit.ValueDescriptor;
                return null;
            }
        }

        /// <summary>
        /// By default, sign bit is removed from the value for Bits.Count() == 1
        /// If the bit doesn't represent sign bit, (Bit.IntValue & Bit.BitMask) returns unshifted value.
        /// </summary>
        public virtual bool HasSignBit { get { return Bits.Single().HasSignBit; } }
        public virtual int BitShift { get { return Bits.Single().BitShift; } }
        /// <summary>
        /// An empty tuple has length 0. Otherwise lengths add up, e.g. bits of 3 and 5 give 8.
        /// </summary>
        public int BitLength { get { if (!Bits.NullOrEmpty()) return Bits.Sum(_bit => _bit.BitLength); return 0; } }
        public virtual String BitName { get { return "null"; } }
        #endregion

        #region IBufferrable

        public bool IsValueDirty { get { return Bits.Any(_bit => _bit.IsValueDirty); } }
        public Tap ValueChangedEventTap { get { return m_ValueChangedEventTap; } }

        #endregion

        #region IDeviceAccessable       

        /// <summary>
        /// All() is true for no bits, so an empty tuple reports online.
        /// </summary>
        public bool Online { get { return Bits.All(_bit => _bit.Online); } }        
        /// <summary>
        /// Max() throws when there are no bits.
        /// </summary>
        public DateTime OnlineTimeStamp { get { return Bits.Max(_bit => _bit.OnlineTimeStamp); } }

        #endregion

        #region IIdentifiable

        /// <summary>
        /// Identifiers join per-bit values in concatenation order, e.g. "A|B".
        /// </summary>
        public String FullName { get { return Bits.Select(_bit => _bit.FullName).Join(BitSeparator); } }
        public String ID { get { return Bits.Select(_bit => _bit.ID).Join(BitSeparator); } }
        public String FullID { get { return Bits.Select(_bit => _bit.FullID).Join(BitSeparator); } }
        public String Name { get { return Bits.Select(_bit => _bit.Name).Join(BitSeparator); } }

        #endregion
        #region IHideable


        /// <summary>
        /// One secret bit hides the whole tuple, whereas each access right below needs every bit.
        /// </summary>
        public bool Secret { get { return Bits.Any(_bit => _bit.Secret); } }

        #endregion
        #region IAccessRightCapable


        public bool Readable { get { return Bits.All(_bit => _bit.Readable); } }
        public bool Writeable { get { return Bits.All(_bit => _bit.Writeable); } }
        public bool Lockable { get { return Bits.All(_bit => _bit.Lockable); } }
        public bool Unlockable { get { return Bits.All(_bit => _bit.Unlockable); } }
        public bool Clearable { get { return Bits.All(_bit => _bit.Clearable); } }
        public bool Resetable { get { return Bits.All(_bit => _bit.Resetable); } }
        #endregion

        #region IResetable

        public virtual int? ResetValue { get { return Bits.Single().ResetValue; } }

        #endregion

        #region IAttributable

        public virtual AttrCollection Attrs { get { return Bits.Single().Attrs; } }

        #endregion

        #region IValueDescriptable

        public const string BitSeparator = "|";

        /// <summary>
        /// When these are false, the first bit (most significant) is accessed first.
        /// </summary>
        public bool ReverseReading { get; set; } /// To change concatenated order to low first.
        public bool ReverseWriting { get; set; } /// To change concatenated order to low first.
        public bool ReverseResetting { get; set; } /// To change concatenated order to low first.
        #endregion

        #region IValueDescriptable

        Bit[] m_IfBits;

        #endregion

        #region Additional

        public BitTuple(String displayName, IEnumerable<ValueDescriptor> valueDescriptors, params Bit[] bits)
        {
            if (displayName.IsMeaningful()) m_DisplayName = displayName;
            
            // Null or empty descriptors become an empty array, so later lookups never see null.
            m_BitTupleValueDescriptors = valueDescriptors.NullOrEmpty() ? new ValueDescriptor[0] : valueDescriptors.ToArray();

            /// Don't use AddBits(Bit[] bits) here. AddBits(Bit[] bits) is supposed to be defined in a sub class.
            m_Bits.AddRange(bits);
            // A change in any member bit raises this tuple's ValueChanged.
            m_Bits.AddValueChangedListener(onBitValueChanged);

            // The bits named in descriptor conditions are watched, so the cached descriptor can be
            // dropped when one of them changes.
            m_IfBits = m_BitTupleValueDescriptors.IfBits(null).ToArray();
            m_IfBits.AddValueChangedListener(onIfBitValueChanged);

            m_ValueChangedEventTap = new Tap(this, null, onValueChangedEventTapResumed);
        }

        public void DiscardPendingValueChanged() { Bits.DiscardPendingValueChangedEvent(); }
        public void NotifyValueChanged() { Bits.NotifyValueChanged(); }

        public void ReadDev()
        {
            // Bits are accessed one at a time, and ReverseReading flips the order to low first.
            foreach (Bit bit in (ReverseReading) ? Bits.Reverse() : Bits) bit.ReadDev();
        }

        public void WriteDev()
        {
            foreach (Bit bit in (ReverseWriting) ? Bits.Reverse() : Bits) bit.WriteDev();
        }

        public virtual void WriteDev(int value)
        {
            // The value is buffered first and then written, and IntValue limits this to a single
            // bit unless overridden.
            this.IntValue = value;
            WriteDev();
        }

        public void ResetDev()
        {
            foreach (Bit bit in (ReverseResetting) ? Bits.Reverse() : Bits) bit.ResetDev();
        }

        public override String ToString() { return FullID; }

        void onBitValueChanged(object sender, EventArgs e)
        {
            ValueChanged.SafeInvoke(this);
        }

        void onIfBitValueChanged(object sender, EventArgs e)
        {
            // Both taps are held only for this block, and the tuple tap's resume handler then
            // calls NotifyValueChanged.
            using (m_IfBits.ValueChangedEventTap().GetOneTimeFlag())
            {
                using (m_ValueChangedEventTap.GetOneTimeFlag())
                {                    
                    // Clearing the cache makes the next ValueDescriptor read run SelectIfTrue
                    // again.
                    m_BitTupleValueDescriptorIfTrue = null;
                    m_Bits.SetValueDirty(true);
                }
            }
        }
            
        /// <summary>
        /// Owner is the tuple that passed itself to the Tap constructor, which lets this handler
        /// stay static.
        /// </summary>
        static void onValueChangedEventTapResumed(object sender, EventArgs e)
        {
            (sender as Tap).Owner.As<BitTuple>().NotifyValueChanged();
        }
        #endregion Additional
    }
}
