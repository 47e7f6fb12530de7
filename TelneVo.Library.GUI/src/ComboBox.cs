/*
 * Combo box that paints double-buffered, sizes itself from its drop-down width when AutoSize is
 * on, and passes SelectedIndexChanged on only when SelectedIndex differs from the index last
 * passed on. The read-only and alignment properties are kept out of the designer and its
 * serialization.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace TelneVo.Library.GUI
{
    public class ComboBox : System.Windows.Forms.ComboBox
    {
        private int m_LastNotifiedSelectedIndex;

        #region Additional properties for customized rendering

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnlyTextField
        {
            get;
            set;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HorizontalAlignment TextAlign
        {
            get;
            set;
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HorizontalAlignment TextAlignDropDownList
        {
            get;
            set;
        }

        #endregion

        public ComboBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
            FormattingEnabled = true;
            
            // Initialize last notified selected index to the current selected index
            m_LastNotifiedSelectedIndex = SelectedIndex;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            if (!AutoSize){ return base.GetPreferredSize(proposedSize); }
            // With AutoSize on, width comes from ComboBoxExtension.DropDownWidth and the proposed
            // size is ignored; height is the base preferred height for an empty proposal.
            int width = ComboBoxExtension.DropDownWidth(this);
            int height = base.GetPreferredSize(Size.Empty).Height;
            return new Size(width, height);
        }

        /// <summary>
        /// Repeated notifications for one index collapse into one; the first after construction
        /// passes only if the index differs from the one seen in the constructor.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Don't raise the event if the index is still same
            if(m_LastNotifiedSelectedIndex == SelectedIndex){ return; }

            // Update last selected index and raise the event
            m_LastNotifiedSelectedIndex = SelectedIndex;
            base.OnSelectedIndexChanged(e);
        }
    }
}
