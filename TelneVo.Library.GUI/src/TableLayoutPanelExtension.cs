/*
 * Extension methods that empty a TableLayoutPanel, measure the width a column needs, and give a
 * range of rows one common absolute height. Sizes come from each cell control's PreferredSize plus
 * its margins.
 */
namespace TelneVo.Library.GUI
{
    using System;
    using System.Linq;
    using System.Windows.Forms;

    public static class TableLayoutPanelExtension
    {
        /// <summary>
        /// Layout is suspended while controls, rows and columns are removed, then performed once at
        /// the end.
        /// </summary>
        public static void DeleteAllCells(this TableLayoutPanel tableLayoutPanel, bool disposingCellControl = true)
        {
            tableLayoutPanel.SuspendLayout();

            if (disposingCellControl)
            {
                // Removes controls from the front one at a time and disposes each after it leaves
                // the panel. The else branch only detaches them and leaves disposal to the caller.
                while (tableLayoutPanel.Controls.Count > 0)
                {
                    Control control = tableLayoutPanel.Controls[0];
                    tableLayoutPanel.Controls.RemoveAt(0);
                    control.Dispose();
                }
            }
            else
            {
                tableLayoutPanel.Controls.Clear();
            }

            tableLayoutPanel.RowCount = 0;
            tableLayoutPanel.RowStyles.Clear();

            tableLayoutPanel.ColumnCount = 0;
            tableLayoutPanel.ColumnStyles.Clear();

            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
        }

        /// <summary>
        /// Returns the widest preferred width plus horizontal margin and padding among the column's
        /// cells, e.g. 80 + 6 + 4 = 90. A column without controls gives 0.
        /// </summary>
        public static int PreferredColumnWidth(this TableLayoutPanel tableLayoutPanel, int column)
        {
            int maximumPreferredSize = 0;

            for (int row = 0; row < tableLayoutPanel.RowCount; row++)
            {
                Control control = tableLayoutPanel.GetControlFromPosition(column, row);
                if (control != null)
                {
                    int controlPreferredSize = control.PreferredSize.Width;
                    controlPreferredSize += control.Margin.Horizontal;
                    controlPreferredSize += control.Padding.Horizontal;
                    maximumPreferredSize = Math.Max(maximumPreferredSize, controlPreferredSize);
                }
            }

            return maximumPreferredSize;
        }

        /// <summary>
        /// The rows from start to start + count - 1, cut off at RowCount, all get the height of the
        /// tallest control among them plus its vertical margin. For example, heights 20, 30 and 25
        /// with margins of 6 make each row 36. RowStyles must already hold an entry for every row
        /// in the range, because entries are replaced by index and never added. A count of 0 or
        /// less changes nothing.
        /// </summary>
        public static void DistributeRows(this TableLayoutPanel tableLayoutPanel, int start, int count)
        {
            int maximumPreferredSize = 0;
            for (int row = start; row < Math.Min(tableLayoutPanel.RowCount, start + count); row++)
            {
                for (int column = 0; column < tableLayoutPanel.ColumnCount; column++)
                {
                    Control control = tableLayoutPanel.GetControlFromPosition(column, row);
                    if (control == null) continue;
                    int controlPreferredSize = control.PreferredSize.Height + control.Margin.Vertical;
                    maximumPreferredSize = Math.Max(maximumPreferredSize, controlPreferredSize);
                }
            }

            for (int row = start; row < Math.Min(tableLayoutPanel.RowCount, start + count); row++)
            {
                tableLayoutPanel.RowStyles[row] = new RowStyle(SizeType.Absolute, maximumPreferredSize);
            }
        }

        public static void DistributeRows(this TableLayoutPanel tableLayoutPanel)
        {
            tableLayoutPanel.DistributeRows(start: 0, count: tableLayoutPanel.RowCount);
        }
    }
}
