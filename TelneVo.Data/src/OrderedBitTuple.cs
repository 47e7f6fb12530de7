// A bit tuple of several bits concatenated into one value, in a given order.
using System;
using System.Collections.Generic;
using System.Linq;

using TelneVo.Library;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Data
{
    public class OrderedBitTuple : BitTuple
    {
        public enum Order
        {
            /// <summary>
            /// The first bit given holds the least significant part of the value.
            /// </summary>
            LSBFirst,
            /// <summary>
            /// The first bit given holds the most significant part of the value.
            /// </summary>
            MSBFirst,
        }

        public OrderedBitTuple(String displayName, IEnumerable<ValueDescriptor> valueDescriptors, Order order, params Bit[] bits)
            : base(displayName, valueDescriptors, order == Order.LSBFirst ? bits.Reverse().ToArray() : bits)
        {
        }

        /// <summary>
        /// The bits' values concatenated, the first of Bits most significant.
        /// </summary>
        public override int IntValue
        {
            get { return concat(_bit => _bit.IntValue); }
            set { split(value, (_bit, _part) => _bit.IntValue = _part); }
        }

        public override int OvrMask
        {
            get { return concat(_bit => _bit.OvrMask); }
            set { split(value, (_bit, _part) => _bit.OvrMask = _part); }
        }

        public override int OvrValue
        {
            get { return concat(_bit => _bit.OvrValue); }
            set { split(value, (_bit, _part) => _bit.OvrValue = _part); }
        }

        public override bool HasSignBit { get { return Bits.First().HasSignBit; } }
        public override int BitShift { get { return 0; } }

        public override int? ResetValue
        {
            get
            {
                if (Bits.Any(_bit => !_bit.ResetValue.HasValue)) return null;
                return concat(_bit => _bit.ResetValue.Value);
            }
        }

        public override AttrCollection Attrs { get { return HeadBit.Attrs; } }

        int concat(Func<Bit, int> valueOf)
        {
            return Bits.Aggregate(0, (_acc, _bit) => (_acc << _bit.BitLength) | (valueOf(_bit) & (int)BitTool.UIntMaskOf(_bit.BitLength)));
        }

        void split(int value, Action<Bit, int> assign)
        {
            int shift = BitLength;
            foreach (Bit bit in Bits)
            {
                shift -= bit.BitLength;
                assign(bit, (value >> shift) & (int)BitTool.UIntMaskOf(bit.BitLength));
            }
        }
    }

    public class RegisterEventArgs : EventArgs
    {
        public Register Register { get; private set; }

        public RegisterEventArgs(Register register)
        {
            Register = register;
        }
    }
}
