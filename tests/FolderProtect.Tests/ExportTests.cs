using System.Data;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;

namespace FolderProtect.Tests
{
    public class ExportTests
    {
        [Fact]
        public void ExcelHasASheetPerTableWithHeaderAndRows()
        {
            var ds = new DataSet();
            DataTable log = ds.Tables.Add("Log");
            log.Columns.Add("Process");
            log.Columns.Add("Count", typeof(int));
            log.Rows.Add(" cam.exe ", 3);
            ds.Tables.Add("Empty").Columns.Add("Name");
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");

            Assert.True(ExportToExcel.CreateExcelFile.CreateExcelDocument(ds, path));

            using (var doc = SpreadsheetDocument.Open(path, false))
            {
                WorkbookPart book = doc.WorkbookPart;
                Assert.Equal(new[] { "Log", "Empty" }, book.Workbook.Descendants<Sheet>().Select(s => s.Name.Value));
                var sheet = (WorksheetPart)book.GetPartById(book.Workbook.Descendants<Sheet>().First().Id);
                var rows = sheet.Worksheet.Descendants<Row>().Select(r => r.Elements<Cell>().Select(c => c.InnerText).ToArray()).ToArray();
                Assert.Equal(new[] { "Process", "Count" }, rows[0]);
                Assert.Equal(new[] { " cam.exe ", "3" }, rows[1]);
            }
        }
    }
}
