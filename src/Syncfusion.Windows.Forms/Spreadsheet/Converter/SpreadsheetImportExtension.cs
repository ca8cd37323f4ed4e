/*
 * Converts an XlsIO workbook into spreadsheet grids and supplies the lookups the grid uses when it
 * draws or edits imported cells. ImportExcelToGrid builds one grid per tab sheet and registers
 * worksheet grids with the formula engine. ImportWorksheetToGrid then sizes rows and columns, adds
 * merges, and places pictures, text boxes, check boxes and embedded charts as graphic objects,
 * each step only growing RowCount and ColumnCount so the content fits. ResetHeightAndWidth sets
 * ZoomFactor before it converts sizes, because GetHeight and GetWidth multiply by it. The
 * remaining helpers translate number formats, fonts, alignment, borders and conditional formats
 * into their grid equivalents.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.GraphicCells;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.Windows.Forms.Spreadsheet.Converter
{
    /// <summary>
    /// Holds methods for Spreadsheet importing functionality
    /// </summary>
    public static class SpreadsheetImportExtension
    {
        /// <summary>
        /// Default family id starting at 1; inside ImportExcelToGrid the parameter of the same name
        /// hides this field, so that method uses the value passed in.
        /// </summary>
        internal static int SheetFamilyId = 1;

        #region Excel importing

        /// <summary>
        /// Imports the worksheets from Syncfusion.XlsIO IWorkbook to Spreadsheet Controls.
        /// </summary>
        /// <param name="spreadsheet">The spreadsheet.</param>
        /// <param name="workbook">The Excel workbook to import from.</param>
        /// <param name="SheetFamilyId">The unique sheetFamilyId.</param>
        internal static SpreadsheetGrid[] ImportExcelToGrid(this Spreadsheet spreadsheet, IWorkbook workbook, int SheetFamilyId)
        {
            // The array is sized by all tab sheets, so index i matches the workbook tab order; a
            // tab that is neither a worksheet nor a chart leaves a null slot at its index.
            SpreadsheetGrid[] spreadsheetGrids = new SpreadsheetGrid[workbook.TabSheets.Count];
            for (int i = 0; i < workbook.TabSheets.Count; i++)
            {
                ITabSheet tabSheet = workbook.TabSheets[i];
                if (tabSheet is IWorksheet)
                {
                    IWorksheet worksheet = tabSheet as IWorksheet;
                    SpreadsheetGrid grid = new SpreadsheetGrid();
                    // Worksheet zoom is a percentage, so 125 becomes a factor of 1.25;
                    // ResetHeightAndWidth later raises it to at least 50 and sets the factor
                    // again.
                    grid.ZoomFactor = worksheet.Zoom / 100.0d;
                    grid.Worksheet = worksheet;
                    grid.SheetName = worksheet.Name;
                    grid.Spreadsheet = spreadsheet;
                    grid.GraphicModel.CopyPaste = spreadsheet.GraphicCopyPaste;
                    grid.RowGroupPanel.WeltaTro = spreadsheet;
                    grid.ColumnGroupPanel.WeltaTro = spreadsheet;
                    // The grid is registered with the formula engine under the worksheet name and
                    // the given family id before its content is imported.
                    FormulaHelper.RegisterIntoFormulaEngine(grid, worksheet.Name, SheetFamilyId);
                    // Content import runs only after the grid is wired to its worksheet and
                    // spreadsheet, since the import reads the worksheet through the grid's own
                    // calls.
                    grid.ImportWorksheetToGrid(worksheet);
                    spreadsheetGrids[i] = grid;
                }
                else if (tabSheet is IChart)
                {
                    // A chart sheet has no cells: its grid holds only the chart as a graphic
                    // object and, unlike a worksheet grid, is not registered with the formula
                    // engine.
                    IChart chart = tabSheet as IChart;
                    SpreadsheetGrid grid = new SpreadsheetGrid();
                    grid.Spreadsheet = spreadsheet;
                    ImportChartToGrid(chart, grid);
                    spreadsheetGrids[i] = grid;
                }
            }

            return spreadsheetGrids;
        }

        /// <summary>
        /// Import worksheet from Syncfusion.XlsIO into SpreadsheetGrid.
        /// </summary>
        /// <param name="grid">The spreadsheet grid object.</param>
        /// <param name="sheet">Excel worksheet instance</param>
        public static void ImportWorksheetToGrid(this SpreadsheetGrid grid, IWorksheet sheet)
        {
            // Both arguments are checked before any property is read; sheet is checked first, so a
            // call with both null reports the sheet.
            if (sheet == null)
            {
                throw new ArgumentNullException("sheet");
            }

            if (grid == null)
            {
                throw new ArgumentNullException("grid");
            }

            grid.ShowGridLines = sheet.IsGridLinesVisible;
            grid.IsRowColumnHeaderVisible = sheet.IsRowColumnHeadersVisible;

            // FirstVisibleRow and FirstVisibleColumn are zero-based, while grid index 0 is the
            // header, hence the +1. ImportRowsAndColumns overwrites both values when the sheet has
            // frozen panes.
            grid.FrozenRows = sheet.FirstVisibleRow + 1;
            grid.FrozenColumns = sheet.FirstVisibleColumn + 1;

            //// Initialising rows, columns based on excel's used range.
            ImportRowsAndColumns(sheet, grid);
            // Order matters: the used range sets the base counts first, and each later import only
            // raises RowCount or ColumnCount, so merges and shapes that reach past the used range
            // still land inside the grid.
            ImportMergesToGrid(sheet, grid);
            ImportImagesToGrid(sheet, grid);
            ImportTextBoxesToGrid(sheet, grid);
            ImportCheckBoxesToGrid(sheet, grid);
            ImportChartsToGrid(sheet, grid);
        }

        private static void ImportChartToGrid(IChart chart, SpreadsheetGrid grid)
        {
            // The grid shows only the chart, so gridlines, headers, selection and editing are all
            // turned off.
            grid.ShowGridLines = false;
            grid.AllowSelection = false;
            grid.AllowEditing = false;
            grid.IsRowColumnHeaderVisible = false;
            // No shape or content is passed to the constructor; the chart is attached through the
            // Chart property instead.
            var graphicObject = new GraphicObject(null, null);
            graphicObject.Chart = chart;
            grid.GraphicModel.GraphicObjects.Add(graphicObject);
        }

        private static void ImportImagesToGrid(IWorksheet sheet, SpreadsheetGrid grid)
        {
            // The foreach casts every picture to BitmapShapeImpl; pictures without image data or
            // marked hidden are skipped.
            foreach (BitmapShapeImpl bitmap in sheet.Pictures)
            {
                if (bitmap.Picture != null && bitmap.IsShapeVisible)
                {
                    // A new Bitmap is built from the picture's image and handed to the graphic
                    // object.
                    Bitmap img = new Bitmap(bitmap.Picture);
                    GraphicObject gObject = new GraphicObject(bitmap, img);
                    grid.GraphicModel.GraphicObjects.Add(gObject);
                    // BottomRow is a worksheet row number, so RowCount = BottomRow + 1 makes that
                    // row a valid index; a picture ending at row 40 on a grid with RowCount 30
                    // raises it to 41. Counts are never lowered here.
                    if (bitmap.BottomRow >= grid.RowCount)
                    {
                        grid.RowCount = bitmap.BottomRow + 1;
                    }

                    if (bitmap.RightColumn >= grid.ColumnCount)
                    {
                        grid.ColumnCount = bitmap.RightColumn + 1;
                    }
                }
            }
        }


        private static void ImportTextBoxesToGrid(IWorksheet sheet, SpreadsheetGrid grid)
        {
            ITextBoxes textBoxes = sheet.TextBoxes;

            for (int i = 0; i < textBoxes.Count; i++)
            {
                // Entries that are not TextBoxShapeImpl become null and are skipped along with
                // hidden ones.
                TextBoxShapeImpl textBox = textBoxes[i] as TextBoxShapeImpl;

                if (textBox != null && textBox.IsShapeVisible)
                {
                    // The RTF form of the text is passed, so the graphic object receives the
                    // formatted text rather than plain characters.
                    string text = textBox.RichText.RtfText;
                    GraphicObject gObject = new GraphicObject(textBox, text);
                    grid.GraphicModel.GraphicObjects.Add(gObject);
                    // As with pictures, RowCount and ColumnCount grow to one past the box's last
                    // row and column, and are never reduced.
                    if (textBox.BottomRow >= grid.RowCount)
                    {
                        grid.RowCount = textBox.BottomRow + 1;
                    }

                    if (textBox.RightColumn >= grid.ColumnCount)
                    {
                        grid.ColumnCount = textBox.RightColumn + 1;
                    }
                }
            }
        }

        private static void ImportCheckBoxesToGrid(IWorksheet sheet, SpreadsheetGrid grid)
        {
            ICheckBoxes checkboxes = sheet.CheckBoxes;

            for (int i = 0; i < checkboxes.Count; i++)
            {
                // Entries that are not CheckBoxShapeImpl are skipped, as are hidden check boxes;
                // the caption text is what the graphic object receives.
                CheckBoxShapeImpl checkbox = checkboxes[i] as CheckBoxShapeImpl;

                if (checkbox != null && checkbox.IsShapeVisible)
                {
                    GraphicObject gObject = new GraphicObject(checkbox, checkbox.Text);
                    grid.GraphicModel.GraphicObjects.Add(gObject);
                    if (checkbox.BottomRow >= grid.RowCount)
                    {
                        grid.RowCount = checkbox.BottomRow + 1;
                    }

                    if (checkbox.RightColumn >= grid.ColumnCount)
                    {
                        grid.ColumnCount = checkbox.RightColumn + 1;
                    }
                }
            }
        }

        private static void ImportChartsToGrid(IWorksheet sheet, SpreadsheetGrid grid)
        {
            IChartShapes shapes = sheet.Charts;
            for (int i = 0; i < shapes.Count; i++)
            {
                // Chart shapes are read as ShapeImpl for visibility and anchor cells; those that
                // are not ShapeImpl or are hidden are skipped.
                ShapeImpl shape = shapes[i] as ShapeImpl;
                if (shape != null && shape.IsShapeVisible)
                {
                    GraphicObject gObject = new GraphicObject(shape, null);
                    // The same shape object is cast to IChart; if it does not implement that
                    // interface, Chart stays null.
                    gObject.Chart = shape as IChart;
                    grid.GraphicModel.GraphicObjects.Add(gObject);

                    // The grid grows to hold the chart's anchor area in the same way as pictures
                    // and text boxes.
                    if (shape.BottomRow >= grid.RowCount)
                    {
                        grid.RowCount = shape.BottomRow + 1;
                    }

                    if (shape.RightColumn >= grid.ColumnCount)
                    {
                        grid.ColumnCount = shape.RightColumn + 1;
                    }
                }
            }
        }
        /// <summary>
        /// Import rows and columns into sheet
        /// </summary>
        /// <param name="sheet">Excel worksheet.</param>
        /// <param name="grid">The grid control.</param>
        private static void ImportRowsAndColumns(IWorksheet sheet, SpreadsheetGrid grid)
        {
            // LastRow and LastColumn are worksheet numbers, so +1 gives a count that also covers
            // the header at index 0; a used range ending at row 20, column 5 gives RowCount 21 and
            // ColumnCount 6, and a used range reporting below 1 still yields one row and one
            // column.
            IRange usedRange = sheet.UsedRange;
            //// Initialise Rows and Columns

            grid.ColumnCount = usedRange.LastColumn < 1 ? 1 : usedRange.LastColumn + 1;
            grid.RowCount = usedRange.LastRow < 1 ? 1 : usedRange.LastRow + 1;

            //// Freeze panes
            if (sheet.IsFreezePanes)
            {
                // Frozen pane splits replace the FirstVisibleRow and FirstVisibleColumn values set
                // by ImportWorksheetToGrid; a HorizontalSplit of 2 gives FrozenRows 3, again
                // allowing for the header.
                grid.FrozenRows = sheet.HorizontalSplit + 1;
                grid.FrozenColumns = sheet.VerticalSplit + 1;
            }

            //// to hide the headers.
            if (!sheet.IsRowColumnHeadersVisible)
            {
                // Index 0 is the header row and header column; a size of zero keeps them from
                // showing.
                grid.RowHeights[0] = 0;
                grid.ColumnWidths[0] = 0;
            }

            // Sizes are applied after the counts are set, because the per-row loop only grows
            // RowCount beyond what was set here.
            ResetHeightAndWidth(grid, sheet);
        }

        internal static void ResetHeightAndWidth(this SpreadsheetGrid grid, IWorksheet sheet)
        {
            // Row heights and column widths stay suspended for the whole method and resume only at
            // its end, so the many single assignments below are applied together.
            grid.RowHeights.SuspendUpdates();
            grid.ColumnWidths.SuspendUpdates();

            // Precondition: the sheet is a WorksheetImpl and its workbook a WorkbookImpl, because
            // sheetImpl and workbook are used below without a null check.
            var sheetImpl = sheet as WorksheetImpl;

            IRange usedRange = sheet.UsedRange;

            WorkbookImpl workbook = sheet.Workbook as WorkbookImpl;

            // A zoom under 50 percent is raised to 50 on the worksheet itself, so the sheet's
            // stored zoom changes too; a zoom of 30 ends as a factor of 0.5.
            if (sheetImpl.Zoom < 50)
            {
                sheetImpl.Zoom = 50;
            }

            grid.ZoomFactor = sheetImpl.Zoom / 100.0d;

            // StandardWidth is in character units and is turned into pixels here; zoom is applied
            // later through GetWidth.
            var columnWidthInPixel = sheetImpl.ColumnWidthToPixels(sheetImpl.StandardWidth);

            // The header row height is 20 logical units converted by DpiAware and then multiplied
            // by the zoom; if that conversion yields 20, a zoom of 150 gives 30.
            grid.RowHeights[0] = DpiAware.LogicalToDeviceUnits(20) * grid.ZoomFactor;
            // Default sizes are stored as zoomed pixels: StandardHeight is in points and goes
            // through ConvertToPixels first, while the width uses the pixel value computed above.
            grid.RowHeights.DefaultLineSize = grid.GetHeight(ApplicationImpl.ConvertToPixels(sheetImpl.StandardHeight, MeasureUnits.Point));
            grid.ColumnWidths.DefaultLineSize = grid.GetWidth(columnWidthInPixel);
            //// Rows and Columns created here doesn't include default row and column since
            //// index is starting from 1, unlike cellgrid model where index starts from zero.

            for (int i = 1; i <= sheetImpl.CellRecords.Table.Rows.GetCount(); i++)
            {
                // The row table is zero-based while grid rows start at 1 after the header, so
                // storage i - 1 feeds grid row i; rows without storage keep the default height.
                RowStorage rowStorage = sheetImpl.CellRecords.Table.Rows[i - 1];
                if (rowStorage != null)
                {
                    // A stored row past the current count grows the grid: storage index 49 is grid
                    // row 50, and RowCount becomes 51.
                    if (i >= grid.RowCount)
                    {
                        grid.RowCount = i + 1;
                    }

                    ////resize rows one by one to keep count.
                    double height;

                    // Height is chosen in order: hidden rows get 0; rows marked auto height or bad
                    // font height, wrap-text rows outside a merge, or rows whose stored height
                    // equals a custom standard height with no rotated text use the stored height;
                    // some loaded workbooks fall back to the standard height; all others ask the
                    // sheet.
                    if (rowStorage.IsHidden)
                    {
                        height = 0.0;
                    }
                    else if (rowStorage.AutoHeight
                        || rowStorage.IsBadFontHeight
                        || sheetImpl.FirstColumn > 0
                        && sheetImpl.LastColumn > 0
                        && sheetImpl.CustomHeight
                        && sheetImpl.StandardHeight == (rowStorage.Height) / 20.0
                        && sheetImpl.Range[i, sheetImpl.FirstColumn, i, sheetImpl.LastColumn].CellStyle.Rotation <= 0
                        || rowStorage.IsWrapText && !sheetImpl.Range[i, sheetImpl.FirstColumn, i, sheetImpl.LastColumn].IsMerged)
                    {
                        ////Calculate rowrecord row height.
                        ////Fix(Row Import): Added the Wrap text condition to calculate the auto height.
                        height = (rowStorage.Height / 20.0);
                    }
                    else if (!rowStorage.HasRowHeight && !workbook.IsCreated && workbook.Version != ExcelVersion.Excel97to2003 && !workbook.IsConverting)
                    {
                        // A row without its own height takes the standard height when the workbook
                        // is not IsCreated, not Excel97to2003 and not IsConverting.
                        height = sheetImpl.StandardHeight;
                    }
                    else
                    {
                        // In every remaining case the worksheet computes the row height for row i
                        // itself.
                        height = sheetImpl.GetRowHeight(i);
                    }

                    // Rows whose height differs from StandardHeight are recorded as resized; a
                    // hidden row at 0 is recorded too whenever StandardHeight is not 0.
                    if (height != sheetImpl.StandardHeight)
                    {
                        grid.RowResizingController.ResizedRowCollection.Add(i);
                    }

                    if (height > 0)
                    {
                        // Points become pixels and then the zoom is applied, so the grid stores
                        // zoomed pixel heights; a height of 0 or less never reaches this
                        // conversion.
                        height = ApplicationImpl.ConvertToPixels(height, MeasureUnits.Point);
                        grid.RowHeights[i] = grid.GetHeight(height);
                    }
                    else
                    {
                        // A height of zero or less hides the row instead of storing a size, so the
                        // row keeps its slot in the index range.
                        grid.RowHeights.SetHidden(i, i, true);
                    }
                }
            }

            //// Handle hidden columns and columns with very high width range values (i.e., *.*E+307)
            //// by excluding them in rowcounts.
            var columnInfos = sheetImpl.ColumnInformation.Where(c => c != null && (c.LastColumn <= usedRange.LastColumn || c.IsHidden));
            // Column records are kept only if they end inside the used range or are hidden; a
            // visible record reaching past the used range is skipped entirely, so it neither sets
            // widths nor grows ColumnCount.
            foreach (ColumnInfoRecord info in columnInfos)
            {
                if (info != null)
                {
                    // Column records are zero-based and map to grid column index + 1, so the count
                    // must reach LastColumn + 2; with ColumnCount 6 and a record ending at 5 the
                    // count becomes 7.
                    if (info.LastColumn >= (grid.ColumnCount - 1))
                    {
                        grid.ColumnCount = info.LastColumn + 2;
                    }

                    if (info.IsHidden)
                    {
                        // A hidden record hides grid columns FirstColumn + 1 through LastColumn +
                        // 1 as one range.
                        grid.ColumnWidths.SetHidden(info.FirstColumn + 1, info.LastColumn + 1, true);
                    }
                    else
                    {
                        // ColumnWidth is kept in 1/256 of a character width, so 2560 is 10
                        // characters before ColumnWidthToPixels converts it.
                        int width = sheetImpl.ColumnWidthToPixels((info.ColumnWidth) / 256.0);
                        if (width > 0)
                        {
                            // A positive pixel width is zoomed and applied to every column of the
                            // record in one call.
                            grid.ColumnWidths.SetRange(info.FirstColumn + 1, info.LastColumn + 1, grid.GetWidth(width));
                        }
                        else
                        {
                            // A width that converts to 0 pixels hides the columns rather than
                            // giving them zero size.
                            grid.ColumnWidths.SetHidden(info.FirstColumn + 1, info.LastColumn + 1, true);
                        }
                    }
                }
            }

            //// Maintaining row and column limits.
            if (grid.RowCount > sheet.Workbook.MaxRowCount + 1)
            {
                // Counts include the header index, so the largest allowed count is the workbook
                // limit plus one; row or column records reaching past the limit are cut off here.
                grid.RowCount = sheet.Workbook.MaxRowCount + 1;
            }

            if (grid.ColumnCount > sheet.Workbook.MaxColumnCount + 1)
            {
                grid.ColumnCount = sheet.Workbook.MaxColumnCount + 1;
            }

            // Resumes the updates suspended at the start of the method, rows before columns as
            // they were suspended.
            grid.RowHeights.ResumeUpdates();
            grid.ColumnWidths.ResumeUpdates();
        }

        /// <summary>
        /// Grid sizes are pixels multiplied by ZoomFactor, so the factor must be set before
        /// calling; a 20-pixel height at zoom 0.75 gives 15.
        /// </summary>
        internal static double GetHeight(this SpreadsheetGrid grid, double height)
        {
            return height * grid.ZoomFactor;
        }

        /// <summary>
        /// Widths scale exactly like heights; a 64-pixel column at zoom 1.5 becomes 96.
        /// </summary>
        internal static double GetWidth(this SpreadsheetGrid grid, double width)
        {
            return width * grid.ZoomFactor;
        }

        /// <summary>
        /// Imports named range from excel to grid.
        /// </summary>
        /// <param name="engine">Formula engine instance.</param>
        /// <param name="workbook">Excel workbook instance.</param>
        internal static void ImportNamedRange(this FormulaEngine engine, IWorkbook workbook)
        {
            // Names without a value are skipped. Each name is upper-cased and every single quote
            // is stripped from its reference, so 'My Sheet'!A1 is added as My Sheet!A1; the scope
            // is passed on unchanged.
            foreach (IName name in workbook.Names)
            {
                if (name.Value != null)
                {
                    engine.AddNamedRange(name.Name.ToUpper(), name.Value.Replace("'", string.Empty), name.Scope);
                }
            }
        }

        #region Merge

        /// <summary>
        /// Imports the Spans (merges) to grid.
        /// </summary>
        /// <param name="sheet">Excel worksheet.</param>
        /// <param name="grid">The grid control.</param>
        private static void ImportMergesToGrid(IWorksheet sheet, ObdeDex grid)
        {
            // Each merged range becomes one covered cell in the grid's collection, after the grid
            // has grown to hold the merge.
            CoveredCellInfoCollection coveredCell = grid.CoveredCells;

            IRange[] mergedCells = sheet.MergedCells;
            if (mergedCells != null)
            {
                foreach (IRange mergeCell in mergedCells)
                {
                    // Worksheet row and column numbers are used directly as grid indices; a merge
                    // ending at row 10 on a grid with RowCount 9 raises it to 11.
                    int row = mergeCell.LastRow;
                    int column = mergeCell.LastColumn;
                    if (mergeCell.LastRow >= grid.RowCount)
                    {
                        ////Added to improve the performance.
                        grid.RowCount = mergeCell.LastRow + 1;
                    }

                    if (mergeCell.LastColumn >= grid.ColumnCount)
                    {
                        ////Added to improve the performance.
                        grid.ColumnCount = mergeCell.LastColumn + 1;
                    }

                    // The covered cell takes its corners from the GridRangeInfo built over the
                    // merge's first and last cells.
                    GridRangeInfo info = GridRangeInfo.Cells(mergeCell.Row, mergeCell.Column, row, column);
                    var coveredCellInfo = new CoveredCellInfo(info.Top, info.Left, info.Bottom, info.Right);
                    // A span already present is not added again, so duplicate entries in
                    // MergedCells leave a single covered cell.
                    if (!coveredCell.CheckExistCellSpan(coveredCellInfo))
                    {
                        coveredCell.Add(coveredCellInfo);
                    }
                }
            }
        }

        #endregion // Merge

        #region Format

        /// <summary>
        /// Gets the format of the spreadsheet.
        /// </summary>
        /// <param name="format">The format.</param>
        internal static string GetFormat(string format)
        {
            // Converts a workbook number format into a .NET format string in a fixed series of
            // text rewrites; startIndex and androidEndIndex are scratch positions reused by the
            // minute fix and the bracket removal.
            int startIndex = 0;
            int androidEndIndex = 0;

            // Only the exact, case-sensitive text General maps to an empty format; any other value
            // goes through every step below.
            if (!format.Equals("General"))
            {
                ////Remove back slas.if it is in cell format.
                format = format.Replace(@"\", string.Empty);

                // The pattern detects date-like sequences: a date letter followed by a comma, two
                // date letters joined by - or /, or separated by whitespace. On a match every
                // lowercase m becomes M, because .NET reads M as month and m as minute, so
                // d/m/yyyy becomes d/M/yyyy.
                if (Regex.IsMatch(format, @"([mdMy][,][ mdMy])|([mdMy][-/][mdMy])|([mdMy][-/](.*)[-/][mdMy])|([Mdy][\s][Mdy])", RegexOptions.IgnorePatternWhitespace))
                {
                    ////replacing  "month" b/w date, year; dates, month. date, month year and the date should be replaced by Y/M/D
                    format = format.Replace('m', 'M');
                    if (format.Contains(":"))
                    {
                        ////converting the minute which has time with ":" is bind as "MM" to "mm", and we revert it here.
                        StringBuilder builder = new StringBuilder(format);
                        // After the first colon, a run of M characters is a minute part and is
                        // lowered back: h:mm became h:MM in the step above and returns to h:mm
                        // here. Only the run right after the first colon is changed.
                        startIndex = format.IndexOf(':') + 1;
                        while (startIndex < format.Length && format[startIndex] == 'M')
                        {
                            builder[startIndex] = char.ToLower(builder[startIndex]);
                            startIndex++;
                        }

                        format = builder.ToString();
                    }
                }

                // With an AM/PM marker the hours stay h and the marker becomes the .NET tt
                // specifier; without one every h becomes the 24-hour H, so h:mm AM/PM gives h:mm
                // tt and h:mm gives H:mm.
                if (format.Contains("AM/PM"))
                {
                    format = format.Replace("AM/PM", "tt");
                }
                else
                {
                    format = format.Replace("h", "H");
                }

                //// Fix(EXCEL IMPORT) - RANDOMLY NUMBER CELLS SHRINKS WHILE OPENING EXCEL IN SPREADSHEET CONTROL
                //// Remove _(, _) characters from the format.
                format = format.Replace("_(", string.Empty);
                // A leading _( is removed and _) becomes a single space, so #,##0_) ends with a
                // trailing space instead of the padding code.
                format = format.Replace("_)", " ");

                //// fix for hide cellValue bug from excel
                format = format.Replace("*", string.Empty);
                // In workbook formats * repeats the next character and ? pads a digit; both are
                // simply removed, so 0.0? becomes 0.0.
                format = format.Replace("?", string.Empty);

                //// fix to hide text value  
                format = format.Replace("@", string.Empty);

                //// Cell format displaying "_" as underline, Excel not displaying this symbol.
                //// EG. whole number format "#,##0_;[Red]#,##0"
                for (int i = 0; i < format.LastIndexOf(';'); i++)
                {
                    // For an underscore before the last semicolon that is not followed by a
                    // semicolon, every copy of the following character in the whole format becomes
                    // a space. The format is rewritten in place and the bound is re-read each
                    // pass; without any semicolon the loop does not run.
                    if (('_' == format[i]) && (format[i + 1] != ';'))
                    {
                        format = format.Replace((format[i + 1]).ToString(), " ");
                    }
                }

                // Any underscore still left, such as one just before a semicolon, becomes a space.
                format = format.Replace("_", " ");

                //// BugFix-844109 - symbol display issue in excel to spreadsheet
                //// Removed text brackets like [text] from the format, not displayed in excel.

                while (format.Contains("["))
                {
                    // Each bracketed part, from the first [ to the first ], is removed, so
                    // [Red]0;[Blue]-0 becomes 0;-0; the loop ends once no [ remains.
                    startIndex = format.IndexOf('[');
                    androidEndIndex = format.IndexOf(']');
                    format = format.Remove(startIndex, androidEndIndex - startIndex + 1);
                }

                //// Reducing the format by removing the No of specified color formats
                ////  If it does not exsits, where color formatting is written before any semi colon
                //// then maximum number semicolons takes place at the end of color values
                //// The following conditions are to fix that  
                int count = 3;
                // Sections are split on semicolons with empty ones dropped; more than three are
                // cut to the first three, each followed by a semicolon, so a;b;c;d becomes a;b;c;
                // and then a;b;c after the trim below.
                string syncFormatResult = string.Empty;
                string[] newFormat = format.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (newFormat.Count() > count)
                {
                    foreach (string item in newFormat)
                    {
                        if (count == 0)
                        {
                            break;
                        }

                        count--;
                        syncFormatResult = syncFormatResult + item + ";";
                    }

                    format = syncFormatResult;
                }

                // Two non-empty sections with a trailing semicolon get two double quotes appended
                // as an empty third section, so 0;-0; becomes 0;-0;"" and zero values display
                // nothing. The section count here is taken before the trim.
                if (newFormat.Count() == 2 && format.EndsWith(";"))
                {
                    return format + @"""""";
                }

                // ;;; has no non-empty section and is returned unchanged; any other format loses
                // its trailing semicolons, so 0.00; becomes 0.00.
                if (format != ";;;")
                {
                    format = format.TrimEnd(new char[] { ';' });
                }

                return format;
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion // Format

        #region Appearance

        /// <summary>
        /// Padding is 1 on each side for display and 2 while editing; each indent level adds 10,
        /// placed on the right for right-aligned cells and on the left otherwise. Indent 2, not
        /// editing, left-aligned gives Padding(21, 0, 1, 0).
        /// </summary>
        internal static Padding GetPadding(this SpreadsheetColumn column, bool isEditElement = false)
        {
            int leftPadding = isEditElement ? 2 : 1;
            if (column.ExcelStyle != null && column.ExcelStyle.IndentLevel > 0)
            {
                int indentedWidth = column.ExcelStyle.IndentLevel * 10;
                if (column.ExcelStyle.HorizontalAlignment == ExcelHAlign.HAlignRight)
                {
                    return new Padding(leftPadding, 0, indentedWidth + leftPadding, 0);
                }
                else
                {
                    return new Padding(indentedWidth + leftPadding, 0, leftPadding, 0);
                }
            }

            return new Padding(leftPadding, 0, leftPadding, 0);
        }

        /// <summary>
        /// Bold, italic, any kind of underline and strikethrough are OR-ed into a single FontStyle;
        /// the size is the cell font size times the zoom factor, so 11 at zoom 1.25 gives 13.75.
        /// </summary>
        internal static Font GetDrawingFont(this SpreadsheetColumn column)
        {
            SpreadsheetGrid grid = column.Grid;
            Font excelFont;
            if (column.ExcelStyle != null)
            {
                IFont font = column.ExcelStyle.Font;
                FontStyle fontStyle = FontStyle.Regular;
                if (font.Bold)
                {
                    fontStyle |= FontStyle.Bold;
                }

                if (font.Italic)
                {
                    fontStyle |= FontStyle.Italic;
                }

                if (font.Underline != ExcelUnderline.None)
                {
                    fontStyle |= FontStyle.Underline;
                }

                if (font.Strikethrough)
                {
                    fontStyle |= FontStyle.Strikeout;
                }

                excelFont = new Font(font.FontName, (float)(font.Size * grid.ZoomFactor), fontStyle);
            }
            else
            {
                // A cell without a style uses the workbook standard font and size, zoomed the same
                // way, in regular style.
                excelFont = new Font(grid.Spreadsheet.Workbook.StandardFont, (float)(grid.Spreadsheet.Workbook.StandardFontSize * grid.ZoomFactor));
            }

            return excelFont;
        }

        /// <summary>
        /// Explicit left or right alignment wins. Under General alignment or with no style the
        /// order is: header cells center, text format @ without error left, a formula being edited
        /// left, an error center, dates and numbers right, all else left. textAlignment is set to
        /// match on every return path.
        /// </summary>
        internal static HorizontalAlignment GetHorizontalAlignment(this SpreadsheetColumn column, ref TextAlignment textAlignment, SpreadsheetGrid grid = null, RowColumnIndex rcIndex = new RowColumnIndex(), bool isEditing = false)
        {
            HorizontalAlignment horAlign;
            if (column.ExcelStyle == null || column.ExcelStyle.HorizontalAlignment == ExcelHAlign.HAlignGeneral)
            {
                if (grid != null)
                {
                    // Rows above HeaderRows or columns left of HeaderColumns count as headers;
                    // this check runs only when a grid is passed.
                    if ((rcIndex.RowIndex < grid.HeaderRows) || (rcIndex.ColumnIndex < grid.HeaderColumns))
                    {
                        textAlignment = TextAlignment.Center;
                        return HorizontalAlignment.Center;
                    }
                }

                if (column.ExcelStyle != null && column.ExcelStyle.NumberFormat == "@" && !column.HasError)
                {
                    textAlignment = TextAlignment.Left;
                    horAlign = HorizontalAlignment.Left;
                    return horAlign;
                }

                // ExcelRange is read only while editing; a formula cell is left-aligned during the
                // edit whatever its value type.
                if (isEditing && column.ExcelRange.HasFormula)
                {
                    textAlignment = TextAlignment.Left;
                    horAlign = HorizontalAlignment.Left;
                    return horAlign;
                }

                // Errors are centred only when not editing; while editing they fall through to the
                // number and text checks.
                if (column.HasError && !isEditing)
                {
                    textAlignment = TextAlignment.Center;
                    horAlign = HorizontalAlignment.Center;
                }
                else if (column.HasDateTime || column.HasNumber)
                {
                    textAlignment = TextAlignment.Right;
                    horAlign = HorizontalAlignment.Right;
                }
                else
                {
                    textAlignment = TextAlignment.Left;
                    horAlign = HorizontalAlignment.Left;
                }

                return horAlign;
            }

            // Only left and right map directly; every other alignment value centres the cell.
            switch (column.ExcelStyle.HorizontalAlignment)
            {
                case ExcelHAlign.HAlignLeft:
                    horAlign = HorizontalAlignment.Left;
                    textAlignment = TextAlignment.Left;
                    break;
                case ExcelHAlign.HAlignRight:
                    textAlignment = TextAlignment.Right;
                    horAlign = HorizontalAlignment.Right;
                    break;
                default:
                    textAlignment = TextAlignment.Center;
                    horAlign = HorizontalAlignment.Center;
                    break;
            }

            return horAlign;
        }

        /// <summary>
        /// With no style, header cells (when a grid is given) are middle and all others bottom;
        /// with a style, top and bottom map directly and every other value gives middle.
        /// </summary>
        internal static VerticalAlignment GetVerticalAlignment(this SpreadsheetColumn column, SpreadsheetGrid grid = null, RowColumnIndex rcIndex = new RowColumnIndex())
        {
            var general = column.ExcelStyle;

            if (general == null)
            {
                if (grid != null)
                {
                    if ((rcIndex.RowIndex < grid.HeaderRows) || (rcIndex.ColumnIndex < grid.HeaderColumns))
                    {
                        return VerticalAlignment.Middle;
                    }
                }

                return VerticalAlignment.Bottom;
            }

            VerticalAlignment vertAlign;

            switch (column.ExcelStyle.VerticalAlignment)
            {
                case ExcelVAlign.VAlignTop:
                    vertAlign = VerticalAlignment.Top;
                    break;
                case ExcelVAlign.VAlignBottom:
                    vertAlign = VerticalAlignment.Bottom;
                    break;
                default:
                    vertAlign = VerticalAlignment.Middle;
                    break;
            }

            return vertAlign;
        }
        #endregion Appearance

        #region Alignment
        /// <summary>
        /// Unlike GetHorizontalAlignment, General maps to Left here with no check for numbers or
        /// dates, and a null style gives Left as well.
        /// </summary>
        internal static HorizontalAlignment ConvertExcelHorizontalAlign(this IStyle excelStyle)
        {
            ////Excel default text alignment
            if (excelStyle == null)
            {
                return HorizontalAlignment.Left;
            }

            HorizontalAlignment hAlign;

            switch (excelStyle.HorizontalAlignment)
            {
                case ExcelHAlign.HAlignLeft:
                    hAlign = HorizontalAlignment.Left;
                    break;
                case ExcelHAlign.HAlignGeneral:
                    hAlign = HorizontalAlignment.Left;
                    break;
                case ExcelHAlign.HAlignRight:
                    hAlign = HorizontalAlignment.Right;
                    break;
                default:
                    hAlign = HorizontalAlignment.Center;
                    break;
            }

            return hAlign;
        }

        /// <summary>
        /// A null style gives Bottom; top and bottom map directly and any other value gives Middle.
        /// </summary>
        internal static VerticalAlignment ConvertExcelVerticalAlign(IStyle excelStyle)
        {
            ////Default excel text alignment
            if (excelStyle == null)
            {
                return VerticalAlignment.Bottom;
            }

            VerticalAlignment vAlign;

            switch (excelStyle.VerticalAlignment)
            {
                case ExcelVAlign.VAlignTop:
                    vAlign = VerticalAlignment.Top;
                    break;
                case ExcelVAlign.VAlignBottom:
                    vAlign = VerticalAlignment.Bottom;
                    break;
                default:
                    vAlign = VerticalAlignment.Middle;
                    break;
            }

            return vAlign;
        }
        #endregion Alignment          

        #region Appearance

        /// <summary>
        /// Converts the excel color to brush.
        /// </summary>
        /// <param name="excelColor">Excel color.</param>
        public static SolidBrush ConvertColorToBrush(this Color excelColor)
        {
            // Alpha is forced to 255, so any transparency in the source colour is dropped.
            return new SolidBrush(Color.FromArgb(255, excelColor.R, excelColor.G, excelColor.B));
        }

        /// <summary>
        /// Converts the Excel border style to cellgrid border line style/width.
        /// </summary>
        /// <param name="lineStyle">Excel LineStyle object</param>
        /// <returns>Sieze of the border</returns>
        private static float GetBorderWidth(ExcelLineStyle lineStyle)
        {
            // The widths rank line styles for the border methods below, which only compare them:
            // hair 0.5, thin and plain dashed kinds 1, medium kinds 2, thick 3, double 4, none 0.
            float width = 0;
            switch (lineStyle)
            {
                case ExcelLineStyle.Thin:
                case ExcelLineStyle.Dashed:
                case ExcelLineStyle.Dotted:
                case ExcelLineStyle.Dash_dot:
                case ExcelLineStyle.Dash_dot_dot:
                case ExcelLineStyle.Slanted_dash_dot:
                    width = 1;
                    break;
                case ExcelLineStyle.Medium:
                case ExcelLineStyle.Medium_dashed:
                case ExcelLineStyle.Medium_dash_dot:
                case ExcelLineStyle.Medium_dash_dot_dot:
                    width = 2;
                    break;
                case ExcelLineStyle.Thick:
                    width = 3;
                    break;
                case ExcelLineStyle.Double:
                    width = 4;
                    break;
                case ExcelLineStyle.Hair:
                    width = 0.5f;
                    break;
                default:
                    width = 0;
                    break;
            }

            return width;
        }


        /// <summary>
        /// Creates the left border of the column with border style or color set in the given format.
        /// </summary>
        /// <param name="column">The grid column.</param>
        /// <param name="grid">The cell grid control.</param>
        /// <param name="sheet">Excel worksheet instance.</param>
        /// <param name="range">Excel range instance.</param>
        /// <param name="formatImpl">Excel extended format.</param>
        /// <param name="adjacentIndex">Index of the adjacent cell.</param>
        internal static Pen GetLeftBorder(this SpreadsheetColumn column, SpreadsheetGrid grid, IWorksheet sheet, IRange range, ExtendedFormatImpl formatImpl, int adjacentIndex)
        {
            // Resolves the edge shared with the cell to the left: this cell's left border is
            // converted and cached in Borders[0], the neighbour's right border is read, and the
            // wider style wins.
            Pen leftPen = null;
            Pen rightPen = null;
            var leftLineStyle = ExcelLineStyle.None;
            IWorkbook book = sheet.Workbook;
            if (formatImpl != null && formatImpl.IncludeBorder)
            {
                leftLineStyle = formatImpl.LeftBorderLineStyle;
                if (leftLineStyle != ExcelLineStyle.None)
                {
                    column.Borders[0] = ConvertExcelBorder(leftLineStyle, formatImpl.LeftBorderColor.GetRGB(book));
                    leftPen = column.Borders[0];
                }
            }

            // A negative adjacentIndex means there is no neighbour, so the cell's own pen, or
            // null, is returned.
            if (adjacentIndex < 0)
            {
                return leftPen;
            }

            int row = range.Row;
            // A neighbour column that currently shows exactly that cell contributes its cached
            // right pen, Borders[2]; it is replaced below if the neighbour's format defines a
            // right border.
            var column1 = grid.GetGridColumn(new RowColumnIndex(row, adjacentIndex)) as SpreadsheetColumn;
            if (column1 != null)
            {
                if (column1.CellRowColumnIndex.Equals(new RowColumnIndex(row, adjacentIndex)))
                {
                    rightPen = column1.Borders[2];
                }
            }

            var rightLineStyle = ExcelLineStyle.None;
            IRange dependentCell = sheet[row, adjacentIndex];
            // The neighbour's format is looked up in the workbook by its extended format index, so
            // sheet cells must be RangeImpl and the workbook a WorkbookImpl.
            ExtendedFormatImpl dependentCellFormat = (book as WorkbookImpl).InnerExtFormats[(dependentCell as RangeImpl).ExtendedFormatIndex];
            if (dependentCellFormat.IncludeBorder)
            {
                rightLineStyle = dependentCellFormat.RightBorderLineStyle;
                if (rightLineStyle != ExcelLineStyle.None)
                {
                    rightPen = ConvertExcelBorder(rightLineStyle, dependentCellFormat.RightBorderColor.GetRGB(book));
                }
            }

            // On equal widths the neighbour's pen is returned, so two thin borders give rightPen,
            // while medium on this cell against thin on the neighbour gives leftPen.
            return GetBorderWidth(leftLineStyle) > GetBorderWidth(rightLineStyle) ? leftPen : rightPen;
        }

        /// <summary>
        /// Gets the top border.
        /// </summary>
        /// <param name="column">The grid column.</param>
        /// <param name="grid">The cell grid control.</param>
        /// <param name="sheet">Excel worksheet instance.</param>
        /// <param name="range">Excel range instance.</param>
        /// <param name="formatImpl">Excel extended format.</param>
        /// <param name="adjacentIndex">Index of the adjacent cell.</param>
        internal static Pen GetTopBorder(this SpreadsheetColumn column, SpreadsheetGrid grid, IWorksheet sheet, IRange range, ExtendedFormatImpl formatImpl, int adjacentIndex)
        {
            // Same rule as GetLeftBorder for the edge shared with the cell above: the top border
            // is cached in Borders[1] and compared with the upper cell's bottom border.
            IWorkbook book = sheet.Workbook;
            Pen pen = null;
            Pen bottomPen = null;
            var topLineStyle = ExcelLineStyle.None;
            if (formatImpl != null && formatImpl.IncludeBorder)
            {
                topLineStyle = formatImpl.TopBorderLineStyle;
                if (topLineStyle != ExcelLineStyle.None)
                {
                    column.Borders[1] = ConvertExcelBorder(topLineStyle, formatImpl.TopBorderColor.GetRGB(book));
                    pen = column.Borders[1];
                }
            }

            if (adjacentIndex < 0)
            {
                return pen;
            }

            int row = range.Row;
            int column1 = range.Column;
            // adjacentIndex is a row here, so the upper cell is looked up at (adjacentIndex,
            // column).
            var topColumn = grid.GetGridColumn(new RowColumnIndex(adjacentIndex, column1)) as SpreadsheetColumn;
            if (topColumn != null)
            {
                if (topColumn.CellRowColumnIndex.Equals(new RowColumnIndex(row, adjacentIndex)))
                {
                    bottomPen = topColumn.Borders[3];
                }
            }

            var bottomLineStyle = ExcelLineStyle.None;
            IRange dependentCell = sheet[adjacentIndex, column1];
            ExtendedFormatImpl dependentCellFormat = (book as WorkbookImpl).InnerExtFormats[(dependentCell as RangeImpl).ExtendedFormatIndex];
            if (dependentCellFormat.IncludeBorder)
            {
                bottomLineStyle = dependentCellFormat.BottomBorderLineStyle;
                if (bottomLineStyle != ExcelLineStyle.None)
                {
                    bottomPen = ConvertExcelBorder(bottomLineStyle, dependentCellFormat.BottomBorderColor.GetRGB(book));
                }
            }

            // The top border wins only when strictly wider than the upper cell's bottom border;
            // otherwise bottomPen, possibly null, is returned.
            return GetBorderWidth(topLineStyle) > GetBorderWidth(bottomLineStyle) ? pen : bottomPen;
        }

        /// <summary>
        /// Gets the right border.
        /// </summary>
        /// <param name="column">The grid column.</param>
        /// <param name="grid">The cell grid control.</param>
        /// <param name="sheet">Excel worksheet instance.</param>
        /// <param name="range">Excel range instance.</param>
        /// <param name="formatImpl">Excel extended format.</param>
        /// <param name="adjacentIndex">Index of the adjacent cell.</param>
        internal static Pen GetRightBorder(this SpreadsheetColumn column, SpreadsheetGrid grid, IWorksheet sheet, IRange range, ExtendedFormatImpl formatImpl, int adjacentIndex)
        {
            // Same rule for the edge shared with the cell to the right: the right border is cached
            // in Borders[2] and compared with that cell's left border.
            IWorkbook book = sheet.Workbook;
            Pen pen = null;
            Pen leftPen = null;
            var rightLineStyle = ExcelLineStyle.None;
            if (formatImpl != null && formatImpl.IncludeBorder)
            {
                rightLineStyle = formatImpl.RightBorderLineStyle;
                if (rightLineStyle != ExcelLineStyle.None)
                {
                    column.Borders[2] = ConvertExcelBorder(rightLineStyle, formatImpl.RightBorderColor.GetRGB(book));
                    pen = column.Borders[2];
                }
            }

            if (adjacentIndex < 0)
            {
                return pen;
            }

            int row = range.Row;
            var rightColumn = grid.GetGridColumn(new RowColumnIndex(row, adjacentIndex)) as SpreadsheetColumn;
            if (rightColumn != null)
            {
                if (rightColumn.CellRowColumnIndex.Equals(new RowColumnIndex(row, adjacentIndex)))
                {
                    leftPen = rightColumn.Borders[0];
                }
            }

            var leftLineStyle = ExcelLineStyle.None;
            IRange dependentCell = sheet[row, adjacentIndex];
            ExtendedFormatImpl dependentCellFormat = (book as WorkbookImpl).InnerExtFormats[(dependentCell as RangeImpl).ExtendedFormatIndex];
            if (dependentCellFormat.IncludeBorder)
            {
                leftLineStyle = dependentCellFormat.LeftBorderLineStyle;
                if (leftLineStyle != ExcelLineStyle.None)
                {
                    leftPen = ConvertExcelBorder(leftLineStyle, dependentCellFormat.LeftBorderColor.GetRGB(book));
                }
            }

            // A tie returns the right-hand neighbour's left pen rather than this cell's own right
            // pen.
            return GetBorderWidth(rightLineStyle) > GetBorderWidth(leftLineStyle) ? pen : leftPen;
        }

        /// <summary>
        /// Gets the bottom border.
        /// </summary>
        /// <param name="column">The grid column.</param>
        /// <param name="grid">The cell grid control.</param>
        /// <param name="sheet">Excel worksheet instance.</param>
        /// <param name="range">Excel range instance.</param>
        /// <param name="formatImpl">Excel extended format.</param>
        /// <param name="adjacentIndex">Index of the adjacent cell.</param>
        internal static Pen GetBottomBorder(this SpreadsheetColumn column, SpreadsheetGrid grid, IWorksheet sheet, IRange range, ExtendedFormatImpl formatImpl, int adjacentIndex)
        {
            // Same rule for the edge shared with the cell below: the bottom border is cached in
            // Borders[3] and compared with the lower cell's top border.
            IWorkbook book = sheet.Workbook;
            Pen bottomPen = null;
            Pen topPen = null;
            var bottomLineStyle = ExcelLineStyle.None;
            if (formatImpl != null && formatImpl.IncludeBorder)
            {
                bottomLineStyle = formatImpl.BottomBorderLineStyle;
                if (bottomLineStyle != ExcelLineStyle.None)
                {
                    column.Borders[3] = ConvertExcelBorder(bottomLineStyle, formatImpl.BottomBorderColor.GetRGB(book));
                    bottomPen = column.Borders[3];
                }
            }

            if (adjacentIndex < 0)
            {
                return bottomPen;
            }

            int row = range.Row;
            int column1 = range.Column;
            // adjacentIndex is a row here, so the lower cell is looked up at (adjacentIndex,
            // column).
            var bottomColumn = grid.GetGridColumn(new RowColumnIndex(adjacentIndex, column1)) as SpreadsheetColumn;
            if (bottomColumn != null)
            {
                if (bottomColumn.CellRowColumnIndex.Equals(new RowColumnIndex(row, adjacentIndex)))
                {
                    topPen = bottomColumn.Borders[1];
                }
            }

            var topLineStyle = ExcelLineStyle.None;
            IRange dependentCell = sheet[adjacentIndex, column1];
            ExtendedFormatImpl dependentCellFormat = (book as WorkbookImpl).InnerExtFormats[(dependentCell as RangeImpl).ExtendedFormatIndex];
            if (dependentCellFormat.IncludeBorder)
            {
                topLineStyle = dependentCellFormat.TopBorderLineStyle;
                if (topLineStyle != ExcelLineStyle.None)
                {
                    topPen = ConvertExcelBorder(topLineStyle, dependentCellFormat.TopBorderColor.GetRGB(book));
                }
            }

            // The bottom border wins only when strictly wider than the lower cell's top border;
            // otherwise topPen is returned.
            return GetBorderWidth(bottomLineStyle) > GetBorderWidth(topLineStyle) ? bottomPen : topPen;
        }

        /// <summary>
        /// Converts Excel border to cell grid pen/brush.
        /// </summary>
        /// <param name="lineStyle">Excel line style.</param>
        /// <param name="color">Excel border color</param>
        /// <returns>returns pen instance</returns>
        internal static Pen ConvertExcelBorder(this ExcelLineStyle lineStyle, Color color)
        {
            // Alpha is forced to 255. Hair and dotted both draw 1-wide dots, slanted dash-dot
            // draws like medium dash-dot, and thick and double both draw a solid 3-wide line; None
            // and any unlisted style return null.
            Color penColor = Color.FromArgb(255, color.R, color.G, color.B);
            switch (lineStyle)
            {
                case ExcelLineStyle.Hair:
                    return new Pen(new SolidBrush(penColor), 1) { DashStyle = DashStyle.Dot };
                case ExcelLineStyle.Dotted:
                    return new Pen(new SolidBrush(penColor), 1) { DashStyle = DashStyle.Dot };
                case ExcelLineStyle.Dashed:
                    return new Pen(new SolidBrush(penColor), 1) { DashStyle = DashStyle.Dash };
                case ExcelLineStyle.Dash_dot:
                    return new Pen(new SolidBrush(penColor), 1) { DashStyle = DashStyle.DashDot };
                case ExcelLineStyle.Dash_dot_dot:
                    return new Pen(new SolidBrush(penColor), 1) { DashStyle = DashStyle.DashDotDot };
                case ExcelLineStyle.Thin:
                    return new Pen(new SolidBrush(penColor), 1) { DashStyle = DashStyle.Solid };
                case ExcelLineStyle.Medium_dashed:
                    return new Pen(new SolidBrush(penColor), 2) { DashStyle = DashStyle.Dash };
                case ExcelLineStyle.Medium_dash_dot:
                case ExcelLineStyle.Slanted_dash_dot:
                    return new Pen(new SolidBrush(penColor), 2) { DashStyle = DashStyle.DashDot };
                case ExcelLineStyle.Medium_dash_dot_dot:
                    return new Pen(new SolidBrush(penColor), 2) { DashStyle = DashStyle.DashDotDot };
                case ExcelLineStyle.Medium:
                    return new Pen(new SolidBrush(penColor), 2) { DashStyle = DashStyle.Solid };
                case ExcelLineStyle.Thick:
                case ExcelLineStyle.Double:
                    return new Pen(new SolidBrush(penColor), 3) { DashStyle = DashStyle.Solid };
                default:
                    return null;
            }
        }
        #endregion // Appearance

        #region Conditional Format
        /// <summary>
        /// Converts the excel conditional format.
        /// </summary>
        /// <param name="format">Conditional Format</param>
        /// <param name="excelRange">Specified range</param>
        /// <param name="gridRange">Grid Range</param>
        /// <returns>Returns grid conditional format</returns>
        internal static GridConditionalFormat ConvertExcelConditionalFormat(this IConditionalFormat format, IRange excelRange, GridRangeInfo gridRange)
        {
            // The grid type follows the rule type. Most types copy operator and values through
            // ImportConditionalFormatToCell, error rules build their condition from the range's
            // FormulaErrorValue, and an unlisted type returns the new format with only its
            // defaults.
            var conditionalFormat = new GridConditionalFormat();
            if (format.FormatType == ExcelCFType.CellValue)
            {
                ImportConditionalFormatToCell(conditionalFormat, format, excelRange, gridRange);
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.CellValue;
            }
            else if (format.FormatType == ExcelCFType.SpecificText)
            {
                ImportConditionalFormatToCell(conditionalFormat, format, excelRange, gridRange);
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.SpecificText;
            }
            else if (format.FormatType == ExcelCFType.Blank)
            {
                ImportConditionalFormatToCell(conditionalFormat, format, excelRange, gridRange);
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.Blank;
                // The rule has no comparison; the operator it is read with (Between unless set)
                // would make an empty cell be tested as 0, so none is kept.
                conditionalFormat.Condition.ConditionType = GridConditionType.None;
            }
            else if (format.FormatType == ExcelCFType.NoBlank)
            {
                ImportConditionalFormatToCell(conditionalFormat, format, excelRange, gridRange);
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.NoBlank;
                // The rule has no comparison; the operator it is read with (Between unless set)
                // would make an empty cell be tested as 0, so none is kept.
                conditionalFormat.Condition.ConditionType = GridConditionType.None;
            }
            else if (format.FormatType == ExcelCFType.ContainsErrors)
            {
                // Error rules carry the range's formula error value instead of the rule's formulas
                // or operator.
                GridCondition condition = new GridCondition(GridConditionType.Error, excelRange.FormulaErrorValue);
                conditionalFormat.Condition = condition;
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.Error;
            }
            else if (format.FormatType == ExcelCFType.NotContainsErrors)
            {
                GridCondition condition = new GridCondition(GridConditionType.NoError, excelRange.FormulaErrorValue);
                conditionalFormat.Condition = condition;
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.NoError;
            }
            else if (format.FormatType == ExcelCFType.TimePeriod)
            {
                ImportConditionalFormatToCell(conditionalFormat, format, excelRange, gridRange);
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.DatesOccurring;
            }
            else if (format.FormatType == ExcelCFType.Formula)
            {
                ImportConditionalFormatToCell(conditionalFormat, format, excelRange, gridRange);
                conditionalFormat.ConditionalFormatType = GridConditionalFormatType.Formula;
            }

            return conditionalFormat;
        }

        /// <summary>
        /// Convert and import conditional formattings(format if specified range value contains any values).
        /// </summary>
        /// <param name="conditionalformat">Excel conditionalFormat instance</param>
        /// <param name="Format">Excel's IConditionalFormat object</param>
        /// <param name="excelRange">Specified range</param>
        /// <param name="gridRange">Grid Range</param>
        private static void ImportConditionalFormatToCell(GridConditionalFormat conditionalformat, IConditionalFormat Format, IRange excelRange, GridRangeInfo gridRange)
        {
            // Values start empty, so a missing formula yields an empty string rather than null.
            string value1 = string.Empty;
            string value2 = string.Empty;
            // The condition records both the rule's workbook cell and the top-left of the grid
            // range it applies to.
            var condition = new GridCondition
            {
                RowIndex = excelRange.Row,
                ColumnIndex = excelRange.Column,
                StartRow = gridRange.Top,
                StartColumn = gridRange.Left
            };

            if (Format.FirstFormula != null)
            {
                value1 = Format.FirstFormula;
            }

            if (Format.SecondFormula != null)
            {
                value2 = Format.SecondFormula;
            }

            // Time periods not listed here leave the condition's default period.
            switch (Format.TimePeriodType)
            {
                case CFTimePeriods.Last7Days:
                    condition.TimePeriodType = GridTimePeriodType.InLast7Days;
                    break;
                case CFTimePeriods.LastMonth:
                    condition.TimePeriodType = GridTimePeriodType.LastMonth;
                    break;
                case CFTimePeriods.LastWeek:
                    condition.TimePeriodType = GridTimePeriodType.LastWeek;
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

            // Between kinds keep both formulas, single comparisons keep the first, and text
            // operators take the rule's Text instead. Any other operator keeps both values and
            // leaves ConditionType unset, so ConvertExcelConditionalFormat may set it afterwards.
            switch (Format.Operator)
            {
                case ExcelComparisonOperator.Between:
                    condition.ConditionType = GridConditionType.Between;
                    condition.Value1 = value1;
                    condition.Value2 = value2;
                    break;

                case ExcelComparisonOperator.NotBetween:
                    condition.ConditionType = GridConditionType.NotBetween;
                    condition.Value1 = value1;
                    condition.Value2 = value2;
                    break;

                case ExcelComparisonOperator.Greater:
                    condition.ConditionType = GridConditionType.GreaterThan;
                    condition.Value1 = value1;
                    break;

                case ExcelComparisonOperator.GreaterOrEqual:
                    condition.ConditionType = GridConditionType.GreaterThanOrEqual;
                    condition.Value1 = value1;
                    break;

                case ExcelComparisonOperator.Equal:
                    condition.ConditionType = GridConditionType.Equal;
                    condition.Value1 = value1;
                    break;

                case ExcelComparisonOperator.NotEqual:
                    condition.ConditionType = GridConditionType.NotEqual;
                    condition.Value1 = value1;
                    break;

                case ExcelComparisonOperator.Less:
                    condition.ConditionType = GridConditionType.LessThan;
                    condition.Value1 = value1;
                    break;

                case ExcelComparisonOperator.LessOrEqual:
                    condition.ConditionType = GridConditionType.LessThanOrEqual;
                    condition.Value1 = value1;
                    break;

                case ExcelComparisonOperator.BeginsWith:
                    condition.ConditionType = GridConditionType.BeginsWith;
                    condition.Value1 = Format.Text;
                    break;

                case ExcelComparisonOperator.ContainsText:
                    condition.ConditionType = GridConditionType.Contains;
                    condition.Value1 = Format.Text;
                    break;

                case ExcelComparisonOperator.EndsWith:
                    condition.ConditionType = GridConditionType.EndsWith;
                    condition.Value1 = Format.Text;
                    break;

                case ExcelComparisonOperator.NotContainsText:
                    condition.ConditionType = GridConditionType.NotContains;
                    condition.Value1 = Format.Text;
                    break;

                default:
                    condition.Value1 = value1;
                    condition.Value2 = value2;
                    break;
            }

            conditionalformat.Condition = condition;
        }
        #endregion // Conditional Format
        #endregion Excel importing

        #region Import Misc

        /// <summary>
        /// Converts the color to linear gradient brush.
        /// </summary>
        /// <param name="color1">The start color.</param>
        /// <param name="color2">The end color.</param>
        /// <param name="offSet1">The Start Offset.</param>
        /// <param name="offSet2">The End Offset.</param>
        internal static LinearGradientBrush ConvertColorToLinearGradientBrush(Color color1, Color color2, double offSet1, double offSet2)
        {
            // The gradient is horizontal: both points lie at y = 0, color1 at x = offSet1 and
            // color2 at x = offSet2, so offsets 0 and 100 spread the blend over 100 units.
            return new LinearGradientBrush(new PointF((float)offSet1, 0), new PointF((float)offSet2, 0), color1, color2);
        }
    }
    #endregion Import Misc
}
