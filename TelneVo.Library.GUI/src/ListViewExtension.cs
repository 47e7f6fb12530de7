/*
 * Extension methods for ListView: column sorting that flips direction on each call, column
 * autosizing, and helpers to check items, filter them and read their tags. Sorting installs a
 * comparer on one column's text and sets Sorting to the matching order.
 */
namespace TelneVo.Library.GUI
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public static class ListViewExtension
    {
        private abstract class ItemSorter : System.Collections.IComparer
        {
            protected int Column
            {
                get;
                private set;
            }

            protected ItemSorter(int column)
            {
                Column = column;
            }

            /// <summary>
            /// Column 0 is the item's own text. An item with too few subitems counts as an empty
            /// string, so it sorts first when ascending. The comparison is culture-sensitive,
            /// through string.Compare.
            /// </summary>
            protected int Compare(ListViewItem x, ListViewItem y)
            {
                string a = x.SubItems.Count > Column ? x.SubItems[Column].Text : string.Empty;
                string b = y.SubItems.Count > Column ? y.SubItems[Column].Text : string.Empty;
                return string.Compare(a, b);
            }

            public abstract int Compare(object x, object y);
        }

        private class ItemAscendingSorter : ItemSorter
        {
            public ItemAscendingSorter(int column)
                : base(column)
            {
            }

            public override int Compare(object x, object y)
            {
                return Compare(x as ListViewItem, y as ListViewItem);
            }
        }

        private class ItemDescendingSorter : ItemSorter
        {
            public ItemDescendingSorter(int column)
                : base(column)
            {
            }

            public override int Compare(object x, object y)
            {
                // Swaps the arguments to reverse the ascending order.
                return Compare(y as ListViewItem, x as ListViewItem);
            }
        }

        /// <summary>
        /// The direction flips on every call, whatever the column. When the list is ascending the
        /// next sort is descending; otherwise it is ascending, so the first call on an unsorted
        /// list sorts ascending.
        /// </summary>
        public static void Sort(this ListView listView, int column)
        {
            listView.ListViewItemSorter = null;

            if (listView.Sorting == SortOrder.Ascending)
            {
                listView.ListViewItemSorter = new ItemDescendingSorter(column);
                listView.Sorting = SortOrder.Descending;
            }
            else
            {
                listView.ListViewItemSorter = new ItemAscendingSorter(column);
                listView.Sorting = SortOrder.Ascending;
            }
        }

        public static void AutoResizeColumns(this ListView listView)
        {
            // Suppresses redrawing until every column has been resized.
            listView.BeginUpdate();

            foreach (ColumnHeader column in listView.Columns)
            {
                // A width of -2 makes the column fit both its header and its contents.
                column.Width = -2;
            }

            listView.EndUpdate();
        }

        public static void CheckAllListViewItems(this ListView listView, bool check)
        {
            listView.Items.Cast<ListViewItem>().ForEach(_listViewItem => { _listViewItem.Checked = check; });
        }

        /// <summary>
        /// Filtered lazily, so the Checked states are read at enumeration time. Pass false to get
        /// the unchecked items.
        /// </summary>
        public static IEnumerable<ListViewItem> CheckedListViewItems(this ListView listView, bool check = true)
        {
            return listView.Items.Cast<ListViewItem>().Where(_listViewItem => _listViewItem.Checked == check);
        }

        /// <summary>
        /// Each Tag is cast to T when enumerated, which throws InvalidCastException for a Tag of
        /// another type.
        /// </summary>
        public static IEnumerable<T> ListViewItemTags<T>(this IEnumerable<ListViewItem> listViewItems)
        {
            return listViewItems.Select(_listViewItem => (T)_listViewItem.Tag);
        }

        public static IEnumerable<object> ListViewItemTags(this IEnumerable<ListViewItem> listViewItems)
        {
            return listViewItems.ListViewItemTags<object>();
        }
    }
}
