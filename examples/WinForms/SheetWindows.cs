using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.XlsIO;

namespace WinFormsExample
{
    /// <summary>
    /// The spreadsheet's window of the example.
    /// </summary>
    public partial class MainForm
    {
        private void AddSheetButtons(FlowLayoutPanel buttons)
        {
            buttons.Controls.Add(ToolButton("Spreadsheet", () => new SpreadsheetWindow()));
        }
    }

    /// <summary>
    /// A spreadsheet (formula bar, grid, sheet tabs) under its ribbon, showing a small sales
    /// workbook: items with their price, quantity and total in formulas, the sum of the totals,
    /// and a picture of the quantities.
    /// </summary>
    public class SpreadsheetWindow : Form
    {
        public SpreadsheetWindow()
        {
            Text = "Spreadsheet";
            // The window fills the screen (the ribbon's Home tab needs about 1400 pixels): a
            // window manager maximizes it; without one, as under Xvfb, it takes the working area.
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            WindowState = FormWindowState.Maximized;
            Spreadsheet = new Spreadsheet { Dock = DockStyle.Fill };
            Controls.Add(Spreadsheet);
            Ribbon = new SpreadsheetRibbon { Spreadsheet = Spreadsheet };
            Controls.Add(Ribbon);
        }

        public Spreadsheet Spreadsheet { get; private set; }

        public SpreadsheetRibbon Ribbon { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Spreadsheet.Open(SalesWorkbook());
        }

        /// <summary>
        /// The workbook shown: a sheet of sales with formulas, and a sheet of notes.
        /// </summary>
        public static Stream SalesWorkbook()
        {
            using (var engine = new ExcelEngine())
            {
                IWorkbook book = engine.Excel.Workbooks.Create(2);
                IWorksheet sheet = book.Worksheets[0];
                sheet.Name = "Sales";
                string[] headers = { "Item", "Price", "Quantity", "Total" };
                for (int c = 0; c < headers.Length; c++)
                {
                    sheet.Range[1, c + 1].Text = headers[c];
                    sheet.Range[1, c + 1].CellStyle.Font.Bold = true;
                }
                string[] items = { "Pens", "Paper", "Ink", "Paper" };
                double[] prices = { 2, 5, 12, 5 };
                double[] quantities = { 10, 4, 1, 2 };
                for (int i = 0; i < items.Length; i++)
                {
                    int row = i + 2;
                    sheet.Range[row, 1].Text = items[i];
                    sheet.Range[row, 2].Number = prices[i];
                    sheet.Range[row, 3].Number = quantities[i];
                    sheet.Range[row, 4].Formula = "=B" + row + "*C" + row;
                }
                sheet.Range["C6"].Text = "Sum";
                sheet.Range["D6"].Formula = "=SUM(D2:D5)";
                using (Stream picture = QuantitiesPicture(quantities))
                {
                    sheet.Pictures.AddPicture(2, 6, picture);
                }
                book.Worksheets[1].Name = "Notes";
                book.Worksheets[1].Range["A1"].Text = "The sum of the totals is in Sales!D6.";
                var stream = new MemoryStream();
                book.SaveAs(stream);
                stream.Position = 0;
                return stream;
            }
        }

        /// <summary>
        /// A picture for the sheet (a graphic cell to select, move and resize): one bar per quantity.
        /// </summary>
        private static Stream QuantitiesPicture(double[] quantities)
        {
            var png = new MemoryStream();
            using (var bitmap = new Bitmap(120, 80))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.DrawRectangle(Pens.Gray, 0, 0, 119, 79);
                int width = 100 / quantities.Length;
                for (int i = 0; i < quantities.Length; i++)
                {
                    int height = (int)(70 * quantities[i] / 10);
                    g.FillRectangle(Brushes.SteelBlue, 10 + i * width, 75 - height, width - 6, height);
                }
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            png.Position = 0;
            return png;
        }
    }
}
