/*
 * Draws one clickable navigation entry: an optional bullet image, a text label and a hidden
 * plus/minus label in a three-column table. The text label's mouse enter, leave and click drive
 * the hover state and the Click event. The Selected and hover observables both feed
 * UpdateLabelAppearance, which sets the color and underline. Load applies the indent chosen at
 * construction, and a size handler keeps the 16-pixel bullet vertically centred.
 */
using TelneVo.Resources;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
	internal partial class LeftNavigationSubPageKey : TelneVoUserControlBase
	{
		#region Constructors

		private LeftNavigationSubPageKey() { InitializeComponent(); }

		/// <summary>
		/// Every constructor path reaches this one, so the appearance handlers are always attached.
		/// The first UpdateLabelAppearance runs inside the base constructor, so an override of it
		/// or of the font properties runs before a derived constructor's body.
		/// </summary>
		protected LeftNavigationSubPageKey(bool indented) : this()
		{
			Indented = indented;

			// Event handlers.
			m_MouseHovering.ValueChanged += (_sender, _e) => { UpdateLabelAppearance(); };
			m_Selected.ValueChanged += (_sender, _e) => { UpdateLabelAppearance(); };

			UpdateLabelAppearance();
		}

		public LeftNavigationSubPageKey(string key) : this(true) { Text = key; }

		#endregion

		#region Protected Properties

		protected virtual float TextFontScale { get { return 1f; } }
		protected virtual FontStyle TextFontStyle { get { return FontStyle.Regular; } }
		protected bool Indented { get; private set; }

		protected bool LabelPlusMinusVisible
		{
			get { return m_LabelPlusMinus.Visible; }
			set { m_LabelPlusMinus.Visible = value; }
		}

		protected string LabelPlusMinusText
		{
			get { return m_LabelPlusMinus.Text; }
			set { m_LabelPlusMinus.Text = value; }
		}

		#endregion

		#region Public Properties

		private Observable<bool> m_MouseHovering = new Observable<bool>(false);
		public bool MouseHovering
		{
			get { return m_MouseHovering.Value; }
			private set { m_MouseHovering.Value = value; }
		}

		private Observable<bool> m_Selected = new Observable<bool>(false);
		public bool Selected
		{
			get { return m_Selected.Value; }
			set { m_Selected.Value = value; }
		}

		public override string Text
		{
			get { return m_LabelText.Text; }
			set { m_LabelText.Text = value; }
		}

		#endregion

		#region Events

		public event EventHandler Click;

		#endregion

		#region Pulic Methods

		/// <summary>
		/// Ignores proposedSize and adds the table's margin and padding to its preferred size, e.g.
		/// a preferred width of 100 with an 8-pixel left padding gives 108.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			var _preferredSize = m_TableLayoutPanel.PreferredSize;
			int _width = _preferredSize.Width + m_TableLayoutPanel.Margin.Horizontal + m_TableLayoutPanel.Padding.Horizontal;
			int _height = _preferredSize.Height + m_TableLayoutPanel.Margin.Vertical + m_TableLayoutPanel.Padding.Vertical;
			return new Size(_width, _height);
		}

		#endregion

		#region Protected Methods

		protected void UpdateLabelAppearance(Color foreColor, float fontScale, FontStyle fontStyle)
		{
			m_LabelText.ForeColor = foreColor;
			m_LabelText.SetMaximDefaultFont(fontScale, fontStyle);
			m_LabelPlusMinus.ForeColor = foreColor;
			m_LabelPlusMinus.SetMaximDefaultFont(fontScale, fontStyle);
		}

		/// <summary>
		/// Selected wins over hovering: a selected key is purple and underlined, a hovered key is
		/// teal and underlined, and any other is plain teal, all using the subclass's font scale
		/// and style.
		/// </summary>
		protected virtual void UpdateLabelAppearance()
		{
			if (Selected) UpdateLabelAppearance(BradaTec.Purple, TextFontScale, TextFontStyle | FontStyle.Underline);
			else if (MouseHovering) UpdateLabelAppearance(BradaTec.Teal, TextFontScale, TextFontStyle | FontStyle.Underline);
			else UpdateLabelAppearance(BradaTec.Teal, TextFontScale, TextFontStyle);
		}

		protected virtual void OnLabelTextClick() { Click.Raise(this); }

		#endregion

		#region Event Handlers

		private void LeftNavigationPageTitle_Load(object sender, EventArgs e)
		{
			SuspendLayout();
			m_TableLayoutPanel.SuspendLayout();

			// Indented keys show the 16x16 bullet after an 8-pixel indent; other keys shrink the
			// bullet to zero size and drop all padding.
			if (Indented)
			{
				m_PictureBox.Size = new Size(16, 16);
				m_TableLayoutPanel.Padding = new Padding(8, 0, 0, 0);
			}
			else
			{
				m_PictureBox.Size = Size.Empty;
				m_TableLayoutPanel.Padding = new Padding(0, 0, 0, 0);
			}

			UpdateLabelAppearance();
			m_TableLayoutPanel.ResumeLayout(false);
			ResumeLayout(false);
		}

		private void LabelText_MouseEnter(object sender, EventArgs e) { MouseHovering = true; }

		private void LabelText_MouseLeave(object sender, EventArgs e) { MouseHovering = false; }

		private void LabelText_Click(object sender, EventArgs e) { OnLabelTextClick(); }

		private void TableLayoutPanel_SizeChanged(object sender, EventArgs e)
		{
			// Centres the 16-pixel bullet vertically, e.g. a 24-pixel-high row gives (24 - 16) / 2
			// = 4 pixels of top margin.
			int _top = ((m_TableLayoutPanel.Height - 16) / 2).LimitMin(0);
			m_PictureBox.Margin = new Padding(0, _top, 0, 0);
		}

		#endregion
	}
}
