using System;
using System.Collections.Generic;
using System.Linq;

namespace TelneVo.Library
{
    /// <summary>
    /// Factory of the exceptions the library throws, so a message is formatted in one place.
    /// </summary>
    public static class Exceptions
    {
        /// <summary>
        /// Creates T with the message formatted by the arguments; no format gives T's own message.
        /// </summary>
        public static T New<T>(string format = null, params object[] args) where T : Exception
            => format == null ? (T)Activator.CreateInstance(typeof(T))
            : (T)Activator.CreateInstance(typeof(T), args.Length == 0 ? format : string.Format(format, args));

        /// <summary>
        /// A path that is to be done
        /// </summary>
        public static NotImplementedException TBD => New<NotImplementedException>("To be done.");

        /// <summary>
        /// A path that must never be reached
        /// </summary>
        public static InvalidOperationException Unreachable => New<InvalidOperationException>("Unreachable code is reached.");

        public static CMODNotConnectedException CMODNotConnException => new CMODNotConnectedException();

        public class CMODNotConnectedException : InvalidOperationException
        {
            public CMODNotConnectedException() : base("The command module is not connected.") { }
        }

        /// <summary>
        /// Several exceptions kept in the order they were raised (first-in first-out)
        /// </summary>
        public class FIFOedException : Exception
        {
            public Exception[] Exceptions { get; }

            public FIFOedException(IEnumerable<Exception> exceptions)
                : base(string.Join(Environment.NewLine, exceptions.Select(_e => _e.Message)), exceptions.FirstOrDefault())
                => this.Exceptions = exceptions.ToArray();
        }
    }
}
