/*
 * Converts a loaded XlsIO workbook into SpreadsheetGrid instances and supplies the per-cell style
 * conversions that rendering uses. ImportExcelToGrid walks the tab sheets and builds one grid per
 * worksheet or chart sheet. It registers each worksheet with the formula engine, then calls
 * ImportWorksheetToGrid, which sizes rows and columns and then applies merges, pictures, text
 * boxes and charts; those later steps only ever raise RowCount and ColumnCount. Grid index 0 holds
 * the header row and column, so worksheet row numbers are used directly as grid row indices. The
 * remaining helpers translate number formats, alignments, indents, borders, colours and
 * conditional formats from XlsIO types to grid types. The four border helpers cache pens in the
 * column's Borders array and pick the wider of the two borders on a shared edge.
 */
namespace Syncfusion.UI.Xaml.Spreadsheet.Converter
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices.WindowsRuntime;
    using Syncfusion.UI.Xaml.CellGrid;
    using Syncfusion.UI.Xaml.Grid;
    using Syncfusion.UI.Xaml.Grid.ScrollAxis;
    using Syncfusion.UI.Xaml.Grid.Utility;
    using Syncfusion.UI.Xaml.Spreadsheet.GraphicCells;
    using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
    using Syncfusion.XlsIO;
    using Syncfusion.XlsIO.Implementation;
    using Syncfusion.XlsIO.Implementation.Shapes;
    using Windows.ApplicationModel;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Media.Imaging;
    using Image = Syncfusion.XlsIO.Image;

    /// <summary>
    /// ImportExtension class used to convert excel file to SpreadsheetGrid
    /// </summary>
    public static class SpreadsheetImportExtension
    {
        /// <summary>
        /// SheetFamilyId refers to maintain the formulaengine in spreadsheet for each grid.
        /// </summary>
        internal static int SheetFamilyId = 1;
        
        /// <summary>
        /// Returns an array with one slot per tab sheet, in workbook order. A slot stays null when
        /// its sheet is neither a worksheet nor a chart. The SheetFamilyId parameter hides the
        /// static field of the same name, so the value passed in is the one each worksheet is
        /// registered under. The zoom set here is derived again, after clamping, inside
        /// ResetHeightAndWidth.
        /// </summary>
        internal static SpreadsheetGrid[] ImportExcelToGrid(this WeltaTro spreadsheet, IWorkbook workbook, int SheetFamilyId)
        {
            var gridObjects = new SpreadsheetGrid[workbook.TabSheets.Count];

            for (int i = 0; i < workbook.TabSheets.Count; i++)
            {
                ITabSheet sheet = workbook.TabSheets[i];
                // Sheets are tested by interface: a worksheet goes through the full import, while
                // a chart sheet gets a display-only grid. The index i keeps each grid at its
                // sheet's tab position.
                if (sheet is IWorksheet)
                {
                    IWorksheet worksheet = sheet as IWorksheet;
                    var grid = new SpreadsheetGrid();
                    // Zoom is a percentage, so 100 gives a ZoomFactor of 1 and 150 gives 1.5.
                    grid.ZoomFactor = worksheet.Zoom / 100d;
                    grid.Worksheet = worksheet;
                    grid.SheetName = worksheet.Name;
                    grid.Spreadsheet = spreadsheet;

                    // Need set CopyPaste value before the Grid column load.
                    grid.GraphicModel.CopyPaste = spreadsheet.GraphicCopyPaste;

                    // Registration runs before ImportWorksheetToGrid, so the grid is already known
                    // to the engine under the worksheet name while its rows, merges and graphics
                    // are imported.
                    FormulaHelper.RegisterIntoFormulaEngine(grid, worksheet.Name, SheetFamilyId);

                    grid.ImportWorksheetToGrid(worksheet);
                    gridObjects[i] = grid;

                }
                else if (sheet is IChart)
                {
                    // A chart sheet gets a bare grid with no Worksheet, no SheetName and no
                    // formula registration. ImportChartToGrid then turns it into a single chart
                    // display.
                    IChart chart = sheet as IChart;
                    var grid = new SpreadsheetGrid();
                    grid.Spreadsheet = spreadsheet;

                    ImportChartToGrid(chart, grid);
                    gridObjects[i] = grid;
                }
            }

            return gridObjects;
        }

        /// <summary>
        /// Import excel worksheet data to Grid
        /// </summary>
        /// <param name="grid">The spreadsheet grid instance</param>
        /// <param name="sheet">The excel worksheet object</param>
        public static void ImportWorksheetToGrid(this SpreadsheetGrid grid, IWorksheet sheet)
        {
            // Both arguments are checked before any property is touched, so a null argument leaves
            // the grid unchanged.
            if (sheet == null)
                throw new ArgumentNullException(nameof(sheet));
            if (grid == null)
                throw new ArgumentNullException(nameof(grid));

            grid.ShowGridLines = sheet.IsGridLinesVisible;
            grid.IsRowColumnHeaderVisible = sheet.IsRowColumnHeadersVisible;
            // The +1 accounts for the header row and column at index 0, so FirstVisibleRow 0 gives
            // FrozenRows 1. When the sheet has freeze panes, ImportRowsAndColumns replaces these
            // values with the split positions.
            grid.FrozenRows = sheet.FirstVisibleRow + 1;
            grid.FrozenColumns = sheet.FirstVisibleColumn + 1;
            // Order matters here. ImportRowsAndColumns sets the base counts along with every row
            // height and column width. The following steps can only raise RowCount and ColumnCount
            // to fit merges and shapes, so any rows or columns they add keep the default sizes.
            ImportRowsAndColumns(sheet, grid);
            ImportMergesToGrid(sheet, grid);
            // ImportImagesToGrid is async void, so this call returns at its first await. The
            // remaining steps may therefore run before any picture has been added to the grid.
            ImportImagesToGrid(sheet, grid);
            ImportTextBoxesToGrid(sheet, grid);
            ImportChartsToGrid(sheet, grid);
        }

        /// <summary>
        /// Makes the grid display-only: gridlines, headers, selection and editing are turned off,
        /// and the chart is its only graphic object. The GraphicObject gets no shape and no image,
        /// because the chart itself is the content.
        /// </summary>
        private static void ImportChartToGrid(IChart chart, SpreadsheetGrid grid)
        {
            grid.ShowGridLines = false;
            grid.AllowSelection = false;
            grid.AllowEditing = false;
            grid.IsRowColumnHeaderVisible = false;

            GraphicObject graphic = new GraphicObject(null, null);
            graphic.Chart = chart;
            grid.GraphicModel.GraphicObjects.Add(graphic);
        }

        /// <summary>
        /// Decodes each visible picture's ImageData bytes into a BitmapImage through a MemoryStream
        /// and adds it as a GraphicObject. Hidden pictures and pictures without an Image are
        /// skipped. The foreach casts every item of Pictures to BitmapShapeImpl.
        /// </summary>
        private static async void ImportImagesToGrid(IWorksheet sheet, SpreadsheetGrid grid)
        {
            foreach (BitmapShapeImpl shape in sheet.Pictures)
            {
                Image pic = shape.Picture;

                if (pic != null && shape.IsShapeVisible)
                {
                    BitmapImage bitmap = new BitmapImage();
                    var TempStream = new MemoryStream(pic.ImageData);
                    // Rewinds to the start before wrapping the stream for SetSourceAsync, so
                    // decoding begins at the first byte.
                    TempStream.Seek(0, SeekOrigin.Begin);

                    // The await happens once per picture, so pictures are decoded one after
                    // another in collection order.
                    await bitmap.SetSourceAsync(TempStream.AsRandomAccessStream());
                    GraphicObject graphic = new GraphicObject(shape, bitmap);
                    grid.GraphicModel.GraphicObjects.Add(graphic);
                    // Grows the grid so the picture's bottom row has a grid index: BottomRow 30
                    // with RowCount 20 gives RowCount 31. Counts are never lowered here, and the
                    // column check works the same way.
                    if (shape.BottomRow >= grid.RowCount)
                    {
                        grid.RowCount = shape.BottomRow + 1;
                    }

                    if (shape.RightColumn >= grid.ColumnCount)
                    {
                        grid.ColumnCount = shape.RightColumn + 1;
                    }

                    bitmap = null;
                }
            }
        }

        /// <summary>
        /// Adds each visible text box as a GraphicObject that carries its plain text. Items that
        /// are not TextBoxShapeImpl are skipped by the as-cast. The grid grows to reach each box's
        /// bottom row and right column, in the same way as for pictures.
        /// </summary>
        private static void ImportTextBoxesToGrid(IWorksheet sheet, SpreadsheetGrid grid)
        {
            ITextBoxes textboxes = sheet.TextBoxes;

            for (int i = 0; i < textboxes.Count; i++)
            {
                TextBoxShapeImpl currentTextBox = textboxes[i] as TextBoxShapeImpl;
                if (currentTextBox != null && currentTextBox.IsShapeVisible)
                {
                    // Only the plain string is passed to the GraphicObject; the RichText
                    // formatting runs are not.
                    string text = currentTextBox.RichText.Text;
                    GraphicObject graphic = new GraphicObject(currentTextBox, text);

                    grid.GraphicModel.GraphicObjects.Add(graphic);
                    if (currentTextBox.BottomRow >= grid.RowCount)
                    {
                        grid.RowCount = currentTextBox.BottomRow + 1;
                    }

                    if (currentTextBox.RightColumn >= grid.ColumnCount)
                    {
                        grid.ColumnCount = currentTextBox.RightColumn + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Turns embedded chart shapes into GraphicObjects with no image, with the shape itself
        /// assigned as Chart. The as-cast to IChart gives null for a shape that does not implement
        /// it. Hidden charts are skipped, and the grid grows to cover each chart's bottom-right
        /// cell.
        /// </summary>
        private static void ImportChartsToGrid(IWorksheet sheet, SpreadsheetGrid grid)
        {
            IChartShapes charts = sheet.Charts;
            for (int i = 0; i < charts.Count; i++)
            {
                ShapeImpl currentChart = charts[i] as ShapeImpl;
                if (currentChart != null && currentChart.IsShapeVisible)
                {
                    GraphicObject graphic = new GraphicObject(currentChart,null);
                    graphic.Chart = currentChart as Syncfusion.XlsIO.IChart;
                    grid.GraphicModel.GraphicObjects.Add(graphic);
                    if (currentChart.BottomRow >= grid.RowCount)
                    {
                        grid.RowCount = currentChart.BottomRow + 1;
                    }

                    if (currentChart.RightColumn >= grid.ColumnCount)
                    {
                        grid.ColumnCount = currentChart.RightColumn + 1;
                    }
                }
            }
        }

        /// <summary>
        /// Sizes the grid from the used range and applies frozen panes and header visibility. It
        /// then hands off to ResetHeightAndWidth for the individual row heights and column widths.
        /// </summary>
        private static void ImportRowsAndColumns(IWorksheet sheet, SpreadsheetGrid grid)
        {
            IRange usedRange = sheet.UsedRange;
            // Index 0 is the header, so a used range ending at column 8 gives ColumnCount 9. A
            // LastColumn or LastRow below 1 leaves a count of 1, which is just the header.
            grid.ColumnCount = usedRange.LastColumn < 1 ? 1 : usedRange.LastColumn + 1;
            grid.RowCount = usedRange.LastRow < 1 ? 1 : usedRange.LastRow + 1;

            if (sheet.IsFreezePanes)
            {
                // The split counts exclude the header, so a horizontal split after two rows gives
                // FrozenRows 3.
                grid.FrozenRows = sheet.HorizontalSplit + 1;
                grid.FrozenColumns = sheet.VerticalSplit + 1;
            }

            if (!sheet.IsRowColumnHeadersVisible)
            {
                // The header column width is zeroed here. The header row height is reassigned from
                // the zoom inside ResetHeightAndWidth, which runs next.
                grid.RowHeights[0] = 0;
                grid.ColumnWidths[0] = 0;
            }

            // Called last so it sees the counts set above and can still grow them to reach stored
            // rows and described columns.
            grid.ResetHeightAndWidth(sheet);
        }

        /// <summary>
        /// Rebuilds every row height and column width from the worksheet at its current zoom. Along
        /// the way it grows RowCount and ColumnCount to reach every stored row record and described
        /// column, then caps both counts at the workbook limits plus the header. Rows and columns
        /// without their own data fall back to DefaultLineSize. The casts to WorksheetImpl and
        /// WorkbookImpl mean it expects XlsIO's own implementations.
        /// </summary>
        internal static void ResetHeightAndWidth(this SpreadsheetGrid grid, IWorksheet sheet)
        {
            // Updates are suspended for the whole rebuild, which can set many line sizes, and
            // resumed at the end of the method. Both pairs of calls must stay matched.
            grid.RowHeights.SuspendUpdates();
            grid.ColumnWidths.SuspendUpdates();
            var worksheet = sheet as WorksheetImpl;
            var workbook = sheet.Workbook as WorkbookImpl;
            // A zoom below 50 is raised to 50 on the worksheet itself, so the stored value changes
            // too. For example, 40 becomes 50, giving a ZoomFactor of 0.5 and a header row 10
            // pixels tall.
            if (worksheet.Zoom < 50)
            {
                worksheet.Zoom = 50;
            }

            // Derived again after the clamp so that every size below uses the same factor.
            grid.ZoomFactor = worksheet.Zoom / 100d;
            grid.RowHeights[0] = (20 * grid.ZoomFactor);
            // In the designer the XlsIO measurements are not used. Fixed defaults of 20 pixels per
            // row and 64 per column apply, and these are not scaled by zoom.
            bool isXlsIORestrictionsSkipped = DesignMode.DesignModeEnabled;
            // Outside the designer, the default row height is the worksheet's standard height in
            // points converted to pixels and scaled by zoom. The default width is the standard
            // width passed through ColumnWidthToPixels and scaled the same way.
            grid.RowHeights.DefaultLineSize = isXlsIORestrictionsSkipped ? 20 : ApplicationImpl.ConvertToPixels(worksheet.StandardHeight, MeasureUnits.Point) * grid.ZoomFactor;
            grid.ColumnWidths.DefaultLineSize = isXlsIORestrictionsSkipped ? 64 : worksheet.ColumnWidthToPixels(worksheet.StandardWidth) * grid.ZoomFactor;
            // j is the 1-based worksheet row and also the grid row index, because grid row 0 is
            // the header. The record table is 0-based, hence the j - 1 lookup. Rows without a
            // record keep the default height.
            for (int j = 1; j <= worksheet.CellRecords.Table.Rows.GetCount(); j++)
            {
                var row = worksheet.CellRecords.Table.Rows[j - 1];

                if (row != null)
                {
                    // A stored record beyond the current count grows the grid to include it; a
                    // record at row 500 with RowCount 100 gives RowCount 501.
                    if (j >= grid.RowCount)
                    {
                        grid.RowCount = j + 1;
                    }

                    double height;
                    // The height in points comes from the first matching case. Hidden rows get 0.
                    // The record height, held in twentieths of a point and divided by 20, is used
                    // for auto-height or bad-font-height rows. It is also used for rows equal to a
                    // custom standard height whose column span has no positive rotation, and for
                    // wrapped rows that are not merged. Rows without their own height get the
                    // standard height when the workbook is not IsCreated, not 97-2003 format and
                    // not converting. Any other row takes GetRowHeight, truncated to a whole
                    // number.
                    if (row.IsHidden)
                    {
                        height = 0;
                    }
                    else if (row.AutoHeight || row.IsBadFontHeight || (worksheet.FirstColumn > 0 && worksheet.LastColumn > 0 && worksheet.CustomHeight && worksheet.StandardHeight == row.Height / 20d && worksheet.Range[j, worksheet.FirstColumn, j, worksheet.LastColumn].CellStyle.Rotation <= 0 || row.IsWrapText && !worksheet.Range[j, worksheet.FirstColumn, j, worksheet.LastColumn].IsMerged))
                    {
                        // Here XlsIO calculated the actual height from pixel to point, so we need to convert the pixel to point again since this lib contains height in pixel.
                        height = row.Height / 20;
                    }
                    else if (!row.HasRowHeight && !workbook.IsCreated && workbook.Version != ExcelVersion.Excel97to2003 && !workbook.IsConverting)
                    {
                        // If row doesn't contain rowheight, then we need to assign the standard height. 
                        height = (int)worksheet.StandardHeight;
                    }
                    else
                    {
                        height = (int)worksheet.GetRowHeight(j);
                    }

                    // The comparison is made in points, before conversion to pixels. Any row whose
                    // chosen height differs from the standard height is recorded in
                    // ResizedRowCollection, including hidden rows at 0.
                    if (height != worksheet.StandardHeight)
                    {
                        grid.RowResizingController.ResizedRowCollection.Add(j);
                    }

                    // A positive height is converted from points to whole pixels, dropping any
                    // fraction, and then scaled by zoom. For example, if 15 points converts to 20
                    // pixels, a ZoomFactor of 1.5 stores 30. A height of 0 hides the row instead
                    // of giving it a size.
                    if (height > 0)
                    {
                        height = (int)ApplicationImpl.ConvertToPixels(height, MeasureUnits.Point);
                        grid.RowHeights[j] = GetHeight(grid, height);
                    }
                    else
                    {
                        grid.RowHeights.SetHidden(j, j, true);
                    }
                }
            }

            // Handle hidden columns
            foreach (var col in worksheet.ColumnInformation.Where(c => c != null))
            {
                if (col != null)
                {
                    // Each ColumnInformation column n is placed at grid column n + 1. A range
                    // ending at column 4 therefore covers grid column 5 and needs ColumnCount 6,
                    // hence LastColumn + 2.
                    if (col.LastColumn >= grid.ColumnCount - 1)
                    {
                        grid.ColumnCount = col.LastColumn + 2;
                    }

                    // A hidden range is hidden in one call over the whole span from FirstColumn +
                    // 1 to LastColumn + 1, rather than by setting its widths to 0.
                    if (col.IsHidden)
                    {
                        grid.ColumnWidths.SetHidden(col.FirstColumn + 1, col.LastColumn + 1, true);
                    }
                    else
                    {
                        // ColumnWidth is divided by 256 before ColumnWidthToPixels turns it into
                        // pixels. A width that converts to 0 pixels hides the range rather than
                        // sizing it.
                        int width = worksheet.ColumnWidthToPixels(col.ColumnWidth / 256d);

                        if (width > 0)
                        {
                            // SetRange gives every grid column in the range the same zoomed width.
                            grid.ColumnWidths.SetRange(col.FirstColumn + 1, col.LastColumn + 1, GetWidth(grid, width));
                        }
                        else
                        {
                            grid.ColumnWidths.SetHidden(col.FirstColumn + 1, col.LastColumn + 1, true);
                        }
                    }
                }
            }

            // Both caps add one for the header; with MaxRowCount 65536, RowCount is capped at
            // 65537. The caps apply only after all the growth in this method.
            if (grid.RowCount > sheet.Workbook.MaxRowCount + 1)
            {
                grid.RowCount = sheet.Workbook.MaxRowCount + 1;
            }

            if (grid.ColumnCount > sheet.Workbook.MaxColumnCount + 1)
            {
                grid.ColumnCount = sheet.Workbook.MaxColumnCount + 1;
            }

            grid.RowHeights.ResumeUpdates();
            grid.ColumnWidths.ResumeUpdates();
        }

        /// <summary>
        /// Scales a pixel length by the grid's ZoomFactor, so 20 at a factor of 1.25 gives 25.
        /// Callers pass values already converted to pixels.
        /// </summary>
        internal static double GetHeight(this SpreadsheetGrid grid, double height)
        {
            return (height * grid.ZoomFactor);
        }

        /// <summary>
        /// Width counterpart of GetHeight: 64 pixels at a ZoomFactor of 0.5 gives 32.
        /// </summary>
        internal static double GetWidth(this SpreadsheetGrid grid, double width)
        {
            return width * grid.ZoomFactor;
        }

        /// <summary>
        /// Copies every workbook name that has a value into the formula engine, along with its
        /// scope. Names with a null value are skipped. The name is upper-cased and every apostrophe
        /// is removed from its reference, so 'My Sheet'!$A$1 is added as My Sheet!$A$1.
        /// </summary>
        internal static void ImportNamedRange(this FormulaEngine engine, IWorkbook workbook)
        {
            foreach (IName excelName in workbook.Names)
            {
                if (excelName.Value != null)
                {
                    engine.AddNamedRange(excelName.Name.ToUpper(), excelName.Value.Replace("'", ""), excelName.Scope);
                }
            }
        }

        /// <summary>
        /// Adds one covered-cell span per merged range, growing the grid first so the span's last
        /// row and column exist. Excel row and column numbers are used unchanged as grid indices
        /// because the header takes index 0, so a merge of B2:C3 becomes a span from (2,2) to
        /// (3,3).
        /// </summary>
        private static void ImportMergesToGrid(IWorksheet sheet, ObdeDex grid)
        {
            var spans = grid.CoveredCells;
            var mergedRanges = sheet.MergedCells;
            if (mergedRanges != null)
                foreach (IRange mergeRange in mergedRanges)
                {
                    var lastRow = mergeRange.LastRow;
                    var lastColumn = mergeRange.LastColumn;
                    if (mergeRange.LastRow >= grid.RowCount)
                    {
                        grid.RowCount = mergeRange.LastRow + 1;
                    }

                    if (mergeRange.LastColumn >= grid.ColumnCount)
                    {
                        grid.ColumnCount = mergeRange.LastColumn + 1;
                    }

                    var mergeGridRange = GridRangeInfo.Cells(mergeRange.Row, mergeRange.Column, lastRow, lastColumn);
                    var newSpan = new CoveredCellInfo(mergeGridRange.Top, mergeGridRange.Left, mergeGridRange.Bottom, mergeGridRange.Right);

                    // Spans that CheckExistCellSpan reports as already present are skipped, so
                    // importing the same sheet twice adds no duplicate spans.
                    if (!spans.CheckExistCellSpan(newSpan))
                    {
                        spans.Add(newSpan);
                    }
                }
        }

        /// <summary>
        /// Turns an Excel number-format string into the grid's own format string. The steps run in
        /// a fixed order: drop backslashes, rewrite date patterns, map AM/PM and hours, turn
        /// padding markers into spaces, strip *, ? and @, remove bracketed parts, keep at most
        /// three sections, then trim trailing separators. For example, 0.00_);(0.00) becomes 0.00
        /// ;(0.00).
        /// </summary>
        internal static string GetFormat(string format)
        {
            int startIndex = 0;
            int endIndex = 0;
            // General is the only value that yields an empty string. The comparison is exact and
            // case-sensitive, so a lowercase general goes through all the rewriting steps.
            if (!format.Equals("General"))
            {
                // Need to handle the double \ in custom format.
                format = format.Replace("\\", "");
                // Here we convert excel supported date format to customized date format of this lib.
                if (System.Text.RegularExpressions.Regex.IsMatch(format, "([mdMy][,][ mdMy])|([mdMy][-/][mdMy])|([mdMy][-/](.*)[-/][mdMy])|([Mdy][\\s][Mdy])", System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace))
                {
                    // Once the pattern looks like a date, every lowercase m becomes M, so m/d/yyyy
                    // becomes M/d/yyyy.
                    format = format.Replace('m', 'M');
                    // Only the run of M characters directly after the first colon is lowered back,
                    // so M/d/yyyy h:MM returns to M/d/yyyy h:mm. An M after a second colon stays
                    // upper-case.
                    if (format.Contains(":"))
                    {
                        var strBuilder = new System.Text.StringBuilder(format);
                        startIndex = format.IndexOf(':') + 1;
                        while (startIndex < format.Length && format[startIndex] == 'M')
                        {
                            strBuilder[startIndex] = char.ToLower(strBuilder[startIndex]);
                            startIndex++;
                        }

                        format = strBuilder.ToString();
                    }
                }

                // With AM/PM present, hours stay as h and the marker becomes tt, so h:mm AM/PM
                // gives h:mm tt. Without it every h becomes H, so M/d/yyyy h:mm ends as M/d/yyyy
                // H:mm.
                if (format.Contains("AM/PM"))
                {
                    format = format.Replace("AM/PM", "tt");
                }
                else
                {
                    format = format.Replace("h", "H");
                }

                // _( is dropped and _) becomes a space; the accounting style 0.00_);(0.00)
                // therefore becomes 0.00 ;(0.00).
                format = format.Replace("_(", "");
                format = format.Replace("_)", " ");

                // Since the rendered grid does not support the below format, Need to remove the special character.
                format = format.Replace("*", "");
                format = format.Replace("?", "");
                format = format.Replace("@", "");

                // Before the last semicolon, each underscore that is not followed by a semicolon
                // turns every occurrence of the character after it, anywhere in the string, into a
                // space. Replace swaps one character for one, so the length and the loop bound
                // stay valid. With no semicolon, LastIndexOf gives -1 and the loop does not run.
                for (int i = 0; i < format.LastIndexOf(';'); i++)
                {
                    if (format[i] == '_' && format[i + 1] != ';')
                    {
                        format = format.Replace(format[i + 1].ToString(), " ");
                    }
                }

                format = format.Replace("_", " ");

                // This code to support embedded character into number and datetime.
                while (format.Contains("["))
                {
                    // Each pass deletes from the first [ through the first ] inclusive, so
                    // [Red]0;[Blue]-0 becomes 0;-0 after two passes.
                    startIndex = format.IndexOf('[');
                    endIndex = format.IndexOf(']');
                    format = format.Remove(startIndex, endIndex - startIndex + 1);
                }

                // Here we import only number section value instead formats, since this library supports only one number section format for both negative and positive number using FormatSections.
                int FormatSections = 3;
                var str = string.Empty;
                // Empty sections are dropped by the split, so only non-empty ones are counted.
                // With more than three, only the first three are kept, each followed by a
                // semicolon: a;b;c;d becomes a;b;c; and is trimmed to a;b;c further down.
                var split = format.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (split.Count() > FormatSections)
                {
                    foreach (var section in split)
                    {
                        if (FormatSections == 0)
                        {
                            break;
                        }

                        FormatSections--;
                        str = str + section + ";";
                    }

                    format = str;
                }

                // Two non-empty sections plus a trailing semicolon means an empty section was
                // dropped from the end. An empty quoted section is appended in that case, so
                // 0;-0;;@, which is 0;-0;; once @ is stripped, returns 0;-0;;"".
                if (split.Count() == 2 && format.EndsWith(";"))
                {
                    return format + "\"\"";
                }
                else if (format != ";;;")
                {
                    format = format.TrimEnd(new char[] { ';' });
                }

                return format;
            }

            return string.Empty;
        }

        /// <summary>
        /// Indent is 10 pixels per IndentLevel. It goes on the right for right-aligned cells and on
        /// the left otherwise, so IndentLevel 2 on a left-aligned display cell gives Thickness(20,
        /// 0, 1, 0). With no style or no indent, display cells get 1 on the left and 2 on the
        /// right. The edit element always keeps 1 pixel top and bottom, where display cells get 0.
        /// </summary>
        internal static Thickness GetPadding(this SpreadsheetColumn column, bool isEditElement = false)
        {
            if (column.ExcelStyle == null || column.ExcelStyle.IndentLevel <= 0)
            {
                if (isEditElement)
                {
                    return new Thickness(1, 1, 1, 1);
                }

                return new Thickness(1, 0, 2, 0);
            }

            var alignment = column.ExcelStyle.HorizontalAlignment;
            if (alignment == ExcelHAlign.HAlignRight)
            {
                if (isEditElement)
                {
                    return new Thickness(1, 1, column.ExcelStyle.IndentLevel * 10, 1);
                }

                return new Thickness(1, 0, column.ExcelStyle.IndentLevel * 10, 0);
            }

            if (isEditElement)
            {
                return new Thickness(column.ExcelStyle.IndentLevel * 10, 1, 1, 1);
            }

            return new Thickness(column.ExcelStyle.IndentLevel * 10, 0, 1, 0);
        }

        /// <summary>
        /// With an explicit alignment, Left and Right map directly and every other value is
        /// centered. For General or no style, the first matching rule wins: header cells center
        /// when a grid is given; text-format cells go left; a formula being edited goes left; an
        /// error shown outside editing is centered; dates and numbers go right; anything else goes
        /// left. textAlignment is always set to match the returned value.
        /// </summary>
        internal static HorizontalAlignment GetHorizontalAlignment(this SpreadsheetColumn column, ref TextAlignment textAlignment, SpreadsheetGrid grid = null, RowColumnIndex rcIndex = default(RowColumnIndex), bool isEditing = false)
        {
            if (column.ExcelStyle == null || column.ExcelStyle.HorizontalAlignment == ExcelHAlign.HAlignGeneral)
            {
                if (grid != null)
                {
                    // rcIndex defaults to (0,0), which counts as a header cell whenever HeaderRows
                    // or HeaderColumns is at least 1. Callers passing a grid therefore need to
                    // pass the real index.
                    if (rcIndex.RowIndex < grid.HeaderRows || rcIndex.ColumnIndex < grid.HeaderColumns)
                    {
                        textAlignment = TextAlignment.Center;
                        return HorizontalAlignment.Center;
                    }
                }

                // The @ text format forces left alignment, but a cell with an error skips this
                // rule and falls through to the ones below.
                if (column.ExcelStyle != null && column.ExcelStyle.NumberFormat == "@" && !column.HasError)
                {
                    textAlignment = TextAlignment.Left;
                    return HorizontalAlignment.Left;
                }
                else if (isEditing && column.ExcelRange.HasFormula)
                {
                    textAlignment = TextAlignment.Left;
                    return HorizontalAlignment.Left;
                }
                else if (column.HasError && !isEditing)
                {
                    textAlignment = TextAlignment.Center;
                    return HorizontalAlignment.Center;
                }
                else if (column.HasDateTime || column.HasNumber)
                {
                    textAlignment = TextAlignment.Right;
                    return HorizontalAlignment.Right;
                }
                else
                {
                    textAlignment = TextAlignment.Left;
                    return HorizontalAlignment.Left;
                }
            }

            switch (column.ExcelStyle.HorizontalAlignment)
            {
                case ExcelHAlign.HAlignLeft:
                    textAlignment = TextAlignment.Left;
                    return HorizontalAlignment.Left;
                case ExcelHAlign.HAlignRight:
                    textAlignment = TextAlignment.Right;
                    return HorizontalAlignment.Right;
                default:
                    textAlignment = TextAlignment.Center;
                    return HorizontalAlignment.Center;
            }
        }

        /// <summary>
        /// Only a missing style falls back to the defaults: centered for header cells when a grid
        /// is given, and bottom otherwise. With a style present, Top and Bottom map directly and
        /// every other vertical setting is centered.
        /// </summary>
        internal static VerticalAlignment GetVerticalAlignment(this SpreadsheetColumn column, SpreadsheetGrid grid = null, RowColumnIndex rcIndex = default(RowColumnIndex))
        {
            var excelStyle = column.ExcelStyle;
            if (excelStyle == null)
            {
                if (grid != null)
                {
                    if (rcIndex.RowIndex < grid.HeaderRows || rcIndex.ColumnIndex < grid.HeaderColumns)
                    {
                        return VerticalAlignment.Center;
                    }
                }

                return VerticalAlignment.Bottom;
            }

            switch (excelStyle.VerticalAlignment)
            {
                case ExcelVAlign.VAlignTop:
                    return VerticalAlignment.Top;
                case ExcelVAlign.VAlignBottom:
                    return VerticalAlignment.Bottom;
                default:
                    return VerticalAlignment.Center;
            }
        }

        /// <summary>
        /// Unlike GetHorizontalAlignment, this maps General straight to Left without looking at the
        /// cell's content. A null style also gives Left.
        /// </summary>
        internal static HorizontalAlignment ConvertExcelHorizontalAlign(this IStyle excelStyle)
        {
            if (excelStyle == null)
            {
                return HorizontalAlignment.Left;
            }

            switch (excelStyle.HorizontalAlignment)
            {
                case ExcelHAlign.HAlignLeft:
                case ExcelHAlign.HAlignGeneral:
                    return HorizontalAlignment.Left;
                case ExcelHAlign.HAlignRight:
                    return HorizontalAlignment.Right;
                default:
                    return HorizontalAlignment.Center;
            }
        }

        /// <summary>
        /// A null style gives Bottom; Top and Bottom map directly and any other value is centered.
        /// </summary>
        internal static VerticalAlignment ConvertExcelVerticalAlign(this IStyle excelStyle)
        {
            if (excelStyle == null)
            {
                return VerticalAlignment.Bottom;
            }

            switch (excelStyle.VerticalAlignment)
            {
                case ExcelVAlign.VAlignTop:
                    return VerticalAlignment.Top;
                case ExcelVAlign.VAlignBottom:
                    return VerticalAlignment.Bottom;
                default:
                    return VerticalAlignment.Center;
            }
        }

        /// <summary>
        /// Alpha is forced to 255, so any transparency in the source colour is dropped.
        /// </summary>
        public static Windows.UI.Xaml.Media.SolidColorBrush ConvertColorToBrush(this Windows.UI.Color excelColor)
        {
            return new Windows.UI.Xaml.Media.SolidColorBrush(Windows.UI.Color.FromArgb(255, excelColor.R, excelColor.G, excelColor.B));
        }

        /// <summary>
        /// Ranks line styles by weight when choosing between two borders on a shared edge. Only the
        /// comparison matters, not the drawn thickness: Double ranks highest at 4 although
        /// ConvertExcelBorder draws it 3 wide, and Hair ranks 0.5, below Thin. Any style not listed
        /// ranks 0.
        /// </summary>
        private static float GetBorderWidth(ExcelLineStyle lineStyle)
        {
            float borderWidth = 0;
            switch (lineStyle)
            {
                case ExcelLineStyle.Thin:
                case ExcelLineStyle.Dashed:
                case ExcelLineStyle.Dotted:
                case ExcelLineStyle.Dash_dot:
                case ExcelLineStyle.Dash_dot_dot:
                case ExcelLineStyle.Slanted_dash_dot:
                    borderWidth = 1f;
                    break;
                case ExcelLineStyle.Medium:
                case ExcelLineStyle.Medium_dashed:
                case ExcelLineStyle.Medium_dash_dot:
                case ExcelLineStyle.Medium_dash_dot_dot:
                    borderWidth = 2f;
                    break;
                case ExcelLineStyle.Thick:
                    borderWidth = 3f;
                    break;
                case ExcelLineStyle.Double:
                    borderWidth = 4f;
                    break;
                case ExcelLineStyle.Hair:
                    borderWidth = 0.5f;
                    break;
                case ExcelLineStyle.None:
                    borderWidth = 0f;
                    break;
            }

            return borderWidth;
        }

        /// <summary>
        /// Resolves the pen for a cell's left edge, which it shares with the right edge of the cell
        /// at column adjacentIndex in the same row. The cell's own left border, if any, is
        /// converted and cached in column.Borders. A negative adjacentIndex returns only that pen,
        /// which may be null. Otherwise the neighbour's right border is taken from its grid column
        /// and replaced by the one in its Excel format when that format has one. The cell's own pen
        /// wins only when it is strictly wider.
        /// </summary>
        internal static Pen GetLeftBorder(this SpreadsheetColumn column, SpreadsheetGrid grid, IWorksheet sheet, IRange range, ExtendedFormatImpl formatImpl, int adjacentIndex)
        {
            Pen borderCurrent = null;
            Pen borderAdjacent = null;
            ExcelLineStyle currenthBorderStyle = ExcelLineStyle.None;
            IWorkbook book = sheet.Workbook;

            // A null formatImpl, or one without IncludeBorder, leaves the cell's own style at
            // None, which ranks 0 in the width comparison.
            if (formatImpl != null && formatImpl.IncludeBorder)
            {
                currenthBorderStyle = formatImpl.LeftBorderLineStyle;
                if (currenthBorderStyle != ExcelLineStyle.None)
                {
                    column.Borders[(int)Borders.Left] = ConvertExcelBorder(currenthBorderStyle, formatImpl.LeftBorderColor.GetRGB(book));
                    borderCurrent = column.Borders[(int)Borders.Left];
                }
            }

            if (adjacentIndex < 0)
            {
                return borderCurrent;
            }

            // The neighbour shares the current cell's row, so its grid column is looked up at
            // (row, adjacentIndex).
            var row = range.Row;

            // Right Column of adjacentIndex 
            var adjacentColumn = SelectionHelper.GetGridColumn(grid, new RowColumnIndex(row, adjacentIndex)) as SpreadsheetColumn;

            // Right border manipulation
            if (adjacentColumn != null)
            {
                // When the current format reports no border, the neighbour's cached right pen is
                // cleared first. Only the neighbour's own Excel format can then supply a border
                // for this edge.
                if (!formatImpl.HasBorder)
                {
                    adjacentColumn.Borders[(int)Borders.Right] = null;
                }

                borderAdjacent = adjacentColumn.Borders[(int)Borders.Right];
            }

            ExcelLineStyle adjacentBorderStyle = ExcelLineStyle.None;
            IRange adjacentRange = sheet[row, adjacentIndex];
            // The neighbour's format is found by its extended format index in the workbook's
            // format list, which requires XlsIO's WorkbookImpl and RangeImpl.
            ExtendedFormatImpl adjacentFormat = (book as WorkbookImpl).InnerExtFormats[(adjacentRange as RangeImpl).ExtendedFormatIndex];
            if (adjacentFormat.IncludeBorder)
            {
                adjacentBorderStyle = adjacentFormat.RightBorderLineStyle;
                if (adjacentBorderStyle != ExcelLineStyle.None)
                {
                    borderAdjacent = ConvertExcelBorder(adjacentBorderStyle, adjacentFormat.RightBorderColor.GetRGB(book));
                }
            }

            // Own Thin (1) against a neighbour's Medium (2) returns the neighbour's pen, and own
            // Thick (3) against Thin returns the cell's own. Thin against Thin returns the
            // neighbour's, and None against None returns the neighbour's cached pen, which may be
            // null.
            if (GetBorderWidth(currenthBorderStyle) > GetBorderWidth(adjacentBorderStyle))
            {
                return borderCurrent;
            }
            else
            {
                return borderAdjacent;
            }
        }

        /// <summary>
        /// Resolves the top edge the same way GetLeftBorder resolves the left. Here adjacentIndex
        /// is the row of the cell sharing this edge in the same column, and that cell's bottom
        /// border is the competitor.
        /// </summary>
        internal static Pen GetTopBorder(this SpreadsheetColumn column, SpreadsheetGrid grid, IWorksheet sheet, IRange range, ExtendedFormatImpl formatImpl, int adjacentIndex)
        {
            IWorkbook book = sheet.Workbook;
            Pen borderCurrent = null;
            Pen borderAdjacent = null;
            ExcelLineStyle currenthBorderStyle = ExcelLineStyle.None;
            if (formatImpl != null && formatImpl.IncludeBorder)
            {
                currenthBorderStyle = formatImpl.TopBorderLineStyle;
                if (currenthBorderStyle != ExcelLineStyle.None)
                {
                    column.Borders[(int)Borders.Top] = ConvertExcelBorder(currenthBorderStyle, formatImpl.TopBorderColor.GetRGB(book));
                    borderCurrent = column.Borders[(int)Borders.Top];
                }
            }

            if (adjacentIndex < 0)
            {
                return borderCurrent;
            }

            var col = range.Column;
            var adjacentColumn = SelectionHelper.GetGridColumn(grid, new RowColumnIndex(adjacentIndex, col)) as SpreadsheetColumn;
            if (adjacentColumn != null)
            {
                if (!formatImpl.HasBorder)
                {
                    adjacentColumn.Borders[(int)Borders.Bottom] = null;
                }

                borderAdjacent = adjacentColumn.Borders[(int)Borders.Bottom];
            }

            ExcelLineStyle adjacentBorderStyle = ExcelLineStyle.None;
            IRange adjacentRange = sheet[adjacentIndex, col];
            ExtendedFormatImpl adjacentFormat = (book as WorkbookImpl).InnerExtFormats[(adjacentRange as RangeImpl).ExtendedFormatIndex];
            if (adjacentFormat.IncludeBorder)
            {
                adjacentBorderStyle = adjacentFormat.BottomBorderLineStyle;
                if (adjacentBorderStyle != ExcelLineStyle.None)
                {
                    borderAdjacent = ConvertExcelBorder(adjacentBorderStyle, adjacentFormat.BottomBorderColor.GetRGB(book));
                }
            }

            if (GetBorderWidth(currenthBorderStyle) > GetBorderWidth(adjacentBorderStyle))
            {
                return borderCurrent;
            }
            else
            {
                return borderAdjacent;
            }
        }

        /// <summary>
        /// Resolves the right edge the same way GetLeftBorder resolves the left. Here adjacentIndex
        /// is the column of the cell sharing this edge in the same row, and that cell's left border
        /// is the competitor.
        /// </summary>
        internal static Pen GetRightBorder(this SpreadsheetColumn column, SpreadsheetGrid grid, IWorksheet sheet, IRange range, ExtendedFormatImpl formatImpl, int adjacentIndex)
        {
            IWorkbook book = sheet.Workbook;
            Pen borderCurrent = null;
            Pen borderAdjacent = null;
            ExcelLineStyle currenthBorderStyle = ExcelLineStyle.None;
            if (formatImpl != null && formatImpl.IncludeBorder)
            {
                currenthBorderStyle = formatImpl.RightBorderLineStyle;
                if (currenthBorderStyle != ExcelLineStyle.None)
                {
                    column.Borders[(int)Borders.Right] = ConvertExcelBorder(currenthBorderStyle, formatImpl.RightBorderColor.GetRGB(book));
                    borderCurrent = column.Borders[(int)Borders.Right];
                }
            }

            if (adjacentIndex < 0)
            {
                return borderCurrent;
            }

            var row = range.Row;

            var adjacentColumn = SelectionHelper.GetGridColumn(grid, new RowColumnIndex(row, adjacentIndex)) as SpreadsheetColumn;
            if (adjacentColumn != null)
            {
                if (!formatImpl.HasBorder)
                {
                    adjacentColumn.Borders[(int)Borders.Left] = null;
                }

                borderAdjacent = adjacentColumn.Borders[(int)Borders.Left];
            }

            ExcelLineStyle adjacentBorderStyle = ExcelLineStyle.None;
            IRange adjacentRange = sheet[row, adjacentIndex];
            ExtendedFormatImpl adjacentFormat = (book as WorkbookImpl).InnerExtFormats[(adjacentRange as RangeImpl).ExtendedFormatIndex];
            if (adjacentFormat.IncludeBorder)
            {
                adjacentBorderStyle = adjacentFormat.LeftBorderLineStyle;
                if (adjacentBorderStyle != ExcelLineStyle.None)
                {
                    borderAdjacent = ConvertExcelBorder(adjacentBorderStyle, adjacentFormat.LeftBorderColor.GetRGB(book));
                }
            }

            if (GetBorderWidth(currenthBorderStyle) > GetBorderWidth(adjacentBorderStyle))
            {
                return borderCurrent;
            }
            else
            {
                return borderAdjacent;
            }
        }

        /// <summary>
        /// Resolves the bottom edge the same way GetLeftBorder resolves the left. Here
        /// adjacentIndex is the row of the cell sharing this edge in the same column, and that
        /// cell's top border is the competitor.
        /// </summary>
        internal static Pen GetBottomBorder(this SpreadsheetColumn column, SpreadsheetGrid grid, IWorksheet sheet, IRange range, ExtendedFormatImpl formatImpl, int adjacentIndex)
        {
            IWorkbook book = sheet.Workbook;
            Pen borderCurrent = null;
            Pen borderAdjacent = null;
            ExcelLineStyle currenthBorderStyle = ExcelLineStyle.None;
            if (formatImpl != null && formatImpl.IncludeBorder)
            {
                currenthBorderStyle = formatImpl.BottomBorderLineStyle;
                if (currenthBorderStyle != ExcelLineStyle.None)
                {
                    column.Borders[(int)Borders.Bottom] = ConvertExcelBorder(currenthBorderStyle, formatImpl.BottomBorderColor.GetRGB(book));
                    borderCurrent = column.Borders[(int)Borders.Bottom];
                }
            }

            if (adjacentIndex < 0)
            {
                return borderCurrent;
            }

            var col = range.Column;
            var adjacentColumn = SelectionHelper.GetGridColumn(grid, new RowColumnIndex(adjacentIndex, col)) as SpreadsheetColumn;
            if (adjacentColumn != null)
            {
                if (!formatImpl.HasBorder)
                {
                    adjacentColumn.Borders[(int)Borders.Top] = null;
                }

                borderAdjacent = adjacentColumn.Borders[(int)Borders.Top];
            }

            ExcelLineStyle adjacentBorderStyle = ExcelLineStyle.None;
            IRange adjacentRange = sheet[adjacentIndex, col];
            ExtendedFormatImpl adjacentFormat = (book as WorkbookImpl).InnerExtFormats[(adjacentRange as RangeImpl).ExtendedFormatIndex];
            if (adjacentFormat.IncludeBorder)
            {
                adjacentBorderStyle = adjacentFormat.TopBorderLineStyle;
                if (adjacentBorderStyle != ExcelLineStyle.None)
                {
                    borderAdjacent = ConvertExcelBorder(adjacentBorderStyle, adjacentFormat.TopBorderColor.GetRGB(book));
                }
            }

            if (GetBorderWidth(currenthBorderStyle) > GetBorderWidth(adjacentBorderStyle))
            {
                return borderCurrent;
            }
            else
            {
                return borderAdjacent;
            }
        }

        /// <summary>
        /// Maps an Excel line style to a Pen with a fully opaque brush. Thin styles draw 1 pixel
        /// wide, medium styles 2, and Thick or Double 3. Hair draws the same as Dotted,
        /// Slanted_dash_dot the same as Medium_dash_dot, and Double as a single solid line. None
        /// and any unlisted style return null.
        /// </summary>
        internal static Pen ConvertExcelBorder(ExcelLineStyle lineStyle, Windows.UI.Color color)
        {
            Windows.UI.Color excelColor = Windows.UI.Color.FromArgb(255, color.R, color.G, color.B);
            switch (lineStyle)
            {
                case ExcelLineStyle.Hair:
                    return new Pen(new Windows.UI.Xaml.Media.SolidColorBrush(excelColor), 1, BorderStyle.Dotted);
                case ExcelLineStyle.Dotted:
                    return new Pen(new Windows.UI.Xaml.Media.SolidColorBrush(excelColor), 1, BorderStyle.Dotted);
                case ExcelLineStyle.Dashed:
                    return new Pen(new Windows.UI.Xaml.Media.SolidColorBrush(excelColor), 1, BorderStyle.Dashed);
                case ExcelLineStyle.Dash_dot:
                    return new Pen(new Windows.UI.Xaml.Media.SolidColorBrush(excelColor), 1, BorderStyle.DashDot);
                case ExcelLineStyle.Dash_dot_dot:
                    return new Pen(new Windows.UI.Xaml.Media.SolidColorBrush(excelColor), 1, BorderStyle.DashDotDot);
                case ExcelLineStyle.Thin:
                    return new Pen(new Windows.UI.Xaml.Media.SolidColorBrush(excelColor), 1, BorderStyle.Solid);
                case ExcelLineStyle.Medium_dashed:
                    return new Pen(new Windows.UI.Xaml.Media.SolidColorBrush(excelColor), 2, BorderStyle.Dashed);
                case ExcelLineStyle.Medium_dash_dot:
                case ExcelLineStyle.Slanted_dash_dot:
                    return new Pen(new Windows.UI.Xaml.Media.SolidColorBrush(excelColor), 2, BorderStyle.DashDot);
                case ExcelLineStyle.Medium_dash_dot_dot:
                    return new Pen(new Windows.UI.Xaml.Media.SolidColorBrush(excelColor), 2, BorderStyle.DashDotDot);
                case ExcelLineStyle.Medium:
                    return new Pen(new Windows.UI.Xaml.Media.SolidColorBrush(excelColor), 2, BorderStyle.Solid);
                case ExcelLineStyle.Thick:
                case ExcelLineStyle.Double:
                    return new Pen(new Windows.UI.Xaml.Media.SolidColorBrush(excelColor), 3, BorderStyle.Solid);
                case ExcelLineStyle.None:
                default:
                    return null;
            }
        }

        /// <summary>
        /// NoBlank is mapped to NoBlanks, Blank to Blanks. Error conditions read
        /// excelRange.FormulaErrorValue when this runs. Any other format type returns a
        /// GridConditionalFormat with no condition set.
        /// </summary>
        internal static GridConditionalFormat ConvertExcelConditionalFormat(IConditionalFormat format, IRange excelRange, GridRangeInfo gridRange)
        {
            GridConditionalFormat conditionalFormat = new GridConditionalFormat();
            // Cell value, specific text, blank, no-blank, time period and formula rules all build
            // their condition from the rule's operator, formulas and text through
            // ImportConditionalFormatToCell, then set the matching grid type.
            if (format.FormatType == ExcelCFType.CellValue)
            {
                ImportConditionalFormatToCell(conditionalFormat, format, excelRange, gridRange);
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.Cellvalue;
            }
            else if (format.FormatType == ExcelCFType.SpecificText)
            {
                ImportConditionalFormatToCell(conditionalFormat, format, excelRange, gridRange);
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.Text;
            }
            else if (format.FormatType == ExcelCFType.Blank)
            {
                ImportConditionalFormatToCell(conditionalFormat, format, excelRange, gridRange);
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.Blanks;
            }
            else if (format.FormatType == ExcelCFType.NoBlank)
            {
                ImportConditionalFormatToCell(conditionalFormat, format, excelRange, gridRange);
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.NoBlanks;
            }
            else if (format.FormatType == ExcelCFType.ContainsErrors)
            {
                // Error rules build their condition from the range's FormulaErrorValue alone. They
                // do not set the row, column and start positions that the other branches set.
                GridCondition condition = new GridCondition(GridConditionType.HasErrors, excelRange.FormulaErrorValue);
                conditionalFormat.Condition = condition;
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.FormulaError;
            }
            else if (format.FormatType == ExcelCFType.NotContainsErrors)
            {
                GridCondition condition = new GridCondition(GridConditionType.HasNoErrors, excelRange.FormulaErrorValue);
                conditionalFormat.Condition = condition;
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.FormulaNoError;
            }
            else if (format.FormatType == ExcelCFType.TimePeriod)
            {
                ImportConditionalFormatToCell(conditionalFormat, format, excelRange, gridRange);
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.TimePeriodText;
            }
            else if (format.FormatType == ExcelCFType.Formula)
            {
                ImportConditionalFormatToCell(conditionalFormat, format, excelRange, gridRange);
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.Expression;
            }

            return conditionalFormat;
        }

        /// <summary>
        /// Builds one GridCondition: RowIndex and ColumnIndex come from the Excel range, and
        /// StartRow and StartColumn from the top-left of the grid range. Missing formulas become
        /// empty strings, so the formula-based operators never receive null values.
        /// </summary>
        private static void ImportConditionalFormatToCell(GridConditionalFormat conditionalformat, IConditionalFormat Format, IRange excelRange, GridRangeInfo gridRange)
        {
            string firstFormula = string.Empty;
            string secondFormula = string.Empty;
            GridCondition condition = new GridCondition() { RowIndex = excelRange.Row, ColumnIndex = excelRange.Column, StartRow = gridRange.Top, StartColumn = gridRange.Left };
            if (Format.FirstFormula != null)
            {
                firstFormula = Format.FirstFormula;
            }

            if (Format.SecondFormula != null)
            {
                secondFormula = Format.SecondFormula;
            }

            // Only the ten listed periods are mapped; any other TimePeriodType leaves the
            // condition's period at its default.
            switch (Format.TimePeriodType)
            {
                case CFTimePeriods.Last7Days:
                    condition.TimePeriodType = GridTimePeriodType.Last7Days;
                    break;
                case CFTimePeriods.LastMonth:
                    condition.TimePeriodType = GridTimePeriodType.LastMonth;
                    break;
                case CFTimePeriods.LastWeek:
                    condition.TimePeriodType = GridTimePeriodType.Lastweek;
                    break;
                case CFTimePeriods.NextMonth:
                    condition.TimePeriodType = GridTimePeriodType.NextMonth;
                    break;
                case CFTimePeriods.NextWeek:
                    condition.TimePeriodType = GridTimePeriodType.NextWeek;
                    break;
                case CFTimePeriods.ThisMonth:
                    condition.TimePeriodType = GridTimePeriodType.ThisMonth;
                    break;
                case CFTimePeriods.ThisWeek:
                    condition.TimePeriodType = GridTimePeriodType.ThisWeek;
                    break;
                case CFTimePeriods.Today:
                    condition.TimePeriodType = GridTimePeriodType.Today;
                    break;
                case CFTimePeriods.Tomorrow:
                    condition.TimePeriodType = GridTimePeriodType.Tomorrow;
                    break;
                case CFTimePeriods.Yesterday:
                    condition.TimePeriodType = GridTimePeriodType.Yesterday;
                    break;
            }

            // Comparison operators take their bounds from the formulas, with Between and
            // NotBetween using both; a Between rule on 10 and 20 sets Value1 to 10 and Value2 to
            // 20. Text operators take Format.Text instead. An unlisted operator copies both
            // formulas but leaves ConditionType at its default.
            switch (Format.Operator)
            {
                case ExcelComparisonOperator.Between:
                    condition.ConditionType = GridConditionType.Between;
                    condition.Value1 = firstFormula;
                    condition.Value2 = secondFormula;
                    break;
                case ExcelComparisonOperator.NotBetween:
                    condition.ConditionType = GridConditionType.NotBetween;
                    condition.Value1 = firstFormula;
                    condition.Value2 = secondFormula;
                    break;
                case ExcelComparisonOperator.Greater:
                    condition.ConditionType = GridConditionType.GreaterThan;
                    condition.Value1 = firstFormula;
                    break;
                case ExcelComparisonOperator.GreaterOrEqual:
                    condition.ConditionType = GridConditionType.GreaterThanOrEqual;
                    condition.Value1 = firstFormula;
                    break;
                case ExcelComparisonOperator.Equal:
                    condition.ConditionType = GridConditionType.Equal;
                    condition.Value1 = firstFormula;
                    break;
                case ExcelComparisonOperator.NotEqual:
                    condition.ConditionType = GridConditionType.NotEqual;
                    condition.Value1 = firstFormula;
                    break;
                case ExcelComparisonOperator.Less:
                    condition.ConditionType = GridConditionType.LessThan;
                    condition.Value1 = firstFormula;
                    break;
                case ExcelComparisonOperator.LessOrEqual:
                    condition.ConditionType = GridConditionType.LessThanOrEqual;
                    condition.Value1 = firstFormula;
                    break;
                case ExcelComparisonOperator.BeginsWith:
                    condition.ConditionType = GridConditionType.BeginsWith;
                    condition.Value1 = Format.Text;
                    break;
                case ExcelComparisonOperator.ContainsText:
                    condition.ConditionType = GridConditionType.Containing;
                    condition.Value1 = Format.Text;
                    break;
                case ExcelComparisonOperator.EndsWith:
                    condition.ConditionType = GridConditionType.EndsWith;
                    condition.Value1 = Format.Text;
                    break;
                case ExcelComparisonOperator.NotContainsText:
                    condition.ConditionType = GridConditionType.NotContaining;
                    condition.Value1 = Format.Text;
                    break;
                default:
                    condition.Value1 = firstFormula;
                    condition.Value2 = secondFormula;
                    break;
            }

            conditionalformat.Condition = condition;
        }

        /// <summary>
        /// Convert ExcelColor to LinearGradientBrush
        /// </summary>
        /// <param name="color1"></param>
        /// <param name="color2"></param>
        /// <param name="offSet1"></param>
        /// <param name="offSet2"></param>
        /// <returns>Linear Gradient Brush</returns>
        internal static Windows.UI.Xaml.Media.LinearGradientBrush ConvertColorToLinearGradientBrush(Windows.UI.Color color1, Windows.UI.Color color2, double offSet1, double offSet2)
        {
            // Builds a two-stop gradient with color1 at offSet1 and color2 at offSet2. The angle
            // of 0 passed to the LinearGradientBrush constructor runs it left to right, so offsets
            // 0 and 1 span the full width. Unlike the other colour helpers, the colours keep their
            // own alpha.
            Windows.UI.Xaml.Media.GradientStopCollection gradientStopCollection = new Windows.UI.Xaml.Media.GradientStopCollection();
            Windows.UI.Xaml.Media.GradientStop gradientStop1 = new Windows.UI.Xaml.Media.GradientStop();
            gradientStop1.Color = color1;
            gradientStop1.Offset = offSet1;
            Windows.UI.Xaml.Media.GradientStop gradientStop2 = new Windows.UI.Xaml.Media.GradientStop();
            gradientStop2.Color = color2;
            gradientStop2.Offset = offSet2;
            gradientStopCollection.Add(gradientStop1);
            gradientStopCollection.Add(gradientStop2);
            Windows.UI.Xaml.Media.LinearGradientBrush bgColor = new Windows.UI.Xaml.Media.LinearGradientBrush(gradientStopCollection, 0);
            return bgColor;
        }
    }
}
