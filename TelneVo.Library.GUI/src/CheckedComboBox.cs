/*
 * A combo box that shows a separate checked-item drop-down (CheckedComboBoxDropDown) in place of
 * its own list. The native list is owner-drawn with height 1, so only Text is painted in the edit
 * area. Items, check states and the item events are all forwarded to the drop-down created in the
 * constructor, and the single-selection members are blocked at compile time. The drop-down opens
 * through OnDropDown or the Down key, positioned under the control, and a close reaches the base
 * OnDropDownClosed only when it arrives as CheckedComboBoxEventArgs, which HandleDropDownClosed
 * can pass in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelneVo.Library.GUI
{
    /// <summary>
    /// Wraps another EventArgs with an AssignValues flag; arriving as this type is what lets
    /// OnDropDownClosed pass a close on to the base class.
    /// </summary>
    internal class CheckedComboBoxEventArgs : EventArgs
    {
        public bool AssignValues { get; set; }
        public EventArgs EventArgs { get; set; }

        public CheckedComboBoxEventArgs(EventArgs eventArgs, bool assignValues)
        {
            EventArgs = eventArgs;
            AssignValues = assignValues;
        }
    }

    public class CheckedComboBox : ComboBox
    {
        #region Inner Components

        /// <summary>
        /// Owns the items and their check states; it is created in the constructor, and every
        /// forwarding member below depends on it.
        /// </summary>
        CheckedComboBoxDropDown m_DropDown;

        #endregion

        #region Events

        /// <summary>
        /// Handlers are attached directly to the drop-down's event, not stored on this control.
        /// </summary>
        public event EventHandler ItemClick
        {
            add
            {
                m_DropDown.ItemClick += value;
            }
            remove
            {
                m_DropDown.ItemClick -= value;
            }
        }

        public event EventHandler ItemCheckStateChanged
        {
            add
            {
                m_DropDown.ItemCheckStateChanged += value;
            }
            remove
            {
                m_DropDown.ItemCheckStateChanged -= value;
            }
        }

        #endregion

        #region Properties

        #region ComboBox Property Changes

        /// <summary>
        /// Obsolete with error=true, so any compiled use fails; both accessors throw if reached
        /// some other way.
        /// </summary>
        [Obsolete("Don't use this", true)]
        public new object SelectedItem
        {
            get
            {
                throw Exceptions.Unreachable;
            }
            set
            {
                throw Exceptions.Unreachable;
            }
        }

        [Obsolete("Don't use this", true)]
        public new int SelectedIndex
        {
            get
            {
                throw Exceptions.Unreachable;
            }
            set
            {
                throw Exceptions.Unreachable;
            }
        }

        #endregion

        #region CheckedComboBoxDropDown Properties

        public bool CheckOnClick
        {
            get
            {
                return m_DropDown.CheckOnClick;
            }
            set
            {
                m_DropDown.CheckOnClick = value;
            }
        }

        /// <summary>
        /// Returns the drop-down's collection, not the base ComboBox list, so items added here are
        /// never in the native list.
        /// </summary>
        public IEnumerable<object> Items
        {
            get
            {
                return m_DropDown.Items;
            }
        }

        public IEnumerable<object> CheckedItems
        {
            get
            {
                return m_DropDown.CheckedItems;
            }
        }

        public IEnumerable<int> CheckedIndices
        {
            get
            {
                return m_DropDown.CheckedIndices;
            }
        }

        #endregion

        #region Browsable Property Changes

        #region ComboBox Property Changes

        /// <summary>
        /// An auto-property, so the value is kept apart from the native control text and is only
        /// what OnDrawItem paints.
        /// </summary>
        public override string Text { get; set; }

        /// <summary>
        /// This and the two properties below are hidden from the designer and have private setters,
        /// so only the constructor's values apply.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ComboBoxStyle DropDownStyle
        {
            get
            {
                return base.DropDownStyle;
            }
            private set
            {
                base.DropDownStyle = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DrawMode DrawMode
        {
            get
            {
                return base.DrawMode;
            }
            private set
            {
                base.DrawMode = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new int DropDownHeight
        {
            get
            {
                return base.DropDownHeight;
            }
            private set
            {
                base.DropDownHeight = value;
            }
        }

        #endregion

        #endregion

        #endregion

        #region Constructor

        public CheckedComboBox()
        {
            // OwnerDrawVariable routes painting through OnDrawItem, a DropDownHeight of 1 makes
            // the native list hardly visible, and DropDownList blocks typing.
            DrawMode = DrawMode.OwnerDrawVariable;
            DropDownHeight = 1;
            DropDownStyle = ComboBoxStyle.DropDownList;

            m_DropDown = new CheckedComboBoxDropDown(this);
        }

        #endregion

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Only index 0 and -1 (the edit area with no selection) are painted; every higher
            // index returns at once.
            if (e.Index > 0)
            {
                return;
            }

            e.DrawBackground();

            // When IsNotMeaningful holds for Text, only the background is drawn and no focus
            // rectangle.
            if (Text.IsNotMeaningful())
            {
                return;
            }

            using (SolidBrush _brush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(Text, e.Font, _brush, e.Bounds.Left, e.Bounds.Top);
            }

            e.DrawFocusRectangle();
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
 
            // Stops a second Show when the drop-down is already open, for example when the Down
            // key and the native drop-down both call this.
            if (m_DropDown.Visible)
            {
                return;
            }

            // The drop-down is placed in screen coordinates, so the client area is converted and
            // the top is moved down by the control's height.
            Rectangle _rectangle = this.RectangleToScreen(ClientRectangle);
            m_DropDown.Location = new Point(_rectangle.X, _rectangle.Y + Size.Height);
            // Rows come from SafeCount bounded by Limit(1, MaxDropDownItems); each row takes 19 px
            // plus 5 px overall, so 3 rows give 19*3+2+3 = 62 px.
            int _maxDropDownItems = Items.SafeCount().Limit(1, MaxDropDownItems);
            m_DropDown.Size = new Size(Size.Width, 19 * _maxDropDownItems + 2 + 3);
            m_DropDown.Show(this);
        }

        /// <summary>
        /// No callbacks jump the queue and interrupt the drop-down from closing properly.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDropDownClosed(EventArgs e)
        {
            // Native close notifications are swallowed here; only a CheckedComboBoxEventArgs
            // reaches the base, so DropDownClosed subscribers see only closes sent that way.
            if (e is CheckedComboBoxEventArgs)
            {
                base.OnDropDownClosed(e);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                // Passes null, so DropDown subscribers get null EventArgs on this path.
                OnDropDown(null);
            }

            // Every key is marked handled except Alt combinations, Tab, Left, Right, Home and End,
            // so Up, Down, PageUp and similar keys cannot change a native selection.
            e.Handled = !e.Alt
                && e.KeyCode != Keys.Tab
                && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right
                && e.KeyCode != Keys.Home && e.KeyCode != Keys.End;

            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // All character keys are handled so typing never selects an item.
            e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Goes through the override, so the CheckedComboBoxEventArgs type check still decides
        /// whether the base close event is raised.
        /// </summary>
        internal void HandleDropDownClosed(EventArgs e)
        {
            OnDropDownClosed(e);
        }

        #region Item CRUD

        /// <summary>
        /// This and the item methods below only forward to the drop-down, which holds all item and
        /// check state.
        /// </summary>
        public void ClearAllItems()
        {
            m_DropDown.ClearAllItems();
        }

        public void AddItem(object item, CheckState initialState)
        {
            m_DropDown.AddItem(item, initialState);
        }

        public CheckState GetItemCheckState(object item)
        {
            return m_DropDown.GetItemCheckState(item);
        }

        public void SetItemCheckState(object item, CheckState state)
        {
            m_DropDown.SetItemCheckState(item, state);
        }

        /// <summary>
        /// Index overload; indices refer to the drop-down's item order.
        /// </summary>
        public CheckState GetItemCheckState(int index)
        {
            return m_DropDown.GetItemCheckState(index);
        }

        public void SetItemCheckState(int index, CheckState state)
        {
            m_DropDown.SetItemCheckState(index, state);
        }

        #endregion
    }
}
