/*
 * Grid adding a header sort glyph driven by RowSortOrder and SortColumnIndex, column-width
 * helpers, projections of rows to their bound items, and two flags that swallow events. While
 * IsDataBinding is set, header clicks, cell double-clicks and cell mouse-enter never reach the
 * base handlers; RaiseNoSelectionChangedEvent does the same for SelectionChanged. Setting the sort
 * properties only redraws glyphs and reorders no rows.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using TelneVo;

namespace TelneVo.Library.GUI
{
    public class DataGridViewEx : DataGridView
    {
        #region Properties

        private SortOrder m_RowSortOrder = SortOrder.None;
        public SortOrder RowSortOrder
        {
            get { return m_RowSortOrder; }
            set
            {
                // Equal values return early so header glyphs are rebuilt only on a real change.
                if (m_RowSortOrder == value) { return; }

                m_RowSortOrder = value;
                UpdateColumnHeaderSortIndicator();
            }
        }

        /// <summary>
        /// Defaults to 0, so the first column shows the glyph as soon as RowSortOrder leaves None.
        /// </summary>
        private int m_SortColumnIndex;

        public int SortColumnIndex
        {
            get { return m_SortColumnIndex; }
            set
            {
                if (m_SortColumnIndex == value) { return; }

                m_SortColumnIndex = value;
                UpdateColumnHeaderSortIndicator();
            }
        }

        #endregion

        public bool RaiseNoSelectionChangedEvent { get; set; }

        public bool IsDataBinding { get; set; }

        /// <summary>
        /// Lazy: each enumeration reads the current rows, and a row with no bound item yields null.
        /// </summary>
        public IEnumerable<object> DataBoundItems { get { return Rows.Cast<DataGridViewRow>().Select(_row=>_row.DataBoundItem); } }

        public IEnumerable<object> SelectedDataBoundItems { get { return SelectedRows.Cast<DataGridViewRow>().Select(_row => _row.DataBoundItem); } }

        public DataGridViewEx()
        {
        }

        public void FixColumnWidth()
        {
            // The last column is skipped so its sizing mode is left as is; each width is read
            // before switching to None so the column keeps its shown size.
            for (int columnIdx = 0; columnIdx < Columns.Count - 1; columnIdx++)
            {
                int width = Columns[columnIdx].Width;
                Columns[columnIdx].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                Columns[columnIdx].Width = width;
            }
        }

        public void AutoResizeColumnWidth()
        {
            if (Columns.Count < 1) { return; }

            for (int columnIdx = 0; columnIdx < Columns.Count - 1; columnIdx++)
            {
                Columns[columnIdx].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            }
            // All other columns fit their cells and the last fills the remaining width; with a
            // single column only this line applies.
            Columns[Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        #region Private methods
        
        private void UpdateColumnHeaderSortIndicator()
        {
            foreach (DataGridViewColumn column in Columns)
            {
                // All glyphs are cleared first so a previous sort column loses its arrow, and an
                // index outside the columns leaves none shown.
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }

            if (!SortColumnIndex.InRange(0, Columns.Count)) { return; }
            Columns[SortColumnIndex].HeaderCell.SortGlyphDirection = RowSortOrder;
        }

        #endregion

        #region Overrides

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // Don't invoke header click for list data binding
            if (IsDataBinding) { return; }
            base.OnColumnHeaderMouseClick(e);
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            // Don't invoke double-click for list data binding
            if (IsDataBinding) { return; }
            base.OnCellDoubleClick(e);
        }

        protected override void OnCellMouseEnter(DataGridViewCellEventArgs e)
        {
            // Don't invoke mouse enter for list data binding
            if (IsDataBinding) { return; }

            base.OnCellMouseEnter(e);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            // Don't raise the event while it is suppressed
            if (RaiseNoSelectionChangedEvent) { return; }
            base.OnSelectionChanged(e);
        }

        #endregion
    }
}
