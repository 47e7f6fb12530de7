using System;
using System.Collections.Generic;
using System.Linq;

using TelneVo.Cmod;
using TelneVo.Library;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Data
{
    class SPITransfer : TransferPhy
    {
        /// <summary>
        /// Transmits SPI bytes from the message format and returns bytes returned by the Slave.
        /// </summary>
        /// <param name="cmodcomm"></param>
        /// <param name="format"></param>
        /// <param name="registers"></param>
        /// <returns></returns>
        private IEnumerable<byte> ProcessSPIRdMsgFormat(CmodComm cmodcomm, string format, IOrderedEnumerable<Register> registers)
        {
            String devText = System.Reflection.MethodBase.GetCurrentMethod().Name;

            int written = 0;
            IEnumerable<byte> rdbytes = ProcessRdMessageFormat
            (
                format, registers,
                (_wrbytes, _rdlen) =>
                {
                    byte[] rddata;
                    // SPI clocks a reply byte for every byte sent, so _rdlen dummy 0xFF bytes are
                    // added after the command to clock out the reply. The reply also holds the
                    // bytes captured while the command was sent, and those are skipped. Example: 2
                    // command bytes and 3 read bytes clock 5 bytes, and the last 3 are kept.
                    cmodcomm.SPITransfer(_wrbytes.Concat(Enumerable.Repeat<byte>(0xFF, _rdlen)), out rddata);
                    // This counts only command bytes, not the dummy padding, so the log reports
                    // bytes written and bytes read separately.
                    written += _wrbytes.Length;
                    return rddata.Skip(_wrbytes.Length);
                }
            ).Flatten();

            LogCenter.VerboseLine(devText, "SPI tranfer: {0} bytes written / {1} bytes read", written, rdbytes.Count());
            return rdbytes;
        }

        /// <summary>
        /// Composes a write transaction and transmits it.
        /// </summary>
        /// <param name="cmodcomm"></param>
        /// <param name="format"></param>
        /// <param name="listRegDataPairs"></param>
        private int ProcessSPIWrMsgFormat(CmodComm cmodcomm, string format, RegisterDataPairCollection listRegDataPairs)
        {
            String devText = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // Each packet's callback returns its own length, so the sum is the total bytes sent
            // across all packets of the format.
            int written = ProcessWrMessageFormat
            (
                format, listRegDataPairs,
                (_bytes) => { cmodcomm.SPIWriteBytes(_bytes); return _bytes.Length; }
            ).Sum();

            LogCenter.VerboseLine(devText, "SPI tranfer: {0} bytes written.", written);
            return written;
        }

        public override BusType Bus { get { return BusType.SPI; } }

        public override int VolatileReadRegister(CmodComm cmodcomm, Register register)
        {
            SelectSlave(cmodcomm, register);

            String format = register.ReadMessageFormat(this.Bus);
            if (format.IsNotMeaningful()) throw Exceptions.New<NotSupportedException>("{0} cannot be read via {1}.", register.FullID, this.Bus);

            // The read format processor takes an ordered register sequence, so a single register
            // is wrapped as a one-element sequence.
            IEnumerable<byte> rdbytes = ProcessSPIRdMsgFormat(cmodcomm, format, new Register[] { register }.OrderByAddress());
            // The slave decides how the returned bytes are assembled into an int.
            return register.Slave.DevToInt32(rdbytes);
        }

        public override void VolatileWriteRegister(CmodComm cmodcomm, Register register, int data)
        {
            SelectSlave(cmodcomm, register);

            String format = register.WriteMessageFormat(this.Bus);
            if (format.IsNotMeaningful()) throw Exceptions.New<NotSupportedException>("{0} cannot be written via {1}.", register.FullID, this.Bus);

            ProcessSPIWrMsgFormat(cmodcomm, format, new RegisterDataPairCollection(new RegisterDataPair(register, data)));
        }

        public override bool IsBurstReadSupported(IEnumerable<Register> registers)
        {
            if (!base.IsBurstReadSupported(registers)) return false;
            // Only the first register's slave is checked, and a burst read format must be defined
            // for it.
            return registers.First().Slave.ReadMessageFormat(this.Bus, true).IsMeaningful();
        }

        public override void BurstReadRegisters(CmodComm cmodcomm, IEnumerable<Register> registers, IOProgressCallbackType progressCallback)
        {
            // Null or empty input does no transfer but still reports 100% progress, so callers
            // waiting for completion are not left hanging.
            if (registers.NullOrEmpty()) { CallbackIOProgress(progressCallback, 100); return; }

            Slave slave = SelectSlave(cmodcomm, registers);
            String rdFormat = slave.ReadMessageFormat(this.Bus, true);

            // This decides how reply bytes are decoded below: sequential (no gap between
            // registers) or paired.
            bool sequentialMultiRead = IsSequentialMultiReadSupported(slave);

            BurstRegistersTransfer
            (
                cmodcomm, GetBurstReadBufferSize, registers,
                (_curr, _next) => !sequentialMultiRead && _next.IsNextSiblingOf(_curr),

                (_registers) => ProcessSPIRdMsgFormat(cmodcomm, rdFormat, _registers),

                (_registers, _rdbytes) =>
                {
                    /// If serial interface packets return its data without no gap, reading buffer can be directly updated and bit field values can be buffered by old fashion way.
                    IEnumerable<int> devVals = sequentialMultiRead ? _registers.SequentialBufferToValues(_rdbytes) : _registers.PairedBufferToValues(_rdbytes);
                    _registers.UpdateBufferredOnRead(devVals);
                },
                progressCallback
            );
        }

        public override void BurstReadRegisters(CmodComm cmodcomm, IEnumerable<RegisterValuePair<int>> registers_masks, IOProgressCallbackType progressCallback)
        {
            if (registers_masks.NullOrEmpty()) { CallbackIOProgress(progressCallback, 100); return; }

            // The sorted list puts registers in address order and lets each chunk look up its own
            // mask by register.
            RegisterValuePairSortedList<int> listRegMaskPairs = new RegisterValuePairSortedList<int>(registers_masks);
            Slave slave = SelectSlave(cmodcomm, listRegMaskPairs.Registers);
            String rdFormat = slave.ReadMessageFormat(this.Bus, true);

            bool sequentialMultiRead = IsSequentialMultiReadSupported(slave);

            BurstRegistersTransfer
            (
                cmodcomm, GetBurstReadBufferSize, listRegMaskPairs.Registers,

                (_curr, _next) => !sequentialMultiRead && _next.IsNextSiblingOf(_curr),

                (_registers) => ProcessSPIRdMsgFormat(cmodcomm, rdFormat, _registers),

                (_registers, _rdbytes) =>
                {
                    /// If the slave sends its data without no gap between, reading buffer can be updated and bit field values can be
                    /// buffered by old fashion way.
                    IEnumerable<int> devVals = sequentialMultiRead ? _registers.SequentialBufferToValues(_rdbytes) : _registers.PairedBufferToValues(_rdbytes);
                    /// Masking to safely read bit fields at random locations in RAM. 
                    /// This way, RAM can always be kept up to date regardless of "Lockable" and "Unlockable" status.
                    IEnumerable<int> masks = _registers.Select(_register => listRegMaskPairs[_register]);
                    // The masks limit which bits of the buffered value take the device value.
                    _registers.UpdateBufferredOnRead(devVals, masks);
                },
                progressCallback
            );
        }

        public override bool IsBurstWriteSupported(IEnumerable<Register> registers)
        {
            if (!base.IsBurstWriteSupported(registers)) return false;
            // Only the first register's slave is checked, and a burst write format must be defined
            // for it.
            return registers.First().Slave.WriteMessageFormat(this.Bus, true).IsMeaningful();
        }

        /// <summary>
        /// Write registers in a burst mode.
        /// "Burst mode" means a block of contiguous registers can be transferred in a transaction.
        /// This method can be used for continuous transactions.
        /// </summary>
        /// <param name="registers">list of registers to write.
        ///                         Those registers' addresses must be continuous.</param>
        public override void BurstWriteRegisters(CmodComm cmodcomm, IEnumerable<Register> registers, IOProgressCallbackType progressCallback)
        {
            // Null or empty input does no transfer but still reports 100% progress.
            if (registers.NullOrEmpty()) { CallbackIOProgress(progressCallback, 100); return; }

            Slave slave = SelectSlave(cmodcomm, registers);
            String wrFormat = slave.WriteMessageFormat(this.Bus, true);

            bool sequentialMultiWrite = IsSequentialMultiWriteSupported(slave);

            BurstRegistersTransfer<int>
            (
                cmodcomm, GetBurstWriteBufferSize, registers,
                (_curr, _next) => sequentialMultiWrite && _next.IsNextSiblingOf(_curr),

                (_registers) =>
                {
                    /// In spite of all registers are consective, this method must take a list of data, so the caller creates an array with only one element inside.
                    int written = ProcessSPIWrMsgFormat(cmodcomm, wrFormat, new RegisterDataPairCollection(_registers));
                    return new int[] { written }; /// Return as array in a same way of BurstReadRegisters.
                },

                (_registers, _writtens) =>
                {
                    /// Byte field mask is not applicable for multiple register write. It has to be handled register by register.
                    _registers.UpdateBufferredOnWrite(null, null);
                },
                progressCallback
            );
        }

        public override void BurstWriteRegisters(CmodComm cmodcomm, IEnumerable<RegisterValuePair<int>> registers_masks, IOProgressCallbackType progressCallback)
        {
            if (registers_masks.NullOrEmpty()) { CallbackIOProgress(progressCallback, 100); return; }

            RegisterValuePairSortedList<int> listRegMaskPairs = new RegisterValuePairSortedList<int>(registers_masks);
            Slave slave = SelectSlave(cmodcomm, listRegMaskPairs.Registers);

            String rdFormat = slave.ReadMessageFormat(this.Bus, true);
            String wrFormat = slave.WriteMessageFormat(this.Bus, true);

            BurstRegistersTransfer
            (
                cmodcomm, (_slave) => Math.Min(GetBurstReadBufferSize(_slave), GetBurstWriteBufferSize(_slave)), listRegMaskPairs.Registers,
                (_curr, _next) => _next.IsNextSiblingOf(_curr),
                (_registers) => ProcessSPIRdMsgFormat(cmodcomm, rdFormat, _registers),

                (_registers, _rdbytes) =>
                {
                    // These are the buffered values waiting to be written.
                    IEnumerable<int> newVals = _registers.Select(_register => _register.IntValue);

                    /// If the slave sends its data without no gap between, bit field values can be buffered by old fashion way.
                    IEnumerable<int> devVals = _registers.SequentialBufferToValues(_rdbytes);

                    IEnumerable<int> masks = _registers.Select(_register => listRegMaskPairs[_register]);
                    // This is a read-modify-write merge. Bits set in the mask come from the
                    // buffered value, and all other bits keep the device value. Example: dev 0xA5,
                    // new 0x3C, mask 0x0F gives 0xA0 | 0x0C = 0xAC.
                    IEnumerable<int> masked_devVals = devVals.Zip(masks, (_devVal, _mask) => _devVal & ~_mask);
                    IEnumerable<int> masked_newVals = newVals.Zip(masks, (_memVal, _mask) => _memVal & _mask);
                    IEnumerable<int> values = masked_devVals.Zip(masked_newVals, (_devVal, _memVal) => _devVal | _memVal);

                    // The write runs inside the read-result callback, so each chunk is read,
                    // merged and written before the next chunk.
                    ProcessSPIWrMsgFormat(cmodcomm, wrFormat, new RegisterDataPairCollection(_registers, values));
                    // The buffer takes the merged values, not the raw buffered ones, so it matches
                    // what was sent.
                    _registers.UpdateBufferredOnWrite(values);
                },
                progressCallback
            );
        }
    }
}
