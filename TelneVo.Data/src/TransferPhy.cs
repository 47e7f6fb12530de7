// Register transfers on a slave's bus: message formats, single and burst register I/O.
//
// Message format (slave description keys RDFORMAT, WRFORMAT, BURSTRDFORMAT, BURSTWRFORMAT):
// packets separated by ';', each a list of tokens separated by spaces:
//   0xNN or a number   a literal byte
//   A, A|0xNN, A&0xNN  the first register's address (RegisterAddressBitWidth bits, most
//                      significant byte first); the operation applies to its first byte
//   N                  the number of registers, one byte
//   D                  write: every register's data in the slave's byte order;
//                      read: the reply, register count x data bytes, read after the bytes before D
// Example (SPI, bit 7 of the address set for a read): RDFORMAT=A|0x80 D, WRFORMAT=A D.
// An I2C slave defaults to "A D": the address is written, then the data written or read.
using System;
using System.Collections.Generic;
using System.Linq;

using TelneVo.Cmod;
using TelneVo.Library;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Data
{
    public enum BusType
    {
        I2C,
        SPI,
    }

    /// <summary>
    /// Told the progress of a transfer in percent; returns false to stop it.
    /// </summary>
    public delegate bool IOProgressCallbackType(int percentage);

    public abstract class TransferPhy
    {
        public abstract BusType Bus { get; }

        public abstract int VolatileReadRegister(CmodComm cmodcomm, Register register);
        public abstract void VolatileWriteRegister(CmodComm cmodcomm, Register register, int data);

        public abstract void BurstReadRegisters(CmodComm cmodcomm, IEnumerable<Register> registers, IOProgressCallbackType progressCallback);
        public abstract void BurstReadRegisters(CmodComm cmodcomm, IEnumerable<RegisterValuePair<int>> registers_masks, IOProgressCallbackType progressCallback);
        public abstract void BurstWriteRegisters(CmodComm cmodcomm, IEnumerable<Register> registers, IOProgressCallbackType progressCallback);
        public abstract void BurstWriteRegisters(CmodComm cmodcomm, IEnumerable<RegisterValuePair<int>> registers_masks, IOProgressCallbackType progressCallback);

        /// <summary>
        /// Registers of one slave on this bus, all readable.
        /// </summary>
        public virtual bool IsBurstReadSupported(IEnumerable<Register> registers)
        {
            // Empty input is false. All registers must share one slave, and the first register's
            // bus must match this bus.
            return registers.NotEmpty() && registers.Select(_register => _register.Slave).Distinct().Count() == 1
                && registers.First().Bus == Bus && registers.All(_register => _register.Readable);
        }

        public virtual bool IsBurstWriteSupported(IEnumerable<Register> registers)
        {
            return registers.NotEmpty() && registers.Select(_register => _register.Slave).Distinct().Count() == 1
                && registers.First().Bus == Bus && registers.All(_register => _register.Writeable);
        }

        #region Helpers

        protected Slave SelectSlave(CmodComm cmodcomm, Register register)
        {
            return SelectSlave(cmodcomm, new[] { register });
        }

        /// <summary>
        /// The one slave the registers belong to; the module must be connected.
        /// </summary>
        protected Slave SelectSlave(CmodComm cmodcomm, IEnumerable<Register> registers)
        {
            if (!cmodcomm.IsConnected) throw Exceptions.CMODNotConnException;
            Slave[] slaves = registers.Select(_register => _register.Slave).Distinct().ToArray();
            // Empty input also throws here, reporting 0 slaves.
            if (slaves.Length != 1) throw Exceptions.New<ArgumentException>("Registers of {0} slaves cannot be transferred together.", slaves.Length);
            return slaves[0];
        }

        protected static bool CallbackIOProgress(IOProgressCallbackType progressCallback, int percentage)
        {
            // A null callback never stops a transfer.
            return progressCallback == null || progressCallback(percentage);
        }

        protected virtual int GetBurstReadBufferSize(Slave slave) { return slave.BurstSize; }
        protected virtual int GetBurstWriteBufferSize(Slave slave) { return slave.BurstSize; }
        protected virtual bool IsSequentialMultiReadSupported(Slave slave) { return slave.SequentialMultiIO; }
        protected virtual bool IsSequentialMultiWriteSupported(Slave slave) { return slave.SequentialMultiIO; }

        /// <summary>
        /// Transfers <paramref name="registers"/> in address order, in chunks of registers that
        /// <paramref name="joinable"/> lets follow each other and that fit <paramref name="bufferSize"/> bytes.
        /// </summary>
        protected void BurstRegistersTransfer<T>(CmodComm cmodcomm, Func<Slave, int> bufferSize, IEnumerable<Register> registers,
            Func<Register, Register, bool> joinable,
            Func<IOrderedEnumerable<Register>, IEnumerable<T>> transfer,
            Action<IOrderedEnumerable<Register>, IEnumerable<T>> update,
            IOProgressCallbackType progressCallback)
        {
            Register[] ordered = registers.OrderByAddress().ToArray();
            // The registers must not be empty, since ordered[0] would throw; the burst methods
            // return early on empty input.
            Slave slave = ordered[0].Slave;
            // Registers per chunk are the buffer bytes divided by the bytes per register, and
            // never less than 1. For example, a 32-byte buffer with 12-bit registers (2 bytes
            // each) gives 16 registers per chunk.
            int maxCount = Math.Max(1, bufferSize(slave) / slave.RegisterDataBitWidth.DivRoundUp(8));

            int done = 0;
            while (done < ordered.Length)
            {
                // Every chunk holds at least one register. It grows only while the next register
                // can be joined to the previous one and the chunk is under maxCount.
                int count = 1;
                while (done + count < ordered.Length && count < maxCount && joinable(ordered[done + count - 1], ordered[done + count])) count++;

                IOrderedEnumerable<Register> chunk = ordered.Skip(done).Take(count).OrderByAddress();
                update(chunk, transfer(chunk).ToArray());
                done += count;

                // Progress is reported after each chunk. For 10 registers sent in chunks of 4, 4
                // and 2, it reports 40, 80 and 100. A false reply skips the remaining chunks;
                // earlier chunks stay transferred and updated.
                if (!CallbackIOProgress(progressCallback, done * 100 / ordered.Length)) return;
            }
        }

        /// <summary>
        /// Sends the packets of a read format; returns what each packet read.
        /// </summary>
        protected IEnumerable<IEnumerable<byte>> ProcessRdMessageFormat(string format, IOrderedEnumerable<Register> registers, Func<byte[], int, IEnumerable<byte>> transfer)
        {
            Register[] regs = registers.ToArray();
            // For example, 3 registers of 16 bits each give 6 data bytes.
            int dataLength = regs.Length * regs[0].Slave.RegisterDataBitWidth.DivRoundUp(8);
            var results = new List<IEnumerable<byte>>();
            foreach (string packet in format.Split(';').Where(_packet => _packet.IsMeaningful()))
            {
                var wrbytes = new List<byte>();
                int rdlen = 0;
                foreach (string token in packet.EmptyRemovedSplit(" \t"))
                {
                    // In a read packet, D only sets the read length. Every other token is written
                    // before the read, wherever D stands.
                    if (token.InsensitivelyEquals("D")) rdlen = dataLength;
                    else wrbytes.AddRange(formatToken(token, regs, null));
                }
                // A packet without D has a read length of 0, so it is only written and adds no
                // bytes to the result.
                results.Add(transfer(wrbytes.ToArray(), rdlen).ToArray());
            }
            // Results come in packet order, and callers flatten them, so only packets with D
            // contribute bytes.
            return results;
        }

        /// <summary>
        /// Sends the packets of a write format; returns what each packet's transfer returned.
        /// </summary>
        protected IEnumerable<int> ProcessWrMessageFormat(string format, RegisterDataPairCollection listRegDataPairs, Func<byte[], int> transfer)
        {
            Register[] regs = listRegDataPairs.Select(_pair => _pair.Register).ToArray();
            var results = new List<int>();
            foreach (string packet in format.Split(';').Where(_packet => _packet.IsMeaningful()))
            {
                byte[] wrbytes = packet.EmptyRemovedSplit(" \t").SelectMany(_token => formatToken(_token, regs, listRegDataPairs)).ToArray();
                results.Add(transfer(wrbytes));
            }
            return results;
        }

        static IEnumerable<byte> formatToken(string token, Register[] regs, RegisterDataPairCollection data)
        {
            // Every token takes the slave from the first register, and A uses the first register's
            // address.
            Slave slave = regs[0].Slave;
            if (token.InsensitivelyEquals("D"))
                return data.SelectMany(_pair => slave.Int32ToDev(_pair.Data));
            if (token.InsensitivelyEquals("N"))
                return new[] { (byte)regs.Length };
            if (token.InsensitivelyPrefixed("A"))
            {
                byte[] address = slave.AddressToDev(regs[0].Address);
                string op = token.Substring(1).Trim();
                // Only the first, most significant address byte is changed. For example, address
                // 0x12 with A|0x80 gives 0x92.
                if (op.StartsWith("|")) address[0] |= (byte)op.Substring(1).ConvertSigned();
                else if (op.StartsWith("&")) address[0] &= (byte)op.Substring(1).ConvertSigned();
                else if (op.IsMeaningful()) throw Exceptions.New<FormatException>("\"{0}\" is not a message format token.", token);
                return address;
            }
            int literal;
            // A literal keeps only its low 8 bits.
            if (token.TryConvertSigned(out literal)) return new[] { (byte)literal };
            throw Exceptions.New<FormatException>("\"{0}\" is not a message format token.", token);
        }

        #endregion
    }

    /// <summary>
    /// Register transfers on the I2C bus: the slave's 8-bit address, then the message format.
    /// </summary>
    class I2CTransfer : TransferPhy
    {
        public override BusType Bus { get { return BusType.I2C; } }

        IEnumerable<byte> rdTransfer(CmodComm cmodcomm, Slave slave, byte[] wrbytes, int rdlen)
        {
            // A nonzero read length makes a single write-then-read transfer; otherwise the bytes
            // are only written.
            if (rdlen > 0) return cmodcomm.I2CReadBytes(slave.Address, wrbytes, rdlen);
            cmodcomm.I2CWriteBytes(slave.Address, wrbytes);
            return new byte[0];
        }

        int wrTransfer(CmodComm cmodcomm, Slave slave, byte[] wrbytes)
        {
            cmodcomm.I2CWriteBytes(slave.Address, wrbytes);
            // Returns the number of bytes written.
            return wrbytes.Length;
        }

        public override int VolatileReadRegister(CmodComm cmodcomm, Register register)
        {
            Slave slave = SelectSlave(cmodcomm, register);
            String format = register.ReadMessageFormat(this.Bus);
            if (format.IsNotMeaningful()) throw Exceptions.New<NotSupportedException>("{0} cannot be read via {1}.", register.FullID, this.Bus);
            return slave.DevToInt32(ProcessRdMessageFormat(format, new[] { register }.OrderByAddress(), (_wr, _rdlen) => rdTransfer(cmodcomm, slave, _wr, _rdlen)).Flatten());
        }

        public override void VolatileWriteRegister(CmodComm cmodcomm, Register register, int data)
        {
            Slave slave = SelectSlave(cmodcomm, register);
            String format = register.WriteMessageFormat(this.Bus);
            if (format.IsNotMeaningful()) throw Exceptions.New<NotSupportedException>("{0} cannot be written via {1}.", register.FullID, this.Bus);
            // The per-packet results are not used.
            ProcessWrMessageFormat(format, new RegisterDataPairCollection(new RegisterDataPair(register, data)), _wr => wrTransfer(cmodcomm, slave, _wr));
        }

        public override void BurstReadRegisters(CmodComm cmodcomm, IEnumerable<Register> registers, IOProgressCallbackType progressCallback)
        {
            // Each register is read under the complement of its OvrMask. Empty input becomes null
            // so that the other overload reports 100 and returns.
            BurstReadRegisters(cmodcomm, registers.NullOrEmpty() ? null : registers.Select(_register => new RegisterValuePair<int>(_register, ~_register.OvrMask)), progressCallback);
        }

        public override void BurstReadRegisters(CmodComm cmodcomm, IEnumerable<RegisterValuePair<int>> registers_masks, IOProgressCallbackType progressCallback)
        {
            // Empty or null input reports 100 and transfers nothing, without checking the
            // connection.
            if (registers_masks.NullOrEmpty()) { CallbackIOProgress(progressCallback, 100); return; }

            RegisterValuePairSortedList<int> listRegMaskPairs = new RegisterValuePairSortedList<int>(registers_masks);
            Slave slave = SelectSlave(cmodcomm, listRegMaskPairs.Registers);
            String rdFormat = slave.ReadMessageFormat(this.Bus, true);

            BurstRegistersTransfer
            (
                cmodcomm, GetBurstReadBufferSize, listRegMaskPairs.Registers,
                (_curr, _next) => IsSequentialMultiReadSupported(slave) && _next.IsNextSiblingOf(_curr),
                (_registers) => ProcessRdMessageFormat(rdFormat, _registers, (_wr, _rdlen) => rdTransfer(cmodcomm, slave, _wr, _rdlen)).Flatten(),
                (_registers, _rdbytes) => _registers.UpdateBufferredOnRead(_registers.SequentialBufferToValues(_rdbytes), _registers.Select(_register => listRegMaskPairs[_register])),
                progressCallback
            );
        }

        public override void BurstWriteRegisters(CmodComm cmodcomm, IEnumerable<Register> registers, IOProgressCallbackType progressCallback)
        {
            // A mask of ~0 writes every bit of each register.
            BurstWriteRegisters(cmodcomm, registers.NullOrEmpty() ? null : registers.Select(_register => new RegisterValuePair<int>(_register, ~0)), progressCallback);
        }

        /// <summary>
        /// Writes the bits of each mask; the other bits keep the device's value (read first).
        /// </summary>
        public override void BurstWriteRegisters(CmodComm cmodcomm, IEnumerable<RegisterValuePair<int>> registers_masks, IOProgressCallbackType progressCallback)
        {
            // Empty or null input reports 100 and transfers nothing, without checking the
            // connection.
            if (registers_masks.NullOrEmpty()) { CallbackIOProgress(progressCallback, 100); return; }

            RegisterValuePairSortedList<int> listRegMaskPairs = new RegisterValuePairSortedList<int>(registers_masks);
            Slave slave = SelectSlave(cmodcomm, listRegMaskPairs.Registers);
            String rdFormat = slave.ReadMessageFormat(this.Bus, true);
            String wrFormat = slave.WriteMessageFormat(this.Bus, true);

            BurstRegistersTransfer
            (
                cmodcomm, (_slave) => Math.Min(GetBurstReadBufferSize(_slave), GetBurstWriteBufferSize(_slave)), listRegMaskPairs.Registers,
                (_curr, _next) => IsSequentialMultiWriteSupported(slave) && _next.IsNextSiblingOf(_curr),
                (_registers) =>
                {
                    // Masks are cut to the register's own BitLength, so bits above it are never
                    // taken from the buffered value.
                    int[] masks = _registers.Select(_register => listRegMaskPairs[_register] & (int)BitTool.UIntMaskOf(_register.BitLength)).ToArray();
                    // If every mask covers the slave's full data width, the device's values are
                    // not read and 0 stands in for them. For example, with 8-bit data and a mask
                    // of ~0 limited to an 8-bit register, the mask is 0xFF and the read is
                    // skipped. A register shorter than the data width always causes a read.
                    IEnumerable<int> devVals = masks.All(_mask => _mask == (int)BitTool.UIntMaskOf(slave.RegisterDataBitWidth))
                        ? _registers.Select(_register => 0).ToArray()
                        : _registers.SequentialBufferToValues(ProcessRdMessageFormat(rdFormat, _registers, (_wr, _rdlen) => rdTransfer(cmodcomm, slave, _wr, _rdlen)).Flatten()).ToArray();
                    // Each value combines the device's value with the buffered IntValue under the
                    // register's mask, as described in the summary above.
                    int[] values = _registers.Select((_register, _i) => devVals.ElementAt(_i).UpdateBits(masks[_i], _register.IntValue)).ToArray();
                    ProcessWrMessageFormat(wrFormat, new RegisterDataPairCollection(_registers, values), _wr => wrTransfer(cmodcomm, slave, _wr));
                    // These are the values actually written, and update stores them in the buffer.
                    return values;
                },
                (_registers, _values) => _registers.UpdateBufferredOnWrite(_values),
                progressCallback
            );
        }
    }

    /// <summary>
    /// A register with a value of <typeparamref name="T"/> (a mask, a datum).
    /// </summary>
    public class RegisterValuePair<T>
    {
        public Register Register { get; private set; }
        public T Value { get; private set; }

        public RegisterValuePair(Register register, T value)
        {
            Register = register;
            Value = value;
        }
    }

    /// <summary>
    /// Register and value pairs in address order, looked up by register.
    /// </summary>
    public class RegisterValuePairSortedList<T>
    {
        public RegisterValuePairSortedList(IEnumerable<RegisterValuePair<T>> pairs)
        {
            // OrderBy is stable, so duplicate registers keep their input order.
            m_Pairs = pairs.OrderBy(_pair => _pair.Register.Address).ToList();
        }

        public IEnumerable<Register> Registers { get { return m_Pairs.Select(_pair => _pair.Register); } }

        /// <summary>
        /// For a duplicate register, the first pair's value is returned; a register not in the list
        /// throws.
        /// </summary>
        public T this[Register register] { get { return m_Pairs.First(_pair => _pair.Register == register).Value; } }

        List<RegisterValuePair<T>> m_Pairs;
    }

    public class RegisterDataPair
    {
        public Register Register { get; private set; }
        public int Data { get; private set; }

        public RegisterDataPair(Register register, int data)
        {
            Register = register;
            Data = data;
        }
    }

    /// <summary>
    /// Register data to write, in address order.
    /// </summary>
    public class RegisterDataPairCollection : IEnumerable<RegisterDataPair>
    {
        public RegisterDataPairCollection(params RegisterDataPair[] pairs)
        {
            m_Pairs = pairs.OrderBy(_pair => _pair.Register.Address).ToList();
        }

        /// <summary>
        /// The registers with their buffered values.
        /// </summary>
        public RegisterDataPairCollection(IEnumerable<Register> registers)
            : this(registers.Select(_register => new RegisterDataPair(_register, _register.IntValue)).ToArray())
        {
        }

        public RegisterDataPairCollection(IEnumerable<Register> registers, IEnumerable<int> values)
            : this(registers.Zip(values, (_register, _value) => new RegisterDataPair(_register, _value)).ToArray())
        {
        }

        public IEnumerator<RegisterDataPair> GetEnumerator() { return m_Pairs.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

        List<RegisterDataPair> m_Pairs;
    }
}
