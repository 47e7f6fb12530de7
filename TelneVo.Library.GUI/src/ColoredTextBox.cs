/*
 * A UserControl that wraps a single FastColoredTextBox docked to fill it and forwards word wrap,
 * colors, background brush, text and Clear to it. The inner box is created in InitializeComponent,
 * and Text reads and writes it directly, so the constructor must build the components before
 * assigning Text.
 */
using FastColoredTextBoxNS;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    [ToolboxBitmap(typeof(TextBox))]
    public class ColoredTextBox : UserControl
    {
        private System.ComponentModel.IContainer components;
        private FastColoredTextBox m_FastColoredTextBox;

        #region Constructor

	    /// <summary>
        /// Create a new instance.
        /// </summary>
	    public ColoredTextBox()
	    {
           InitializeComponent();
		   // Goes through the overridden Text into the inner box, which only exists once
		   // InitializeComponent has run.
		   Text = null;
	    }

        #endregion

        #region Exposed Properties

        public bool WordWrap
        {
            get
            {
                return m_FastColoredTextBox.WordWrap;
            }
            set
            {
                m_FastColoredTextBox.WordWrap = value;
            }
        }

        /// <summary>
        /// Text background brush
        /// </summary>
        public Brush BackBrush
        {
            get
            {
                return m_FastColoredTextBox.BackBrush;
            }
            set
            {
                m_FastColoredTextBox.BackBrush = value;
            }
        }

        /// <summary>
        /// Color of disabled component
        /// </summary>
        public Color DisabledColor
        {
            get
            {
                return m_FastColoredTextBox.DisabledColor;
            }
            set
            {
                m_FastColoredTextBox.DisabledColor = value;
            }
        }

        /// <summary>
        /// Color of selected area
        /// </summary>
        public Color SelectionColor
        {
            get
            {
                return m_FastColoredTextBox.SelectionColor;
            }
            set
            {
                m_FastColoredTextBox.SelectionColor = value;
            }
        }

        /// <summary>
        /// Hidden from the designer so the text is neither shown in the property grid nor written
        /// into form code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override String Text
        {
            get
            {
                return m_FastColoredTextBox.Text;
            }
            set
            {
                m_FastColoredTextBox.Text = value;
            }
        }

        #endregion

        /// <summary>
        /// Clears the text inside here AND resets the undo stack. So you CANNOT undo this.
        /// </summary>
        public void Clear()
        {
            m_FastColoredTextBox.Clear();
        }

        /// <summary>
        /// The inner box is in Controls, so base.Dispose disposes it along with this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// DisabledColor and SelectionColor are given alpha 100 and 50, so both are drawn partly
        /// transparent.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_FastColoredTextBox = new FastColoredTextBox();
            this.SuspendLayout();
            // 
            // m_FastColoredTextBox
            // 
            this.m_FastColoredTextBox.AutoScrollMinSize = new System.Drawing.Size(158, 15);
            this.m_FastColoredTextBox.AutoSize = true;
            this.m_FastColoredTextBox.BackBrush = null;
            this.m_FastColoredTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.m_FastColoredTextBox.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.m_FastColoredTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_FastColoredTextBox.Location = new System.Drawing.Point(0, 0);
            this.m_FastColoredTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.m_FastColoredTextBox.Name = "m_FastColoredTextBox";
            this.m_FastColoredTextBox.Paddings = new System.Windows.Forms.Padding(0);
            this.m_FastColoredTextBox.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.m_FastColoredTextBox.Size = new System.Drawing.Size(150, 150);
            this.m_FastColoredTextBox.TabIndex = 0;
            // 
            // ColoredTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_FastColoredTextBox);
            this.Name = "ColoredTextBox";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion    
    }
}
