// What the register views (RegisterGridView, SlaveTreeView) share: the device read/write/reset of
// the registers and bits a command names, the question asked before it, and the context menus
// whose items carry a view's key, ask before they run (Prompt) and are shown per opening.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TelneVo.Data;
using static TelneVo.Data.ProgramData;
using TelneVo.Library;
using TelneVo.Library.GUI;

namespace TelneVo.Extensions
{
    public static class RegisterExplorerView
    {
        #region IO

        /// <summary>
        /// Asks whether to run the command, e.g. "Write all in \"S1\"". The parts are joined with
        /// spaces. True when the user answers Yes.
        /// </summary>
        public static bool PromptToIO(Form owner, params string[] commandParts)
        {
            string command = string.Join(" ", commandParts);
            return YesNoMsgBox.Show(owner, command + "?", command);
        }

        /// <summary>
        /// Runs the command on the device for the elements that allow it. The command's first word
        /// names the operation: "Read", "Write" (the buffered values) or "Reset"; the whole
        /// command titles the error shown when the device fails, which ends the run.
        /// </summary>
        public static void PerformIO(Form owner, IEnumerable<IRegisterOrBit> devElements, params string[] commandParts)
        {
            string command = string.Join(" ", commandParts);
            string operation = command.Split(' ').First();
            IRegisterOrBit[] elements = devElements.ToArray();
            try
            {
                using (elements.Select(_element => _element.ValueChangedEventTap).GetOneTimeFlag())
                {
                    switch (operation.ToUpperInvariant())
                    {
                        case "READ":
                            elements.Where(_element => _element.Readable).ForEach(readDev);
                            break;
                        case "WRITE":
                            elements.Where(_element => _element.Writeable).ForEach(writeDev);
                            break;
                        case "RESET":
                            elements.Where(_element => _element.Resetable).ForEach(resetDev);
                            break;
                        default:
                            throw Exceptions.New<ArgumentException>("\"{0}\" is not an IO command.", command);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsgBox.Show(owner, ex, command);
            }
        }

        private static void readDev(IRegisterOrBit element)
        {
            element.IsValueOvr = false;
            if (element is Register)
                ((Register)element).ReadDev();
            else
                ((Bit)element).ReadDev();
        }

        private static void writeDev(IRegisterOrBit element)
        {
            int value = element.IntValue;
            element.IsValueOvr = false;
            element.WriteDev(value);
        }

        private static void resetDev(IRegisterOrBit element)
        {
            element.IsValueOvr = false;
            if (element is Register)
                ((Register)element).ResetDev();
            else
                ((Bit)element).ResetDev();
        }

        #endregion

        #region Context Menus

        /// <summary>
        /// A context menu whose items carry a key of the view. Items are shown per opening:
        /// ExcludeAllItems hides all, IncludeItem shows one at the end and SeparateItem puts a
        /// separator before the next. A click, or PerformClick by key, first raises Prompt with the
        /// item as sender (for the menu's own items); a handler setting Cancel stops it.
        /// </summary>
        public class ViewContextMenu<TKey> : ContextMenuStrip where TKey : struct
        {
            private Dictionary<ToolStripItem, TKey> m_ItemKeys = new Dictionary<ToolStripItem, TKey>();
            private Dictionary<ToolStripItem, EventHandler> m_ItemHandlers = new Dictionary<ToolStripItem, EventHandler>();
            private List<ToolStripSeparator> m_Separators = new List<ToolStripSeparator>();

            public event EventHandler<CancelEventArgs> Prompt;

            public ViewContextMenu(IContainer container)
                : base(container)
            {
            }

            /// <summary>
            /// True while no item but separators is included.
            /// </summary>
            public bool Empty
            {
                get { return !Items.Cast<ToolStripItem>().Any(_item => _item.Available && !(_item is ToolStripSeparator)); }
            }

            public void AddItem(ToolStripItem item, EventHandler handler)
            {
                AddItem(item, default(TKey), handler);
            }

            /// <summary>
            /// A top-level item moves into this menu; an item of a sub-menu stays where it is.
            /// </summary>
            public void AddItem(ToolStripItem item, TKey key, EventHandler handler)
            {
                if (!m_ItemKeys.ContainsKey(item))
                    item.Click += onItemClick;
                m_ItemKeys[item] = key;
                m_ItemHandlers[item] = handler;
                if (item.OwnerItem == null)
                    Items.Add(item);
            }

            /// <summary>
            /// None (the key type's default) for an item added without a key or not added at all.
            /// </summary>
            public TKey GetItemKey(ToolStripItem item)
            {
                TKey key;
                return m_ItemKeys.TryGetValue(item, out key) ? key : default(TKey);
            }

            public void ExcludeAllItems()
            {
                foreach (ToolStripSeparator separator in m_Separators)
                {
                    Items.Remove(separator);
                    separator.Dispose();
                }
                m_Separators.Clear();
                foreach (ToolStripItem item in Items)
                    item.Available = false;
            }

            /// <summary>
            /// Shows the item after the ones included so far, taking it over from any other menu.
            /// </summary>
            public void IncludeItem(ToolStripItem item)
            {
                if (item.Owner == this)
                    Items.Remove(item);
                Items.Add(item);
                item.Available = true;
            }

            /// <summary>
            /// Nothing is added before the first item or after another separator.
            /// </summary>
            public void SeparateItem()
            {
                ToolStripItem last = Items.Cast<ToolStripItem>().LastOrDefault(_item => _item.Available);
                if (last == null || last is ToolStripSeparator)
                    return;
                ToolStripSeparator separator = new ToolStripSeparator();
                m_Separators.Add(separator);
                Items.Add(separator);
            }

            /// <summary>
            /// Runs the item added with the key, shown or not; an unknown key does nothing.
            /// </summary>
            public void PerformClick(TKey key)
            {
                ToolStripItem item = m_ItemKeys.Where(_pair => EqualityComparer<TKey>.Default.Equals(_pair.Value, key)).Select(_pair => _pair.Key).FirstOrDefault();
                if (item != null)
                    click(item);
            }

            private void click(ToolStripItem item)
            {
                if (item.Owner == this)
                {
                    CancelEventArgs e = new CancelEventArgs();
                    ThreadTool.SafeInvoke(Prompt, item, e);
                    if (e.Cancel)
                        return;
                }
                EventHandler handler = m_ItemHandlers[item];
                if (handler != null)
                    handler(item, EventArgs.Empty);
            }

            /// <summary>
            /// An item several menus added answers only in the menu that holds it now.
            /// </summary>
            private void onItemClick(object sender, EventArgs e)
            {
                ToolStripItem item = (ToolStripItem)sender;
                ToolStripItem topItem = item;
                while (topItem.OwnerItem != null)
                    topItem = topItem.OwnerItem;
                if (topItem.Owner != this)
                    return;
                click(item);
            }
        }

        public class RegisterGridViewContextMenu : ViewContextMenu<RegisterGridView.ContextMenuKey>
        {
            public RegisterGridViewContextMenu(IContainer container)
                : base(container)
            {
            }

            public RegisterGridView RegisterGridView { get; set; }

            /// <summary>
            /// The row the menu was opened on.
            /// </summary>
            public DataGridViewRow DataGridViewRow { get; set; }
        }

        public class SlaveTreeViewContextMenu : ViewContextMenu<SlaveTreeView.ContextMenuKey>
        {
            public SlaveTreeViewContextMenu(IContainer container)
                : base(container)
            {
            }

            public SlaveTreeView SlaveTreeView { get; set; }

            /// <summary>
            /// The node the menu was opened on.
            /// </summary>
            public TreeNode TreeNode { get; set; }
        }

        #endregion
    }
}
