// Stand-in for DevExpress WinForms (not served by any registry): writes the shown cells of a grid or tree list to an .xlsx workbook (ClosedXML).
using System.Collections.Generic;
using ClosedXML.Excel;

namespace DevExpress.Utils
{
    internal static class XlsxTable
    {
        /// <summary>Writes AHeaders as the first row and ARows below it, each cell as its shown text.</summary>
        internal static void Write(string AFileName, IList<string> AHeaders, IEnumerable<IList<string>> ARows)
        {
            using (XLWorkbook book = new XLWorkbook())
            {
                IXLWorksheet sheet = book.Worksheets.Add("Sheet1");
                for (int c = 0; c < AHeaders.Count; c++) sheet.Cell(1, c + 1).SetValue(AHeaders[c]);
                int r = 2;
                foreach (IList<string> row in ARows)
                {
                    for (int c = 0; c < row.Count; c++) sheet.Cell(r, c + 1).SetValue(row[c] ?? "");
                    r++;
                }
                book.SaveAs(AFileName);
            }
        }
    }
}
