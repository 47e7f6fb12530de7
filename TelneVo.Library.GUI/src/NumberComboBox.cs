/*
 * Abstract combo box base for entering numbers. It holds a display format, an error back color, an
 * input history switch and a validity flag, and it lets subclasses raise SelectedNumberChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
	public abstract class NumberComboBox : ComboBox
	{
		public event EventHandler SelectedNumberChanged;

		public virtual string DisplayFormat { get; set; }

		private Color m_ErrorBackColor = Color.Pink;
		[DefaultValue(typeof(Color), "Pink")]
		public Color ErrorBackColor
		{
			get { return m_ErrorBackColor; }
			set { m_ErrorBackColor = value; }
		}

		/// <summary>
		/// Only subclasses can set this or IsValidNumber.
		/// </summary>
		[Browsable(false)]
		public Color NoErrorBackColor { get; protected set; }

		private bool m_IsInputHistoryEnabled = true;
		[DefaultValue(true)]
		public bool IsInputHistoryEnabled
		{
			get { return m_IsInputHistoryEnabled; }
			set { m_IsInputHistoryEnabled = value; }
		}

		[Browsable(false)]
		public virtual bool IsValidNumber { get; protected set; }

		#region Protected Methods

		protected NumberComboBox() { }

		/// <summary>
		/// Raises SelectedNumberChanged with the given sender; the EventArgs argument is not passed
		/// on.
		/// </summary>
		protected void RaiseSelectedNumberChangedEvent(object sender, EventArgs e) { SelectedNumberChanged.Raise(sender); }

		#endregion
	}
}
