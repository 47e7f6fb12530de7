using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelneVo.Resources;

using MaximStyle;


namespace TelneVo.Library.GUI
{
   /// <summary>
   /// Panel that paints its own one-pixel border in BorderColor; an empty BorderColor falls back to
   /// the stock painting.
   /// </summary>
   public class Panel : System.Windows.Forms.Panel
   {
      private static readonly Color DEFAULT_BORDER_COLOR = BradaTec.Outline;

      private Color m_BorderColor = Color.Empty;

      /// <summary>
      /// Border color.
      /// </summary>
      [Category("Appearance")]
      public Color BorderColor
      {
         get
         {
            return m_BorderColor;
         }
         set
         {
            // Store the color first; the padding choice below reads it back through the property.
            m_BorderColor = value;

            //  Padding size should also be changed.
            if(BorderColor.IsEmpty)
               base.Padding = Padding.Empty;
            else
               base.Padding = new Padding(1);   //  Border size is 1.
         }
      }

      #region Fixed properties

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      new public BorderStyle BorderStyle
      {
         get
         {
            return base.BorderStyle;
         }
         // Private so only the constructor sets it; the border is painted by OnPaint instead.
         private set
         {
            base.BorderStyle = value;
         }
      }

      /// <summary>
      /// No setter here: padding follows BorderColor, 1 with a border and 0 without.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      new public Padding Padding
      {
         get
         {
            return base.Padding;
         }
      }

      #endregion

      public Panel()
      {
         //  In order to overwrite the border, a user has to paint all region by himself.
         this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

         //  BorderStyle should never changed by a user.
         BorderStyle = BorderStyle.None;

         //  Default value of BorderColor is the outline color.
         BorderColor = DEFAULT_BORDER_COLOR;
      }

      /// <summary>
      /// The container must not be null; Add is called on it directly.
      /// </summary>
      public Panel( System.ComponentModel.IContainer container ) : this()
      {
         container.Add(this);
      }

      /// <summary>
      /// Paints background and borders.
      /// <para>If there is no color specified in <see cref="BorderColor"/>, the original process will be done.</para>
      /// </summary>
      protected override void OnPaint( PaintEventArgs e )
      {
         if(BorderColor.IsEmpty)
         {
            base.OnPaint(e);
            return;
         }

         // With UserPaint and AllPaintingInWmPaint no background is erased beforehand, so the
         // whole client area is filled here.
         using(SolidBrush brush = new SolidBrush(BackColor))
            e.Graphics.FillRectangle(brush, ClientRectangle);

         using(Pen pen = new Pen(BorderColor))
         {
            // DrawRectangle covers one pixel more than its size, so 1 is taken off; a 100x50
            // client draws from 0..99 and 0..49.
            e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
         }
      }
   }
}
