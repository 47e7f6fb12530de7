using System;
using System.Numerics;

namespace TelneVo.Library
{
    /// <summary>
    /// Defines the helper methods supporting <see cref="ValueType"/>.
    /// </summary>
    public static class ValueTypeExtension
    {
        #region Public Static Methods

        /// <summary>
        /// Determines whether the <paramref name="value"/> is <see cref="Int32"/>.
        /// Integral types of 32-bit signed integer are <see cref="SByte"/>, <see cref="SByte"/>, <see cref="Int16"/>, <see cref="Int32"/>,
        /// <see cref="Byte"/>, <see cref="UInt16"/>, <see cref="UInt32"/>.
        /// </summary>
        /// <param name="value">A <see cref="ValueType"/> that to be checked.</param>
        /// <returns>true if the <paramref name="value"/> is <see cref="Int32"/> type; otherwise, false.</returns>
        public static bool IsInteger32(this ValueType value)
        {
            // The is checks test the exact boxed type, so boxed enums and Char give false, and a
            // null value also gives false. Int64 and UInt64 are left to IsInteger64.
            return (
                value is SByte ||
                value is Int16 ||
                value is Int32 ||
                value is Byte ||
                value is UInt16 ||
                value is UInt32
            );
        }

        /// <summary>
        /// Determines whether the <paramref name="value"/> is 64-bit signed integer type.
        /// Integral types of 64-bit signed integer are <see cref="SByte"/>, <see cref="SByte"/>, <see cref="Int16"/>, <see cref="Int32"/>,
        /// <see cref="Byte"/>, <see cref="UInt16"/>, <see cref="UInt32"/>, <see cref="Int64"/>, <see cref="UInt64"/>.
        /// </summary>
        /// <param name="value">A <see cref="ValueType"/> that to be checked.</param>
        /// <returns>true if the <paramref name="value"/> is 64-bit signed integer type; otherwise, false.</returns>
        public static bool IsInteger64(this ValueType value)
        {
            // This widens IsInteger32, so every value accepted there is accepted here too.
            return
                value.IsInteger32() ||

                value is Int64 ||
                value is UInt64;
        }

        /// <summary>
        /// Determines whether the <paramref name="value"/> is integral type.
        /// </summary>
        /// <param name="value">A <see cref="ValueType"/> that to be checked.</param>
        /// <returns>true if the <paramref name="value"/> is integral type; otherwise, false.</returns>
        public static bool IsInteger(this ValueType value)
        {
            // BigInteger has no fixed width, so it is only accepted at this widest level.
            return
                value.IsInteger64() ||
                value is BigInteger;
        }

        /// <summary>
        /// Determines whether the <paramref name="value"/> is float type.
        /// Float types are <see cref="Single"/> and <see cref="Double"/>, <see cref="Decimal"/>.
        /// </summary>
        /// <param name="value">A <see cref="ValueType"/> that to be checked.</param>
        /// <returns>true if the <paramref name="value"/> is float type; otherwise, false.</returns>
        public static bool IsFloat(this ValueType value)
        {
            // Decimal is counted here even though it is not binary floating point.
            return (
                value is Single ||
                value is Double ||
                value is Decimal
            );
        }

        /// <summary>
        /// Determines whether the <paramref name="value"/> is numeric type.
        /// </summary>
        /// <param name="value">A <see cref="ValueType"/> that to be checked.</param>
        /// <returns>true if the <paramref name="value"/> is numeric type; otherwise, false.</returns>
        public static bool IsNumeric(this ValueType value)
        {
            // This is the union of the integral and float checks. Boolean, Char and enums give
            // false.
            return
                value.IsInteger() ||
                value.IsFloat();
        }

        #endregion
    }
}
