// The Register Explorer's View in Excel mode: the Import/Export list opened in a new worksheet of
// Microsoft Excel, which Reload reads back and whose workbook close ends the session.
using System.Collections.Generic;

using TelneVo.Data;
using Excel = Microsoft.Office.Interop.Excel;

namespace TelneVo.Extensions.RegExplorer2
{
    public partial class RegExplorer2
    {
        #region Excel Interop
        /// <summary>
        /// The worksheet is laid out like a saved CSV file: the header row, then slave, register
        /// address, register name and value per register. Excel is started on first use and shown.
        /// </summary>
        private void OpenExcelWorksheet(IEnumerable<ProgramData.Register> registers)
        {
            if (ExcelApp == null)
            {
                ExcelApp = new Excel.Application();
                ExcelApp.WorkbookBeforeClose += OnWorkbookBeforeClose;
            }

            Excel.Workbooks workbooks = ExcelApp.Workbooks;
            ExcelWorkbook = workbooks.Add();
            ReleaseComObject(workbooks);
            ExcelWorksheet = (Excel.Worksheet)ExcelWorkbook.ActiveSheet;

            int row = 1;
            SetCellValues(row++, CLIPBOARD_HEADER);
            foreach (ProgramData.Register register in registers)
            {
                SetCellValues(row++, register.Slave.GetAddressHexString(), register.GetAddressHexString(), register.Name, register.GetBitValueHexString());
            }

            ExcelApp.Visible = true;
        }
        #endregion
    }
}
