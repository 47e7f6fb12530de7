// Base of the controls on a load-control channel tab (DACControl, GPIOControl): each works
// through one chip driver, opened from the configs its tab gives it.
using System.Collections.Generic;
using TelneVo.Devices;
using TelneVo.Library;

namespace TelneVo.Extensions.LDCTL
{
    public abstract class LDCTLControl : ExtUserControlBase, IHasDriver
    {
        #region Constructors
        protected LDCTLControl()
        {
            this.Configs = new PublicStringIndexedDictionaryType< object >();
        }
        #endregion

        #region Public members
        /// <summary>
        /// The driver of the chip the control works through; null while none is opened.
        /// </summary>
        public abstract Driver Driver { get; }

        /// <summary>
        /// Whether the control drives its load. Setting false stops it.
        /// </summary>
        public abstract bool LoadControlEnabled { get; set; }

        public abstract void SwitchDevicePower( bool up );

        public abstract void ResetDevice();
        #endregion

        #region Protected members
        /// <summary>
        /// The control's configs by name (ignoring case), as its channel tab gave them.
        /// </summary>
        protected PublicStringIndexedDictionaryType< object > Configs { get; private set; }
        #endregion
    }
}
