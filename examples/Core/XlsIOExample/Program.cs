/*
 * Writes a small workbook to disk, then opens the saved file in a second, separate engine. It
 * prints the cells, the formula with its value, and the style, so everything printed is what came
 * back from the .xlsx file. A pivot of an in-memory list runs last.
 */
using System;
using System.IO;
using Syncfusion.XlsIO;

namespace XlsIOExample
{
    /// <summary>
    /// Creates a workbook with values, a formula and a style, saves it as .xlsx, opens the file
    /// again and prints what came back; then pivots a small list (PivotExample).
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // With no argument, the file goes to the temp folder under a fixed name.
            string path = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "XlsIOExample.xlsx");
            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(1);
                IWorksheet sheet = book.Worksheets[0];
                sheet.Name = "Sales";
                sheet.Range["A1"].Text = "Item";
                sheet.Range["B1"].Text = "Amount";
                sheet.Range["A2"].Text = "Apples";
                sheet.Range["B2"].Number = 120.5;
                sheet.Range["A3"].Text = "Pears";
                sheet.Range["B3"].Number = 80;
                sheet.Range["A4"].Text = "Total";
                // Evaluates to (120.5 + 80) * 2 = 401.
                sheet.Range["B4"].Formula = "=SUM(B2:B3)*2";
                IStyle header = sheet.Range["A1:B1"].CellStyle;
                header.Font.Bold = true;
                header.Color = System.Drawing.Color.FromArgb(255, 255, 235, 156);
                sheet.Range["B2:B4"].NumberFormat = "#,##0.00";
                book.SaveAs(path);
                Console.WriteLine("Saved " + path);
            }

            using (ExcelEngine engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Open(path);
                IWorksheet sheet = book.Worksheets["Sales"];
                Console.WriteLine("Sheet: " + sheet.Name + ", used range " + sheet.UsedRange.AddressLocal);
                // The loop covers exactly the four rows written above.
                for (int row = 1; row <= 4; row++)
                    Console.WriteLine("  " + sheet[row, 1].Text + "\t" + sheet[row, 2].DisplayText);
                IRange total = sheet.Range["B4"];
                // FormulaNumberValue is the computed result, 401 here.
                Console.WriteLine("Formula B4: " + total.Formula + " = " + total.FormulaNumberValue);
                IStyle style = sheet.Range["A1"].CellStyle;
                Console.WriteLine("Style A1: bold " + style.Font.Bold + ", fill " + style.Color.R + "," + style.Color.G + "," + style.Color.B + "; B2 format " + sheet.Range["B2"].NumberFormat);
            }

            PivotExample.Run();
            return 0;
        }
    }
}
