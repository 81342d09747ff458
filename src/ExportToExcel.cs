using System.Data;
using ClosedXML.Excel;

namespace LORMERIA
{
    static class DataTableExcel
    {
        /// <summary>
        /// Writes the table to an Excel workbook at path + ".xlsx", with the column names as the
        /// first row when header is true.
        /// </summary>
        public static void ExportToExcel(this DataTable tb, string path, bool header)
        {
            using (XLWorkbook wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.Worksheets.Add("Arkusz1");
                int row = 1;
                if (header)
                {
                    for (int c = 0; c < tb.Columns.Count; c++) ws.Cell(row, c + 1).Value = tb.Columns[c].ColumnName;
                    row++;
                }
                ws.Cell(row, 1).InsertData(tb);
                wb.SaveAs(path + ".xlsx");
            }
        }
    }
}
