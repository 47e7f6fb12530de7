using System.ComponentModel;
using System.Windows.Forms;

using TelneVo;
using TelneVo.Resources;

namespace TelneVo.Library.GUI {
    public class GroupBox : MaximStyle.MaximGroupBox
    {
        [Browsable(false)]
        [ReadOnly(true)]
        public new Padding Padding { get { return base.Padding; } set { } }

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupBox"/> class.
        /// </summary>
        public GroupBox()
            : base()
        {
            // The larger top padding keeps child controls clear of the caption.
            base.Padding = new Padding(3, 9, 3, 3);
        }
    }
}
