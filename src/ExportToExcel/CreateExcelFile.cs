/*
 * Writes every DataTable of a DataSet into a new .xlsx workbook through the Open XML SDK.
 * CreateExcelDocument adds one worksheet part per table and then registers it in the workbook's
 * Sheets list. MakeRow turns each value array into a row of inline-string cells, and ColumnName
 * supplies the letter half of each cell reference.
 */
using System;
using System.Data;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace ExportToExcel
{
    /// <summary>
    /// Writes a DataSet to an .xlsx file: a sheet per table named after it, a header row of column names, then the rows as text.
    /// </summary>
    public class CreateExcelFile
    {
        /// <summary>Returns true once the file is written; a failure (bad path, file in use) throws to the caller.</summary>
        public static bool CreateExcelDocument(DataSet ds, string xlsxFilePath)
        {
            // Disposing the document at the end of this using block flushes and closes the
            // package, so the file is complete only after the block exits.
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(xlsxFilePath, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookPart = document.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();
                Sheets sheets = workbookPart.Workbook.AppendChild(new Sheets());

                uint sheetId = 1;
                foreach (DataTable table in ds.Tables)
                {
                    WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                    SheetData sheetData = new SheetData();
                    worksheetPart.Worksheet = new Worksheet(sheetData);

                    uint rowIndex = 1;
                    // The header row always takes row 1, even for a table with no rows, so data
                    // starts at row 2; rowIndex++ passes the current number before advancing it.
                    sheetData.AppendChild(MakeRow(rowIndex++, table.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName).ToArray()));
                    foreach (DataRow row in table.Rows)
                        sheetData.AppendChild(MakeRow(rowIndex++, row.ItemArray));

                    sheets.AppendChild(new Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = sheetId++, Name = table.TableName });
                }
                workbookPart.Workbook.Save();
            }
            return true;
        }

        private static Row MakeRow(uint rowIndex, object[] values)
        {
            Row row = new Row { RowIndex = rowIndex };
            for (int i = 0; i < values.Length; i++)
            {
                // Null and DBNull both become empty text, which keeps ToString from being called
                // on a null value.
                string text = values[i] == null || values[i] == DBNull.Value ? "" : values[i].ToString();
                // Inline strings keep the text inside each cell, so no shared-string part is
                // needed; Preserve keeps leading and trailing spaces. For i = 2 in row 3 the
                // reference is "C3".
                row.AppendChild(new Cell(new InlineString(new Text(text) { Space = SpaceProcessingModeValues.Preserve }))
                    { DataType = CellValues.InlineString, CellReference = ColumnName(i) + rowIndex });
            }
            return row;
        }

        // 0 -> A, 25 -> Z, 26 -> AA
        private static string ColumnName(int index)
        {
            string name = "";
            // Shifts the index to 1-based, then takes letters from the right. For 27: 28 gives (27
            // % 26) = 'B', then 27 / 26 = 1 gives 'A', so "AB".
            for (index++; index > 0; index = (index - 1) / 26)
                name = (char)('A' + (index - 1) % 26) + name;
            return name;
        }
    }
}
