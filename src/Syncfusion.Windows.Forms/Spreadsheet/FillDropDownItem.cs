/*
 * Shows the list of fill options after a fill and passes the chosen option to the grid's fill
 * series controller. The constructor builds one menu item per entry of Options, using the entry as
 * the item's Name. Before each opening, the visibility of the series and date items is set from
 * the source range's cells, and the item matching the controller's current option is checked. A
 * click sends the item's Name to FillOptionChanged. Closing the controller's popup also hides this
 * list, and Dispose detaches that handler.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// The button of the fill-options pop-up shown after a fill: its list chooses how the filled
    /// cells are made (copies, a series, formats only, without formats, days, weekdays, months,
    /// years). The name of each choice is the option the fill series controller takes.
    /// </summary>
    public class FillDropDownItem : ToolStripDropDownButton, IDisposable
    {
        /// <summary>
        /// The order here is the order of the menu items. Each entry is the Name compared with
        /// GetFilloption's result and the value handed to FillOptionChanged.
        /// </summary>
        private static readonly string[] Options =
        {
            "CopyCells", "FillSeries", "FillFormattingOnly", "FillWithoutFormatting",
            "FillDays", "FillWeekDays", "FillMonths", "FillYears"
        };

        public FillDropDownItem()
        {
            DisplayStyle = ToolStripItemDisplayStyle.Image;
            BackColor = Color.White;
            DropDown.BackColor = Color.White;
            // LoadIcon gives null when the resource is absent, which leaves the button without an
            // image.
            Image = LoadIcon("Syncfusion.Windows.Forms.Spreadsheet.CopyPaste.Icons.PasteOptions.png");
            ImageScaling = ToolStripItemImageScaling.None;
            foreach (string option in Options)
            {
                // Only the shown text is localized; Name keeps the fixed option string that the
                // handlers rely on.
                ToolStripMenuItem item = new ToolStripMenuItem(OptionText(option))
                {
                    Name = option,
                    CheckOnClick = false,
                    BackColor = Color.White
                };
                item.Click += OptionItem_Click;
                DropDownItems.Add(item);
            }
            // Visibility and checks are recomputed on every opening, so the list reflects the most
            // recent fill rather than the one at construction.
            DropDownOpening += FillDropDownItem_DropDownOpening;
        }

        /// <summary>
        /// Creates the button of the fill options of a grid.
        /// </summary>
        public FillDropDownItem(SpreadsheetGrid grid)
            : this()
        {
            Grid = grid;
            // The Closed handler is attached only if the popup already exists when this
            // constructor runs.
            if (Grid != null && Grid.FillSeriesController != null && Grid.FillSeriesController.FillOptionPopup != null)
                Grid.FillSeriesController.FillOptionPopup.Closed += FillOptionPopup_Closed;
        }

        internal SpreadsheetGrid Grid { get; set; }

        private static Image LoadIcon(string name)
        {
            System.IO.Stream stream = typeof(Spreadsheet).Assembly.GetManifestResourceStream(name);
            return stream == null ? null : new Bitmap(stream);
        }

        private static string OptionText(string option)
        {
            switch (option)
            {
                case "CopyCells": return GridResourceWrapper.FillOption_CopyCells;
                case "FillSeries": return GridResourceWrapper.FillOption_FillSeries;
                case "FillFormattingOnly": return GridResourceWrapper.FillOption_FormatOnly;
                case "FillWithoutFormatting": return GridResourceWrapper.FillOption_WithoutFormat;
                case "FillDays": return GridResourceWrapper.FillOption_FillDays;
                case "FillWeekDays": return GridResourceWrapper.FillOption_FillWeekDays;
                case "FillMonths": return GridResourceWrapper.FillOption_FillMonths;
                // Besides "FillYears", any name not listed above also falls through to the years
                // text.
                default: return GridResourceWrapper.FillOption_FillYears;
            }
        }

        private void FillOptionPopup_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // The list is hidden only when it is open.
            if (DropDown.Visible)
                HideDropDown();
        }

        /// <summary>
        /// Before the list opens: "Fill Series" is offered when the source holds numbers (or
        /// text ending or starting with a digit), the date choices when it holds only dates; the
        /// current option is checked.
        /// </summary>
        private void FillDropDownItem_DropDownOpening(object sender, EventArgs e)
        {
            if (Grid == null || Grid.FillSeriesController == null)
                return;
            string current = Grid.FillSeriesController.GetFilloption();
            bool fillSeries = CanShowFillOption();
            bool dates = CanShowFillDateTimeOption();
            foreach (ToolStripMenuItem item in DropDownItems.OfType<ToolStripMenuItem>())
            {
                if (item.Name == "FillSeries")
                    item.Visible = fillSeries;
                else if (item.Name == "FillDays" || item.Name == "FillWeekDays" || item.Name == "FillMonths" || item.Name == "FillYears")
                    item.Visible = dates;
                // The controller may report "Copy", which is treated as the CopyCells item. The
                // CopyCells, FillFormattingOnly and FillWithoutFormatting items are never hidden
                // here.
                item.Checked = item.Name == current || (current == "Copy" && item.Name == "CopyCells");
            }
        }

        private void OptionItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null || Grid == null || Grid.FillSeriesController == null)
                return;
            // The item's Name, not its localized text, selects the option.
            Grid.FillSeriesController.FillOptionChanged(item.Name);
            HideDropDown();
        }

        /// <summary>
        /// Whether every source cell of the fill holds a date.
        /// </summary>
        internal bool CanShowFillDateTimeOption()
        {
            // Grid and its FillSeriesController must be non-null. The opening handler checks this
            // before calling.
            GridRangeInfo range = Grid.FillSeriesController.TempOriginalRange;
            IWorksheet worksheet = Grid.Worksheet;
            if (range == null || worksheet == null)
                return false;
            // For a whole-column source, only its first column is checked, from the row after Top
            // through the grid's last row. A single cell without a date there returns false.
            if (range.IsCols)
            {
                for (int i = range.Top + 1; i < Grid.RowCount; i++)
                {
                    if (!worksheet[i, range.Left].HasDateTime)
                        return false;
                }
                return true;
            }
            if (range.IsRows)
            {
                for (int i = range.Left + 1; i < Grid.ColumnCount; i++)
                {
                    if (!worksheet[range.Top, i].HasDateTime)
                        return false;
                }
                return true;
            }
            // Otherwise every cell of the rectangle, bounds included, must hold a date. A one-cell
            // range checks just that cell.
            for (int i = range.Top; i <= range.Bottom; i++)
            {
                for (int j = range.Left; j <= range.Right; j++)
                {
                    if (!worksheet[i, j].HasDateTime)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Whether the source of the fill can make a series: it holds a number, or text that
        /// starts or ends with a digit (and no formula).
        /// </summary>
        internal bool CanShowFillOption()
        {
            GridRangeInfo range = Grid.FillSeriesController.TempOriginalRange;
            IWorksheet worksheet = Grid.Worksheet;
            if (range == null || worksheet == null)
                return false;
            // The grid range is converted to an Excel address so the worksheet can report on the
            // whole block at once. A number returns true at once, and a formula ends the check
            // with false before any text is scanned.
            IRange source = worksheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(range, Grid)];
            if (source.HasNumber)
                return true;
            if (source.HasFormula)
                return false;
            // The bounds follow the date check, but every column of a column range is scanned. For
            // example, a row range with Left 2 in a grid with ColumnCount 10 scans columns 3
            // through 9.
            int top = range.IsCols ? range.Top + 1 : range.Top;
            int bottom = range.IsCols ? Grid.RowCount - 1 : range.Bottom;
            int left = range.IsRows ? range.Left + 1 : range.Left;
            int right = range.IsRows ? Grid.ColumnCount - 1 : range.Right;
            for (int i = top; i <= bottom; i++)
            {
                for (int j = left; j <= right; j++)
                {
                    string cellValue = worksheet[i, j].Value;
                    // "Item1" and "2nd" pass, "Item" does not, and null or empty values are
                    // skipped.
                    if (!string.IsNullOrEmpty(cellValue) && (char.IsDigit(cellValue[cellValue.Length - 1]) || char.IsDigit(cellValue[0])))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The Closed handler is removed so the controller's popup no longer calls into this
        /// disposed button. Setting Grid to null makes later handler calls return early.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Grid != null)
            {
                if (Grid.FillSeriesController != null && Grid.FillSeriesController.FillOptionPopup != null)
                    Grid.FillSeriesController.FillOptionPopup.Closed -= FillOptionPopup_Closed;
                Grid = null;
            }
            base.Dispose(disposing);
        }
    }
}
