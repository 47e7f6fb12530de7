// Rows of the register views carry a register or a bit. These interfaces name what a row carries,
// and the extensions select rows, or the registers and bits they carry, from a list of rows.
using System.Collections.Generic;
using System.Linq;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;

namespace TelneVo.Extensions
{
    public interface IHasRegisterOrBit
    {
        IRegisterOrBit RegisterOrBit { get; }
    }

    public interface IHasRegisterOrBit<T> where T : IRegisterOrBit
    {
        T RegisterOrBit { get; }
    }

    public interface IHasRegister
    {
        Register Register { get; }
    }

    public interface IHasBit
    {
        Bit Bit { get; }
    }

    public static class HasRegisterOrBitExtension
    {
        public static IEnumerable<IRegisterOrBit> RegistersAndBits(this IEnumerable<IHasRegisterOrBit> sources)
        {
            return sources.Select(_source => _source.RegisterOrBit);
        }

        public static IEnumerable<Register> Registers(this IEnumerable<IHasRegister> sources)
        {
            return sources.Select(_source => _source.Register);
        }

        public static IEnumerable<Bit> Bits(this IEnumerable<IHasBit> sources)
        {
            return sources.Select(_source => _source.Bit);
        }

        /// <summary>
        /// The first source carrying the register, or null.
        /// </summary>
        public static T HasRegister<T>(this IEnumerable<T> sources, Register register) where T : class, IHasRegister
        {
            return sources.FirstOrDefault(_source => _source.Register == register);
        }

        /// <summary>
        /// The first source carrying the bit, or null.
        /// </summary>
        public static T HasBit<T>(this IEnumerable<T> sources, Bit bit) where T : class, IHasBit
        {
            return sources.FirstOrDefault(_source => _source.Bit == bit);
        }

        /// <summary>
        /// The sources carrying a bit of the register.
        /// </summary>
        public static IEnumerable<T> HasBit<T>(this IEnumerable<T> sources, Register register) where T : IHasBit
        {
            return sources.Where(_source => _source.Bit.Register == register);
        }

        /// <summary>
        /// The sources carrying a bit of any of the registers.
        /// </summary>
        public static IEnumerable<T> HasBit<T>(this IEnumerable<T> sources, IEnumerable<Register> registers) where T : IHasBit
        {
            HashSet<Register> _registers = new HashSet<Register>(registers);
            return sources.Where(_source => _registers.Contains(_source.Bit.Register));
        }

        public static IEnumerable<T> SelectHavingRegisterAnyOf<T>(this IEnumerable<T> sources, IEnumerable<Register> registers) where T : IHasRegister
        {
            HashSet<Register> _registers = new HashSet<Register>(registers);
            return sources.Where(_source => _registers.Contains(_source.Register));
        }

        public static IEnumerable<T> SelectHavingRegisterOfSlave<T>(this IEnumerable<T> sources, Slave slave) where T : IHasRegister
        {
            return sources.Where(_source => _source.Register.Slave == slave);
        }

        /// <summary>
        /// The sources whose register LocateAt keeps for the location.
        /// </summary>
        public static IEnumerable<T> SelectHavingRegisterLocatedAt<T>(this IEnumerable<T> sources, string location) where T : IHasRegister
        {
            return sources.Where(_source => new Register[] { _source.Register }.LocateAt(location).Any());
        }
    }
}
