using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    [DefaultEvent("Popup")]
    [ProvideProperty("ToolTip", typeof(Control))]
    [ToolboxBitmap(typeof(ToolTip))]
    [ToolboxItemFilter("TelneVo.Library.GUI")]
    public class SydaTra : ToolTip
    {
        /// <summary>
        /// Each hiding read-only property leaves the timings below fixed.
        /// </summary>
        [ReadOnly(true)]
        public new int AutoPopDelay { get { return base.AutoPopDelay; } }
        [ReadOnly(true)]
        public new int InitialDelay { get { return base.InitialDelay; } }
        [ReadOnly(true)]
        public new int ReshowDelay { get { return base.ReshowDelay; } }
        [ReadOnly(true)]
        public new bool UseAnimation { get { return base.UseAnimation; } }
        [ReadOnly(true)]
        public new bool UseFading { get { return base.UseFading; } }
        [ReadOnly(true)]
        public new bool ShowAlways { get { return base.ShowAlways; } }

        /// <summary>
        /// Creates and initializes a new SydaTra.
        /// </summary>
        public SydaTra()
        {
            initialize();
        }

        /// <summary>
        /// Creates and initializes a new SydaTra.
        /// </summary>
        /// <param name="container">The System.ComponentModel.IContainer that represents the
        /// container of components for the tool tip.</param>
        /// <exception cref="ArgumentNullException">container is null.</exception>
        public SydaTra(IContainer container)
            : base(container)
        {
            initialize();
        }

        void initialize()
        {
            // Values are in milliseconds. The tip appears after 500 ms and stays up to 32767 ms.
            // Moving to another control reshows it at once, and ShowAlways shows it even when the
            // form is inactive.
            base.AutoPopDelay = 32767;
            base.InitialDelay = 500;
            base.ReshowDelay = 0;
            base.UseAnimation = false;
            base.UseFading = false;
            base.ShowAlways = true;
        }
    }
}
