// The toolbar model a panel offers through ExtClient.Buttons: buttons (with optional drop-down
// menus of items) and separators. The hosting ExtServerForm turns it into a ToolStrip and keeps
// the strip in step with the model through PropertyChanged.
using System;
using System.Collections.Generic;
using TelneVo.Library;

namespace TelneVo.Extensions
{
    #region ExtClientMenuItem

    /// <summary>
    /// Common part of buttons and menu items: text, enabled state and click.
    /// </summary>
    public class ExtClientMenuItem : ObservableContainer
    {
        public event EventHandler Click;

        public ExtClientMenuItem()
            : base(null, null, true, false)
        {
            AddKey(() => Text, (string)null);
            AddKey(() => Enabled, true);
        }

        public string Text
        {
            get { return GetObservable(() => Text); }
            set { SetObservable(() => Text, value); }
        }

        public bool Enabled
        {
            get { return GetObservable(() => Enabled); }
            set { SetObservable(() => Enabled, value); }
        }

        /// <summary>
        /// Raises Click with this item as sender; a disabled item does nothing.
        /// </summary>
        public void PerformClick()
        {
            if (!Enabled)
                return;
            ThreadTool.SafeInvoke(Click, this);
        }

        public override string ToString()
        {
            return GetType().Name + "[" + Text + "]";
        }
    }

    #endregion

    #region ExtClientButton

    /// <summary>
    /// A toolbar button; with menu items it opens them as its drop-down.
    /// </summary>
    public class ExtClientButton : ExtClientMenuItem
    {
        private List<ExtClientMenuItem> m_MenuItems = new List<ExtClientMenuItem>();

        public ExtClientButton()
        {
            AddKey(() => ToolTip, (string)null);
        }

        public string ToolTip
        {
            get { return GetObservable(() => ToolTip); }
            set { SetObservable(() => ToolTip, value); }
        }

        public IList<ExtClientMenuItem> MenuItems { get { return m_MenuItems; } }
    }

    public class ExtClientButtonSeparator : ExtClientButton
    {
    }

    #endregion

    #region ExtClientMenu

    /// <summary>
    /// An item of a button's drop-down. Opening is raised just before the drop-down shows, so
    /// handlers can set Enabled or Checked for the current state.
    /// </summary>
    public class ExtClientMenu : ExtClientMenuItem
    {
        public event EventHandler Opening;

        public ExtClientMenu()
        {
            AddKey(() => Checked, false);
            AddKey(() => CheckBox, false);
        }

        /// <summary>
        /// Free for the panel's own use.
        /// </summary>
        public object Tag { get; set; }

        public bool Checked
        {
            get { return GetObservable(() => Checked); }
            set { SetObservable(() => Checked, value); }
        }

        /// <summary>
        /// Whether the item shows its Checked state.
        /// </summary>
        public bool CheckBox
        {
            get { return GetObservable(() => CheckBox); }
            set { SetObservable(() => CheckBox, value); }
        }

        internal void RaiseOpening()
        {
            ThreadTool.SafeInvoke(Opening, this);
        }
    }

    public class ExtClientMenuSeparator : ExtClientMenuItem
    {
    }

    #endregion
}
