/*
 * Checks workbook files the spreadsheet relies on. A saved workbook's package must hold a
 * calculation chain and a custom XML part that can be read straight from the zip and that survive
 * reopening. Number formats must be classed by the kind of value they show.
 */
using System.IO;
using System.Text;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Xunit;

namespace Uwp.Tests
{
    public class WorkbookPackageTests
    {
        /// <summary>
        /// A workbook the spreadsheet saves carries the list of its formula cells (its calculation
        /// chain) and its custom XML data, which the spreadsheet reads back from the package when
        /// it opens the workbook again.
        /// </summary>
        [Fact]
        public void SavedWorkbookCarriesItsFormulaCellsAndCustomXml()
        {
            byte[] customData = Encoding.UTF8.GetBytes("<FormulaCells><CellAddress r=\"A3\" i=\"Sheet1\" /></FormulaCells>");
            var saved = new MemoryStream();
            using (var engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(1);
                IWorksheet sheet = book.Worksheets[0];
                sheet[1, 1].Number = 2;
                sheet[2, 1].Number = 3;
                sheet[3, 1].Formula = "=A1+A2";
                book.CustomXmlparts.Add("SpreadsheetCalcChain").Data = customData;
                book.SaveAs(saved);
            }

            saved.Position = 0;
            var archive = new ZipArchiveExt();
            // The archive gets a copy of the saved bytes, so reading it leaves saved untouched for
            // the reopen below.
            archive.Open(new MemoryStream(saved.ToArray()), false);
            // GetAllRelation fills XMLItems with the package's parts keyed by their kind, and the
            // indexer then opens a part from its entry.
            archive.GetAllRelation();
            Assert.True(archive.XMLItems.ContainsKey("Workbook"));
            Assert.True(archive.XMLItems.ContainsKey("CalcChain"));
            Assert.True(archive.XMLItems.ContainsKey("Custom"));
            using (var reader = new StreamReader(archive[archive.XMLItems["CalcChain"]].DataStream))
                Assert.Contains("r=\"A3\"", reader.ReadToEnd());

            using (var engine = new ExcelEngine())
            {
                // The stream is rewound so Open starts at the package's first byte.
                saved.Position = 0;
                IWorkbook opened = engine.Excel.Workbooks.Open(saved);
                Assert.Equal(1, opened.CustomXmlparts.Count);
                Assert.Equal(customData, opened.CustomXmlparts[0].Data);
                Assert.Equal("=A1+A2", opened.Worksheets[0][3, 1].Formula);
            }
        }

        [Theory]
        [InlineData("General", ExcelFormatType.General)]
        [InlineData("@", ExcelFormatType.Text)]
        [InlineData("0.00", ExcelFormatType.Number)]
        [InlineData("#,##0", ExcelFormatType.Number)]
        [InlineData("m/d/yyyy", ExcelFormatType.DateTime)]
        [InlineData("0.00%", ExcelFormatType.Percentage)]
        [InlineData("0.00E+00", ExcelFormatType.Exponential)]
        public void NumberFormatsTellTheKindOfValueTheyShow(string format, ExcelFormatType expected)
        {
            using (var engine = new ExcelEngine())
            {
                IRange cell = engine.Excel.Workbooks.Create(1).Worksheets[0][1, 1];
                // Setting the format string alone is enough for FormatType to report its class,
                // and each of these formats gets a different one.
                cell.NumberFormat = format;
                Assert.Equal(expected, cell.CellStyle.NumberFormatSettings.FormatType);
            }
        }
    }
}
