// Stand-in for Microsoft.Office.Interop.Excel, the COM interface of the Microsoft Excel program (a
// host that is not here). It keeps the members the Register Explorer uses over an in-memory
// workbook: an application with its workbooks, a workbook with one worksheet, cells addressed by
// 1-based row and column, the used range read back as a 1-based object[,] and a workbook close
// that raises the application's WorkbookBeforeClose. Under Mono Type.GetTypeFromProgID throws, so
// the program takes its non-Excel path and this is only compiled against.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);

    public class Application
    {
        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; private set; }

        public bool Visible { get; set; }

        /// <summary>
        /// Closes every open workbook, each asking WorkbookBeforeClose first.
        /// </summary>
        public void Quit()
        {
            foreach (Workbook workbook in Workbooks.ToArray())
            {
                workbook.Close();
            }
            Visible = false;
        }

        internal bool RaiseWorkbookBeforeClose(Workbook workbook)
        {
            bool cancel = false;
            WorkbookBeforeClose?.Invoke(workbook, ref cancel);
            return cancel;
        }
    }

    public class Workbooks : IEnumerable<Workbook>
    {
        private readonly Application m_Application;
        private readonly List<Workbook> m_Workbooks = new List<Workbook>();

        internal Workbooks(Application application)
        {
            m_Application = application;
        }

        /// <summary>
        /// A new empty workbook; a template is not supported.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            Workbook workbook = new Workbook(m_Application);
            m_Workbooks.Add(workbook);
            return workbook;
        }

        internal void Remove(Workbook workbook)
        {
            m_Workbooks.Remove(workbook);
        }

        public IEnumerator<Workbook> GetEnumerator()
        {
            return m_Workbooks.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Workbook
    {
        private readonly Application m_Application;

        internal Workbook(Application application)
        {
            m_Application = application;
            ActiveSheet = new Worksheet();
        }

        public object ActiveSheet { get; private set; }

        /// <summary>
        /// A close that a WorkbookBeforeClose handler cancels leaves the workbook open.
        /// </summary>
        public void Close(object SaveChanges = null)
        {
            if (m_Application.RaiseWorkbookBeforeClose(this))
            {
                return;
            }
            m_Application.Workbooks.Remove(this);
        }
    }

    public class Worksheet
    {
        private readonly Dictionary<Tuple<int, int>, object> m_Cells = new Dictionary<Tuple<int, int>, object>();

        public Worksheet()
        {
            Cells = new Range(m_Cells, null);
        }

        public Range Cells { get; private set; }

        /// <summary>
        /// From A1 to the last row and column holding a value.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                int rows = m_Cells.Keys.Select(_key => _key.Item1).DefaultIfEmpty(1).Max();
                int columns = m_Cells.Keys.Select(_key => _key.Item2).DefaultIfEmpty(1).Max();
                return new Range(m_Cells, new Tuple<int, int>(rows, columns));
            }
        }
    }

    public class Range
    {
        private readonly Dictionary<Tuple<int, int>, object> m_Cells;
        private readonly Tuple<int, int> m_Size;

        internal Range(Dictionary<Tuple<int, int>, object> cells, Tuple<int, int> size)
        {
            m_Cells = cells;
            m_Size = size;
        }

        /// <summary>
        /// A cell by 1-based row and column; setting null empties it.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                object value;
                m_Cells.TryGetValue(Key(RowIndex, ColumnIndex), out value);
                return value;
            }
            set
            {
                if (value == null)
                    m_Cells.Remove(Key(RowIndex, ColumnIndex));
                else
                    m_Cells[Key(RowIndex, ColumnIndex)] = value;
            }
        }

        /// <summary>
        /// The values of a sized range as an object[,] whose both dimensions start at 1, with null
        /// for an empty cell.
        /// </summary>
        public object Value2
        {
            get
            {
                int rows = m_Size == null ? 1 : m_Size.Item1;
                int columns = m_Size == null ? 1 : m_Size.Item2;
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { rows, columns }, new int[] { 1, 1 });
                for (int row = 1; row <= rows; row++)
                {
                    for (int column = 1; column <= columns; column++)
                    {
                        values[row, column] = this[row, column];
                    }
                }
                return values;
            }
        }

        public void ClearContents()
        {
            m_Cells.Clear();
        }

        private static Tuple<int, int> Key(object row, object column)
        {
            return new Tuple<int, int>(Convert.ToInt32(row), Convert.ToInt32(column));
        }
    }
}
