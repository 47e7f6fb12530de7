// The small interfaces of the register model. Their members are the regions of BitTuple.cs;
// Bit, Register, BitTuple, BatchCmd and the panels' boxes implement them.
using System;
using System.Collections.Generic;

using TelneVo.Library;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Data
{
    /// <summary>
    /// Declares small read-only capability contracts (tip text, display name, buffered value,
    /// online state, identity, secrecy, access rights, reset value, attributes, bit collection,
    /// value descriptors) and two composites, IBit and IRegisterOrBit. The composites combine those
    /// contracts and add writable value and override members, plus calls that read, write or reset
    /// the device. Code that needs one capability can take a small interface, while register views
    /// and bit tuples work through the composites.
    /// </summary>
    public interface ITipTextable
    {
        String TipText { get; }
    }

    public interface IDisplayable
    {
        String DisplayName { get; }
    }

    public interface IBufferrable
    {
        int IntValue { get; }
        bool IsValueDirty { get; }
        Tap ValueChangedEventTap { get; }
    }

    public interface IDeviceAccessable
    {
        bool Online { get; }
        DateTime OnlineTimeStamp { get; }
    }

    public interface IIdentifiable
    {
        String FullName { get; }
        String ID { get; }
        String FullID { get; }
        String Name { get; }
    }

    public interface IHideable
    {
        bool Secret { get; }
    }

    public interface IAccessRightCapable
    {
        bool Readable { get; }
        bool Writeable { get; }
        bool Lockable { get; }
        bool Unlockable { get; }
        bool Clearable { get; }
        bool Resetable { get; }
    }

    public interface IResetable
    {
        /// <summary>
        /// Null means no reset value is known; OrderedBitTuple returns null when any of its bits
        /// lacks one.
        /// </summary>
        int? ResetValue { get; }
    }

    public interface IAttributable
    {
        AttrCollection Attrs { get; }
    }

    public interface IHasBitCollection
    {
        IEnumerable<Bit> Bits { get; }
    }

    public interface IValueDescriptable
    {
        ValueDescriptor ValueDescriptor { get; }
    }

    public interface IValueDescriptName
    {
        string ValueDescriptName { get; }
    }

    /// <summary>
    /// A bit field, or a virtual one made of several bits (BitTuple).
    /// </summary>
    public interface IBit : IHasBitCollection, IValueDescriptable, IIdentifiable, IAccessRightCapable, IResetable, INotifyValueChanged
    {
        /// <summary>
        /// For an OrderedBitTuple, getting concatenates the bits' values and setting splits the
        /// value back into them, each part masked to that bit's BitLength.
        /// </summary>
        int IntValue { get; set; }
        Byte[] ByteValue { get; set; }
        Boolean BoolValue { get; set; }
        bool IsValueOvr { get; set; }
        /// <summary>
        /// OrderedBitTuple concatenates and splits OvrMask and OvrValue the same way as IntValue.
        /// </summary>
        int OvrMask { get; set; }
        int OvrValue { get; set; }
        bool HasSignBit { get; }
        /// <summary>
        /// OrderedBitTuple reports 0, since its value is assembled from separate bits.
        /// </summary>
        int BitShift { get; }
        int BitLength { get; }
        String BitName { get; }
        bool Online { get; }
        void ReadDev();
        void WriteDev(int value);
        void ResetDev();
    }

    /// <summary>
    /// What a register view shows and edits: a register or a bit.
    /// </summary>
    public interface IRegisterOrBit : IIdentifiable, IAccessRightCapable, IBufferrable, IResetable, INotifyValueChanged
    {
        /// <summary>
        /// Redeclared with a setter, hiding the read-only IntValue of IBufferrable so register
        /// views can write the value.
        /// </summary>
        int IntValue { get; set; }
        int OvrMask { get; set; }
        bool IsValueOvr { get; set; }
        int BitLength { get; }
        void WriteDev(int value);
        /// <summary>
        /// new hides the identical IBufferrable members.
        /// </summary>
        new bool IsValueDirty { get; }
        new Tap ValueChangedEventTap { get; }
    }
}
