/*
 * Places UI boxes into a grid of tabs, rows and cells addressed by index strings, then builds
 * WinForms table panels from that grid. AddUIBox resolves the tab through getTab from the box's
 * Tab property, then picks or creates a row and a cell key from its Cell property. A blank part
 * selects the last existing entry, and "+" selects a new auto-keyed one. Tabs and cells sit in
 * case-insensitive sorted dictionaries and rows in one ordered by RowKeyComparer, so layout
 * follows key order, not insertion order. Tab.CreateTabPanel stacks one Row.CreateRowPanel result
 * per row in a single-column table.
 */
using TelneVo.Data;
using TelneVo.Library;
using TelneVo.Library.GUI;
using TelneVo.Setup;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using INameable = TelneVo.Library.INameable;
using TableLayoutPanel = TelneVo.Library.GUI.TableLayoutPanel;
using Panel = System.Windows.Forms.Panel;

namespace TelneVo.Extensions
{
    /// <summary>
    /// Responsible for layout for UIBox.Visible = true;
    /// </summary>
    public class UIBoxLayout<TTab, TRow, TUIBox>
            where TTab : UIBoxLayout<TTab, TRow, TUIBox>.Tab, new()
            where TRow : UIBoxLayout<TTab, TRow, TUIBox>.Row, new()
            where TUIBox : Control
    {

        #region Internal Classes

        public class Row
        {

            public IEnumerable<TUIBox> UIBoxes
            {
                get
                {
                    return m_Cells.Values;
                }
            }

            /// <summary>
            /// Cells are sorted by case-insensitive key, so CreateRowPanel places them left to
            /// right in key order.
            /// </summary>
            private SortedDictionary<string, TUIBox> m_Cells = new SortedDictionary<string, TUIBox>(StringComparer.InvariantCultureIgnoreCase);

            public Row() { }

            public bool ContainsColumn(string key)
            {
                return m_Cells.ContainsKey(key);
            }

            /// <summary>
            /// A duplicate key gets "@" plus the current tick count appended, retried until unique.
            /// A second "!" cell is therefore stored as "!@" followed by ticks instead of replacing
            /// the first.
            /// </summary>
            public void AddColumn(string key, TUIBox value)
            {
                string _key = key;
                while (m_Cells.ContainsKey(_key))
                {
                    _key = string.Concat(key, "@", System.DateTime.Now.Ticks);
                }
                m_Cells.Add(_key, value);
            }

            /// <summary>
            /// Columns share the width equally: with columnAlign below 2 and three cells there are
            /// three columns of 33.3% each. Cells go in key order, one per column, in a single 100%
            /// row. When the preferred count exceeds the cell count, the extra columns stay empty.
            /// </summary>
            public Panel CreateRowPanel(int columnAlign)
            {
                int preferredColumnCount = getPreferredColumnCount(columnAlign);
                TableLayoutPanel layout = new TableLayoutPanel();
                layout.SuspendLayout();
                layout.Margin = Padding.Empty;
                layout.Padding = Padding.Empty;
                layout.ColumnCount = preferredColumnCount;
                for (int i = 0; i < preferredColumnCount; i++)
                {
                    layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f / preferredColumnCount));
                    if (i < m_Cells.Count)
                    {
                        m_Cells.ElementAt(i).Value.AutoSize = true;
                        m_Cells.ElementAt(i).Value.Dock = DockStyle.Fill;
                        layout.Controls.Add(m_Cells.ElementAt(i).Value, i, 0);
                    }
                }
                layout.RowCount = 1;
                layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100.0F));
                layout.ResumeLayout(false);
                layout.PerformLayout();
                return layout;
            }

            public override string ToString()
            {
                return m_Cells.Values.JoinWithComma();
            }

            private int getPreferredColumnCount(int columnAlign)
            {
                // A columnAlign below 2 means one column per cell. Otherwise a lone cell keyed "!"
                // or "!@..." gets a single column spanning the row, and any other case passes the
                // count through Align with columnAlign.
                if (columnAlign < 2)
                {
                    return m_Cells.Count;
                }
                else if (m_Cells.Count == 1)
                {
                    string key = m_Cells.First().Key;
                    if (key == "!" || key.StartsWith("!@"))
                    {
                        return 1;
                    }
                }
                return m_Cells.Count.Align(columnAlign);
            }

        }

        /// <summary>
        /// A single-column container for a tab's row panels; it starts with no rows, AutoSize off
        /// and Dock None.
        /// </summary>
        internal class TabPanel : TableLayoutPanel
        {

            internal TTab Tab
            {
                get;
                private set;
            }

            internal TabPanel(TTab tab)
            {
                Tab = tab;
                SuspendLayout();
                Margin = Padding.Empty;
                Padding = Padding.Empty;
                ColumnCount = 1;
                ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));
                RowCount = 0;
                AutoSize = false;
                Dock = DockStyle.None;
                ResumeLayout(false);
                PerformLayout();
            }

        }

        /// <summary>
        /// The tab's settings, including its name, live in Attrs, so the name shares the collection
        /// that getTab checks before overwriting attributes.
        /// </summary>
        public class Tab : INameable, TelneVo.Data.IHideable, TelneVo.Data.IAttributable
        {

            public AttrCollection Attrs
            {
                get
                {
                    return m_Attrs;
                }
            }

            public string Name
            {
                get { return Attrs["NAME"]; }
                internal set { Attrs.SetValue("NAME", value, true); }
            }

            /// <summary>
            /// Reads the INVISIBLE attribute through StringToBool, with false passed as its
            /// default.
            /// </summary>
            public bool Secret
            {
                get
                {
                    return Attrs["INVISIBLE"].StringToBool(false);
                }
            }

            public bool HideAutoReadUI
            {
                get
                {
                    return Attrs["HIDE_AUTOREAD_UI"].StringToBool(false);
                }
            }

            /// <summary>
            /// A missing COLUMNALIGN gives 2; an explicit value is converted and passed through
            /// LimitMin(1).
            /// </summary>
            public int ColumnAlign
            {
                get
                {
                    if (!Attrs.ContainsKey("COLUMNALIGN"))
                    {
                        return 2/* Smart align by default */;
                    }
                    return Attrs["COLUMNALIGN"].ConvertSigned().LimitMin(1);
                }
            }

            private AttrCollection m_Attrs = new AttrCollection("ATTR");

            public IEnumerable<TRow> Rows
            {
                get
                {
                    return m_Rows.Values;
                }
            }

            /// <summary>
            /// Key must be RowIndex
            /// </summary>
            private SortedDictionary<string, TRow> m_Rows = new SortedDictionary<string, TRow>(new RowKeyComparer());

            /// <summary>
            /// Orders auto keys by hex value, then numeric keys by value, then other keys as text.
            /// </summary>
            private sealed class RowKeyComparer : IComparer<string>
            {
                /// <summary>
                /// A lower rank sorts first. Within ranks 0 and 1 the parsed numbers decide, and
                /// equal numbers or rank 2 fall back to case-insensitive text. For example, "+10"
                /// (hex 16) follows "+F" (15) and "10" follows "9", though text order would reverse
                /// both.
                /// </summary>
                public int Compare(string x, string y)
                {
                    long valueX, valueY;
                    int rankX = getRank(x, out valueX);
                    int rankY = getRank(y, out valueY);
                    if (rankX != rankY)
                    {
                        return rankX.CompareTo(rankY);
                    }
                    if (rankX < 2 && valueX != valueY)
                    {
                        return valueX.CompareTo(valueY);
                    }
                    return StringComparer.InvariantCultureIgnoreCase.Compare(x, y);
                }

                private static int getRank(string key, out long value)
                {
                    // Rank 0 is "+" followed by hex digits and rank 1 a plain integer such as
                    // "-3". Rank 2 is anything else, including a bare "+", whose empty remainder
                    // fails both parses.
                    if (key != null && key.StartsWith(NewIndexKeyWord) && long.TryParse(key.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                    {
                        return 0;
                    }
                    if (long.TryParse(key, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                    {
                        return 1;
                    }
                    value = 0;
                    return 2;
                }
            }

            public Tab(IEnumerable<KeyValuePair<string, string>> attrs)
            {
                if (attrs.NotEmpty())
                {
                    Attrs.SetValues(attrs, true);
                }
            }

            public bool ContainsRow(string key)
            {
                return m_Rows.ContainsKey(key);
            }

            public void AddRow(string key, TRow value)
            {
                m_Rows.Add(key, value);
            }

            public TRow this[string key]
            {
                get
                {
                    return m_Rows[key];
                }
            }

            /// <summary>
            /// Rows are laid out in RowKeyComparer order. Each row panel sits in its own AutoSize
            /// row and fills its width, and the tab's ColumnAlign goes to every row.
            /// </summary>
            internal TabPanel CreateTabPanel()
            {
                TabPanel tabPanel = new TabPanel(this as TTab);
                tabPanel.SuspendLayout();
                for (int i = 0; i < m_Rows.Count; i++)
                {
                    int rowIndex = tabPanel.RowCount++;
                    tabPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    Panel layout = m_Rows.ElementAt(i).Value.CreateRowPanel(ColumnAlign);
                    layout.AutoSize = true;
                    layout.Dock = DockStyle.Fill;
                    tabPanel.Controls.Add(layout, 0, rowIndex);
                }
                tabPanel.ResumeLayout(false);
                tabPanel.PerformLayout();
                return tabPanel;
            }

            public override string ToString()
            {
                return Name + '{' + m_Rows.Count + '}';
            }
        }

        #endregion

        /// <summary>
        /// Key must be TabIndex
        /// </summary>
        private SortedDictionary<string, TTab> m_Tabs = new SortedDictionary<string, TTab>(StringComparer.InvariantCultureIgnoreCase);

        public IEnumerable<TTab> Tabs
        {
            get
            {
                return m_Tabs.Values;
            }
        }

        private const string NewIndexKeyWord = "+";
        private const string SingleColumnIndex = "!";

        /// <summary>
        /// Index format will be tab/row/column.
        /// If row is omitted, the last row in tab will be selected.
        /// If tab contain no row, new row will be inserted. "+" keyword means new row is required.
        /// If column is omitted, it means the uibox occupied the index row.
        /// If column key is ! and it is a single column row, it means the uibox occupied the index row.
        /// </summary>
        public void AddUIBox(UIBoxProperty uiBoxProp, TUIBox uiBox)
        {
            TTab tab = getTab(uiBoxProp);

            // Cell is split as row/column: "2/a" selects row key "2" and column key "a", while "2"
            // alone leaves the column blank.
            string[] split = splitIndexProperty(uiBoxProp.Cell);
            string rowIndex = split[0];
            string colIndex = split[1];

            TRow row;
            if (rowIndex.IsNotMeaningful())
            {
                // Last means last in RowKeyComparer order, which may not be the most recently
                // added row.
                row = tab.Rows.NullOrEmpty() ? newRow(tab) : tab.Rows.Last() as TRow;
            }
            else if (rowIndex == NewIndexKeyWord)
            {
                row = newRow(tab);
            }
            else if (!tab.ContainsRow(rowIndex))
            {
                // An unknown explicit row key creates a row under that key.
                row = newRow(tab, rowIndex);
            }
            else
            {
                row = tab[rowIndex] as TRow;
            }
            // A blank column key becomes "!", which getPreferredColumnCount turns into a single
            // full-width column when it is the row's only cell.
            row.AddColumn(colIndex.IsMeaningful() ? colIndex : SingleColumnIndex, uiBox);
        }

        public override string ToString()
        {
            return m_Tabs.Values.JoinWithComma();
        }

        /// <returns>string[2]{ key, index }</returns>
        private string[] splitIndexProperty(string value)
        {
            // Blank input gives two empty parts. Without a slash, the whole untrimmed value is the
            // first part. A leading slash leaves the first part empty and the rest untrimmed.
            // Otherwise both sides are trimmed, so " 1 / Main " gives "1" and "Main".
            if (value.IsNotMeaningful())
            {
                return new string[] { "", "" };
            }
            int seperatorIndex = value.IndexOf('/');

            if ((seperatorIndex < 0) || (seperatorIndex >= value.Length))
            {
                return new string[] { value, "" };
            }
            else if (seperatorIndex == 0)
            {
                return new string[] { "", value.Substring(1) };
            }
            else
            {
                return new string[] { value.Substring(0, seperatorIndex).Trim(), value.Substring(seperatorIndex + 1).Trim() };
            }
        }

        private string autoIndex<T>(IEnumerable<T> target)
        {
            // The key is "+" plus the current count in HexString form. For rows this is the shape
            // RowKeyComparer ranks first and orders by hex value when it parses; tab keys compare
            // only as case-insensitive text.
            return NewIndexKeyWord + target.Count().HexString();
        }

        private TRow newRow(TTab tab, string index = null)
        {
            // The auto key is computed before the row is added, so a tab that already has 3 rows
            // keys the new one "+" plus HexString of 3.
            TRow row = new TRow();
            tab.AddRow(index.IsMeaningful() ? index : autoIndex(tab.Rows), row);
            return row;
        }

        private TTab newTab(string index = null)
        {
            TTab tab = new TTab();
            m_Tabs.Add(index.IsMeaningful() ? index : autoIndex(m_Tabs), tab);
            return tab;
        }

        private TTab getTab(UIBoxProperty uiBoxProp)
        {
            TTab tab;
            string[] split = splitIndexProperty(uiBoxProp.Tab);
            string tabIndex = split[0];
            // A blank tab part reuses the last tab in key order, or creates the first tab. "+"
            // always creates an auto-keyed tab, and an unknown key creates a tab under that key.
            if (tabIndex.IsNotMeaningful())
            {
                // auto index.
                tab = m_Tabs.NullOrEmpty() ? newTab() : m_Tabs.Last().Value as TTab;
            }
            else if (tabIndex == NewIndexKeyWord)
            {
                // auto index.
                tab = newTab();
            }
            else if (!m_Tabs.ContainsKey(tabIndex))
            {
                tab = newTab(tabIndex);
            }
            else
            {
                tab = m_Tabs[tabIndex] as TTab;
            }
            // Supplied TabAttrs overwrite existing values, with a log line when the tab already
            // had attributes.
            if (uiBoxProp.TabAttrs.NotEmpty())
            {
                if (tab.Attrs.NotEmpty())
                {
                    AppData.DataLoadLog.DebugLine("Tab \"{0}\" attributes have been overwritten.", tab.Name);
                }
                tab.Attrs.SetValues(uiBoxProp.TabAttrs, true);
            }

            // The name after the slash is applied after the attributes, so it wins over any NAME
            // in TabAttrs; "1/Main" names tab "1" Main.
            string _name = split[1];
            if (_name.IsMeaningful())
            {
                if (tab.Name.IsMeaningful())
                {
                    AppData.DataLoadLog.DebugLine("Tab \"{0}\" name has been overwritten to \"{1}\".", tab.Name, _name);
                }
                tab.Name = _name;
            }
            return tab;
        }

    }
}
