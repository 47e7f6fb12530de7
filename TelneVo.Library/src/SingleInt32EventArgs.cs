using System;

namespace TelneVo.Library
{
    /// <summary>
    /// Provides a single <see cref="Int32Arg"/> parameter for event handler methods.
    /// </summary>
    public class SingleInt32EventArgs : EventArgs
    {
        #region Public Properties

        /// <summary>
        /// Gets the <see cref="Int32"/> parameter associated with <see cref="EventArgs"/>.
        /// </summary>
        public int Int32Arg { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleInt32EventArgs"/>.
        /// </summary>
        /// <param name="arg">The value of type <see cref="Int32"/> associated with <see cref="EventArgs"/>.</param>
        public SingleInt32EventArgs(int arg)
        {
            // The setter is private, so the value is fixed once the args are constructed.
            Int32Arg = arg;
        }

        #endregion
    }
}
