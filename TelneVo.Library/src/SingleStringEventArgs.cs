using System;

namespace TelneVo.Library
{
    /// <summary>
    /// Provides a single <see cref="StringArg"/> parameter for event handler methods.
    /// </summary>
    public class SingleStringEventArgs : EventArgs
    {
        #region Public Properties

        /// <summary>
        /// Gets the <see cref="String"/> parameter associated with <see cref="EventArgs"/>.
        /// </summary>
        public string StringArg { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleStringEventArgs"/>.
        /// </summary>
        /// <param name="arg">The string associated with <see cref="EventArgs"/>.</param>
        public SingleStringEventArgs(string arg)
        {
            // The setter is private, so handlers cannot replace the argument. A null string is
            // stored as given.
            StringArg = arg;
        }

        #endregion
    }
}
