// Extension methods over the register model's elements and their collections.
using System;
using System.Collections.Generic;
using System.Linq;

using TelneVo.Cmod;
using TelneVo.Library;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Data
{
    public static class DataExtension
    {
        #region IRegisterOrBit, IBit, IValueDescriptable

        /// <summary>
        /// Also true for elements that are neither readable nor writeable.
        /// </summary>
        public static bool ReadOnly(this IAccessRightCapable source) { return !source.Writeable; }

        /// <summary>
        /// <paramref name="value"/> cut to the element's bit length.
        /// </summary>
        public static int BitMask(this IRegisterOrBit source, int value) { return value & (int)BitTool.UIntMaskOf(source.BitLength); }

        public static string GetBitValueHexString(this IRegisterOrBit source) { return source.GetBitValueHexString(source.IntValue); }
        public static string GetBitValueHexString(this IRegisterOrBit source, int value) { return "0x" + value.HexString(source.BitLength); }

        public static bool ValueDescriptionAvailable(this IValueDescriptable source)
        {
            // A missing descriptor counts as not available.
            return source.ValueDescriptor != null && source.ValueDescriptor.IsAvailable;
        }

        public static bool ValueFormulaAvailable(this IValueDescriptable source)
        {
            return source.ValueDescriptionAvailable() && source.ValueDescriptor.IsFormula;
        }

        public static string ValueFormulaUnit(this IValueDescriptable source)
        {
            // Empty rather than null when there is no formula.
            return source.ValueFormulaAvailable() ? source.ValueDescriptor.Unit : "";
        }

        public static string GetBitValueDisplayString(this IBit source, bool withUnit)
        {
            return source.GetBitValueDisplayString(source.IntValue, withUnit);
        }

        /// <summary>
        /// The meaning of <paramref name="value"/> by the value description, else its hex form.
        /// </summary>
        public static string GetBitValueDisplayString(this IBit source, int value, bool withUnit)
        {
            if (source.ValueDescriptionAvailable())
            {
                // Only the descriptor sees the sign-extended number; the hex fallback shows the
                // raw field value.
                int number = source.HasSignBit ? value.ForceToSigned(source.BitLength) : value;
                string text = source.ValueDescriptor.BitValueToHumanValueString(number, withUnit);
                // A description that gives no meaningful text for this value falls back to hex.
                if (text.IsMeaningful()) return text;
            }
            return "0x" + value.HexString(source.BitLength);
        }

        #endregion

        #region IEnumerable<Bit>

        public static IEnumerable<Bit> Readable(this IEnumerable<Bit> bits) { return bits.Where(_bit => _bit.Readable); }
        public static IEnumerable<Bit> Writeable(this IEnumerable<Bit> bits) { return bits.Where(_bit => _bit.Writeable); }
        public static IEnumerable<Bit> Lockable(this IEnumerable<Bit> bits) { return bits.Where(_bit => _bit.Lockable); }
        public static IEnumerable<Bit> Unlockable(this IEnumerable<Bit> bits) { return bits.Where(_bit => _bit.Unlockable); }
        public static IEnumerable<Bit> Resetable(this IEnumerable<Bit> bits) { return bits.Where(_bit => _bit.Resetable); }
        public static IEnumerable<Bit> Clearable(this IEnumerable<Bit> bits) { return bits.Where(_bit => _bit.Clearable); }
        public static IEnumerable<Bit> ClearOnRead(this IEnumerable<Bit> bits) { return bits.Where(_bit => _bit.ClearOnRead); }

        public static IEnumerable<Bit> AttrDefined(this IEnumerable<Bit> bits, string key)
        {
            return bits.Where(_bit => _bit.Attrs.ContainsKey(key));
        }

        public static IEnumerable<Register> Registers(this IEnumerable<Bit> bits)
        {
            // Distinct by reference keeps each register once, in the order of its first bit.
            return bits.Select(_bit => _bit.Register).Distinct();
        }

        /// <summary>
        /// Dirty state lives on the register, so this also marks the other bits of the same
        /// registers.
        /// </summary>
        public static void SetValueDirty(this IEnumerable<Bit> bits, bool dirty) { bits.Registers().SetValueDirty(dirty); }

        /// <summary>
        /// Each bit sets only its own field of its register's override mask.
        /// </summary>
        public static void SetValueOvr(this IEnumerable<Bit> bits, bool ovr) { bits.ForEach(_bit => _bit.IsValueOvr = ovr); }

        public static DisposableFlag GetValueChangedEventOneTimeFlag(this IEnumerable<Bit> bits)
        {
            return bits.ValueChangedEventTap().GetOneTimeFlag();
        }

        /// <summary>
        /// Reads the bits' registers one by one; stops when the callback returns false.
        /// </summary>
        public static void NonBurstReadDev(this IEnumerable<Bit> bits, IOProgressCallbackType progressCallback = null)
        {
            // Registers, not bits, are read, so a register with several readable bits is read
            // once, in address order. Register.ReadDev checks the register's own access type, not
            // the bit's.
            nonBurst(bits.Readable().Registers().OrderByAddress().ToArray(), _register => _register.ReadDev(), progressCallback);
        }

        /// <summary>
        /// Writes each bit's field one by one; stops when the callback returns false.
        /// </summary>
        public static void NonBurstWriteDev(this IEnumerable<Bit> bits, IOProgressCallbackType progressCallback = null)
        {
            // Each bit is written on its own, so a register with several writeable bits goes to
            // the device once per bit.
            nonBurst(bits.Writeable().ToArray(), _bit => _bit.WriteDev(), progressCallback);
        }

        public static void NonBurstResetDev(this IEnumerable<Bit> bits, IOProgressCallbackType progressCallback = null)
        {
            nonBurst(bits.Resetable().ToArray(), _bit => _bit.ResetDev(), progressCallback);
        }

        /// <summary>
        /// Progress is the integer percent of items done, e.g. with 3 items the callback gets 33,
        /// 66 and 100. An empty array calls neither io nor the callback. An exception from io ends
        /// the loop. A false return after the last item changes nothing.
        /// </summary>
        static void nonBurst<T>(T[] items, Action<T> io, IOProgressCallbackType progressCallback)
        {
            for (int i = 0; i < items.Length; i++)
            {
                io(items[i]);
                if (progressCallback != null && !progressCallback((i + 1) * 100 / items.Length)) return;
            }
        }

        public static IEnumerable<Bit> CollectBits<T>(this IEnumerable<T> bitCollections) where T : IHasBitCollection
        {
            // A bit held by several collections comes once.
            return bitCollections.SelectMany(_collection => _collection.Bits).Distinct();
        }

        #endregion

        #region IEnumerable<Register>

        /// <summary>
        /// There is no Distinct here, so a register given twice yields its bits twice.
        /// </summary>
        public static IEnumerable<Bit> Bits(this IEnumerable<Register> registers) { return registers.SelectMany(_register => _register.Bits); }

        public static IEnumerable<Register> Public(this IEnumerable<Register> registers) { return registers.Where(_register => _register.IsPublic); }

        public static IEnumerable<Slave> Slaves(this IEnumerable<Register> registers) { return registers.Select(_register => _register.Slave).Distinct(); }

        /// <summary>
        /// OrderBy is stable, so registers of different slaves at one address keep their input
        /// order.
        /// </summary>
        public static IOrderedEnumerable<Register> OrderByAddress(this IEnumerable<Register> registers) { return registers.OrderBy(_register => _register.Address); }

        public static IEnumerable<string> Blocks(this IEnumerable<Register> registers)
        {
            // Blocks without a meaningful name are dropped. Names differing only in case count
            // once, in the first spelling met.
            return registers.Select(_register => _register.Block).Where(_block => _block.IsMeaningful()).Distinct(StringComparer.InvariantCultureIgnoreCase);
        }

        public static IEnumerable<Register> BlockMember(this IEnumerable<Register> registers, string block)
        {
            return registers.Where(_register => _register.Block.InsensitivelyEquals(block));
        }

        /// <summary>
        /// A register's location in the slave tree is its block.
        /// </summary>
        public static IEnumerable<string> Locations(this IEnumerable<Register> registers) { return registers.Blocks(); }
        public static IEnumerable<Register> LocateAt(this IEnumerable<Register> registers, string location) { return registers.BlockMember(location); }

        public static void SetValueDirty(this IEnumerable<Register> registers, bool dirty) { registers.ForEach(_register => _register.SetValueDirty(dirty)); }

        public static void SetValueOvr(this IEnumerable<Register> registers, bool ovr) { registers.ForEach(_register => _register.IsValueOvr = ovr); }

        /// <summary>
        /// True when every register has been read or written since the module connected.
        /// </summary>
        public static bool AllChangedAfterConnection(this IEnumerable<Register> registers) { return registers.All(_register => _register.Online); }

        /// <summary>
        /// Register values from replies given back to back, RegisterDataBitWidth bits each.
        /// </summary>
        public static IEnumerable<int> SequentialBufferToValues(this IEnumerable<Register> registers, IEnumerable<byte> buffer)
        {
            byte[] bytes = buffer.ToArray();
            int offset = 0;
            var values = new List<int>();
            foreach (Register register in registers)
            {
                // Each register takes its slave's data width in whole bytes, e.g. 12 bits take 2.
                // Registers of slaves with different widths can share one buffer.
                int length = register.Slave.RegisterDataBitWidth.DivRoundUp(8);
                values.Add(register.Slave.DevToInt32(bytes.Skip(offset).Take(length)));
                offset += length;
            }
            return values;
        }

        /// <summary>
        /// Register values from replies that give each register's address before its data.
        /// </summary>
        public static IEnumerable<int> PairedBufferToValues(this IEnumerable<Register> registers, IEnumerable<byte> buffer)
        {
            byte[] bytes = buffer.ToArray();
            int offset = 0;
            var values = new List<int>();
            foreach (Register register in registers)
            {
                // E.g. an 8-bit address and 16-bit data: skip 1 byte, take 2, move on by 3.
                int addressLength = register.Slave.RegisterAddressBitWidth.DivRoundUp(8);
                int length = register.Slave.RegisterDataBitWidth.DivRoundUp(8);
                values.Add(register.Slave.DevToInt32(bytes.Skip(offset + addressLength).Take(length)));
                offset += addressLength + length;
            }
            return values;
        }

        /// <summary>
        /// Takes values read from the device into the buffers, in the bits of each mask
        /// (by default the bits the user has not overridden).
        /// </summary>
        public static void UpdateBufferredOnRead(this IEnumerable<Register> registers, IEnumerable<int> devValues, IEnumerable<int> masks = null)
        {
            Register[] regs = registers.ToArray();
            int[] vals = devValues.ToArray();
            // Values and masks pair with registers by position and must be at least as many; extra
            // items are ignored. The default mask ~OvrMask keeps the user's overridden bits in the
            // buffer.
            int[] msks = masks == null ? regs.Select(_register => ~_register.OvrMask).ToArray() : masks.ToArray();
            for (int i = 0; i < regs.Length; i++) regs[i].UpdateOnRead(vals[i], msks[i]);
        }

        /// <summary>
        /// The device now holds <paramref name="values"/> (by default the buffered values) in the
        /// bits of each mask (by default all bits).
        /// </summary>
        public static void UpdateBufferredOnWrite(this IEnumerable<Register> registers, IEnumerable<int> values = null, IEnumerable<int> masks = null)
        {
            Register[] regs = registers.ToArray();
            int[] vals = values == null ? regs.Select(_register => _register.IntValue).ToArray() : values.ToArray();
            // ~0 counts every bit as written.
            int[] msks = masks == null ? regs.Select(_register => ~0).ToArray() : masks.ToArray();
            for (int i = 0; i < regs.Length; i++) regs[i].UpdateOnWrite(vals[i], msks[i]);
        }

        #endregion

        #region IEnumerable<Slave>

        public static IEnumerable<Register> Registers(this IEnumerable<Slave> slaves) { return slaves.SelectMany(_slave => _slave.Registers); }

        public static IEnumerable<Slave> Public(this IEnumerable<Slave> slaves) { return slaves.Where(_slave => _slave.IsPublic); }

        /// <summary>
        /// After the module connected or disconnected: its listeners hear of the changed online
        /// state; after a disconnect every register is to be read again (a connect reads them).
        /// </summary>
        public static void HandleCmodCommConnectionStatusChanged(this IEnumerable<Slave> slaves, CmodComm cmodcomm)
        {
            foreach (Register register in slaves.Registers())
            {
                // SetValueDirty notifies by itself when the state changes, so such a register can
                // notify twice. The second call also reaches registers whose dirty state did not
                // change, as Online follows the connection without an event of its own.
                if (!cmodcomm.IsConnected) register.SetValueDirty(true);
                register.NotifyValueChanged();
            }
        }

        #endregion

        public static IEnumerable<T> Visible<T>(this IEnumerable<T> sources) where T : IHideable
        {
            // Secret items are left out.
            return sources.Where(_source => !_source.Secret);
        }
    }
}
