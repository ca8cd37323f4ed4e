using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using System;
using System.Linq;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Command for excel format cell style.
    /// </summary>
    public class FormatCellStyleCommand : CommandBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FormatCellStyleCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">Specifies the spreadsheetControl.</param>
        /// <param name="commandName">Specifies the commandName.</param>
        public FormatCellStyleCommand(WeltaTro spreadsheetControl, string commandName)
        : base(spreadsheetControl, commandName)
        {
        }

        #endregion

        #region Override Methods
        /// <summary>Updates whether the command can be executed.</summary>
        /// <param name="parameter">Command parameter for enable validation.</param>
        /// <returns>True, to execute the command; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid != null)
            {
                var sheet = WeltaTro.Workbook.ActiveSheet;
                // Disabled while shapes are selected or when sheet protection forbids formatting
                // cells. If there is no active grid, the decision is left to the base class.
                if (WeltaTro.ActiveGrid.HasSelectedShapes() || !sheet.CanFormatCells())
                {
                    return false;
                }
            }
            return base.OnCanExecute(parameter);
        }



        /// <summary>
        /// Executes when this command is  excuted.
        /// </summary>
        /// <param name="parameter">
        /// Specifies the parameter.
        /// </param>
        protected override void OnExecute(object parameter)
        {
            // Built-in cell styles are refused for the Excel 97-2003 format. The user is warned
            // and nothing is changed, and the command-executed event is not raised.
            if (WeltaTro.Workbook.Version == ExcelVersion.Excel97to2003)
            {
                WeltaTro.DisplayMessageBox(GridResourceWrapper.CellStyles_97to2003Warning, MessageBoxType.OK);
                return;
            }
            parameter = parameter as BuiltInStyles?;
            if (parameter != null && parameter is BuiltInStyles)
            {
                // All selected ranges share one transaction, so a single undo reverts the style
                // across a multi-range selection.
                WeltaTro.HistoryManager.BeginTransaction("BuiltInStyles");
                var sheet = WeltaTro.Workbook.ActiveSheet;
                foreach (GridRangeInfo gridRange in WeltaTro.ActiveGrid.SelectedRanges)
                {
                    // The selection is expanded first, so merged cells that cross its edge are
                    // covered whole. History entries and redraws then use the full area.
                    var expandedRange = gridRange.GetExpandRange(WeltaTro.ActiveGrid);
                    // The Excel address is built from the expanded range, so the style is applied
                    // to the same cells that were recorded for undo.
                    var range = expandedRange.ConvertGridRangeToExcelRange(WeltaTro.ActiveGrid);
                    int column, row;
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        for (row = expandedRange.Top; row <= expandedRange.Bottom; row++)
                        {
                            for (column = expandedRange.Left; column <= expandedRange.Right; column++)
                            {
                                // Every formatting part a built-in style can touch is snapshotted
                                // per cell before the style is applied. Undo then restores
                                // borders, wrap, font, alignment, number format and the style
                                // reference. Each cell gets nine entries, so a 100 by 10 selection
                                // pushes 9000.
                                WeltaTro.HistoryManager.Push(new HistoryBorderCommand(sheet.Range[row, column], WeltaTro));
                                WeltaTro.HistoryManager.Push(new HistoryWrapText(sheet.Range[row, column], WeltaTro));
                                WeltaTro.HistoryManager.Push(new HistoryBoldCommand(sheet.Range[row, column], WeltaTro));
                                WeltaTro.HistoryManager.Push(new HistoryUnderlineCommand(sheet.Range[row, column], WeltaTro));
                                WeltaTro.HistoryManager.Push(new HistoryItalicCommand(sheet.Range[row, column], WeltaTro));
                                WeltaTro.HistoryManager.Push(new HistoryFontCommand(sheet.Range[row, column], WeltaTro));
                                WeltaTro.HistoryManager.Push(new HistoryFormatCommand(sheet.Range[row, column], WeltaTro));
                                WeltaTro.HistoryManager.Push(new HistoryNumberFormatCommand(sheet.Range[row, column], WeltaTro));
                                WeltaTro.HistoryManager.Push(new HistoryStyleCommand(sheet.Range[row, column], WeltaTro));
                            }
                            // One auto-fit history entry per row spans the whole selected width.
                            // Undo can then restore row heights that the Heading and Title styles
                            // below change through AutofitRows.
                            WeltaTro.HistoryManager.Push(new HistoryAutoFitRowHeightCommand(sheet[row, expandedRange.Left, row, expandedRange.Right], WeltaTro, false));
                        }
                    }
                    // Assigning the built-in style replaces the range's formatting in one step.
                    // The checks below read the style back from the sheet rather than from the
                    // parameter.
                    sheet.Range[range].BuiltInStyle = (BuiltInStyles)parameter;
                    // The comma, currency and percent styles change how numbers are shown, which
                    // can make the displayed text wider. Each column is widened to fit the new
                    // text of every selected cell.
                    if (sheet.Range[range].BuiltInStyle == BuiltInStyles.Comma ||
                       sheet.Range[range].BuiltInStyle == BuiltInStyles.Comma0 ||
                       sheet.Range[range].BuiltInStyle == BuiltInStyles.Currency ||
                       sheet.Range[range].BuiltInStyle == BuiltInStyles.Currency0 ||
                       sheet.Range[range].BuiltInStyle == BuiltInStyles.Percent)
                    {
                        for (int rowIndex = expandedRange.Top; rowIndex <= expandedRange.Bottom; rowIndex++)
                        {
                            for (int columnIndex = expandedRange.Left; columnIndex <= expandedRange.Right; columnIndex++)
                            {
                                var range1 = sheet.Range[rowIndex, columnIndex];
				var column2 = SelectionHelper.GetGridColumn(WeltaTro.ActiveGrid, new RowColumnIndex(rowIndex, columnIndex));
                                // The width is measured from the cell's display text after the new
                                // style is applied. HasNumber lets numeric text be sized
                                // differently from plain text.
                                WeltaTro.ActiveGrid.AdjustColumnWidth(column2 as SpreadsheetColumn, range1.DisplayText, range1.CellStyle, range1.HasNumber);
                            }
                        }
                        // The current cell is refreshed so that any editor or display on it shows
                        // the new number formatting.
                        WeltaTro.RefreshCurrentCell();
                    }
                    // Heading and title styles use larger fonts. Rows are auto-fitted in the
                    // workbook first, and then the grid's row heights are copied from the sheet so
                    // both agree.
                    if (sheet.Range[range].BuiltInStyle == BuiltInStyles.Heading1 ||
                       sheet.Range[range].BuiltInStyle == BuiltInStyles.Heading2 ||
                       sheet.Range[range].BuiltInStyle == BuiltInStyles.Heading3 ||
                       sheet.Range[range].BuiltInStyle == BuiltInStyles.Title)
                    {
                        sheet.Range[range].AutofitRows();
                        for (int rowIndex = expandedRange.Top; rowIndex <= expandedRange.Bottom; rowIndex++)
                        {
                            // The grid keeps its own pixel heights apart from the workbook, so
                            // without this copy the grid would still draw the old height after
                            // AutofitRows.
                            WeltaTro.ActiveGrid.RowHeights[rowIndex] = sheet.GetRowHeightInPixels(rowIndex);
                        }
                    }
                    // The whole expanded range is redrawn, and the true argument also covers cells
                    // whose look depends on this range.
                    WeltaTro.ActiveGrid.InvalidateCell(expandedRange, true);
                }
                // The transaction is only begun and committed when a parameter is given. Otherwise
                // the method still refocuses the grid and raises the event.
                WeltaTro.HistoryManager.CommitTransaction();
            }
            // Focus is sent back to the grid after a ribbon click so that keyboard input goes on
            // to the sheet.
            CommandExtensions.FocusActiveGrid(WeltaTro);
            if (WeltaTro.Commands != null)
            {
                WeltaTro.Commands.RaiseCommandExecuted(CommandName);
            }
            base.OnExecute(parameter);
        }

        #endregion
    }
    /// <summary>
    /// Command for excel format column width.
    /// </summary>
    public class FormatColumnWidthCommand : FormatCommand
    {
        #region Constructor

         /// <summary>
         /// Initializes a new instance of the FormatColumnWidthCommand class.
         /// </summary>
         /// <param name="spreadsheetControl">Specifies the spreadsheetControl.</param>
         /// <param name="commandName">Specifies the commandName.</param>
        public FormatColumnWidthCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        #endregion

        #region Override Methods
        /// <summary>
        /// Updates whether the command can be executed.
        /// </summary>
        /// <param name="parameter">Command parameter for enable validation.</param>
        /// <returns>True, to execute the command; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // With no workbook loaded, the base class decides. This avoids reading ActiveSheet on
            // a null workbook.
            if (WeltaTro.Workbook == null)
            {
                return base.OnCanExecute(parameter);
            }
            // Column width can't be changed on a protected sheet that forbids column formatting,
            // or while shapes are selected.
            if (WeltaTro.Workbook.ActiveSheet == null || !WeltaTro.Workbook.ActiveSheet.CanFormatColumns() || WeltaTro.ActiveGrid.HasSelectedShapes())
            {
                return false;
            }
            return base.OnCanExecute(parameter);
        }
        /// <summary>
        /// Executes when this command is  excuted.
        /// </summary>
        /// <param name="parameter">Specifies the parameter.</param>
        protected override void OnExecute(object parameter)
        {
            var sheet = WeltaTro.Workbook.ActiveSheet;
            if (sheet == null)
            {
                // Protection against a call that skips OnCanExecute. The dialog needs a sheet to
                // write the new width to.
                throw new InvalidOperationException(ToString() + " ActiveWorksheet can't be null");
            }
            double columnWidth = 0;
            int rowIndex = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int columnIndex = WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;

            // Index 0 is the header row or column. When the current cell sits on a header there is
            // no real column to read, and the dialog opens with a width of 0.
            if (rowIndex > 0 && columnIndex > 0)
            {
                columnWidth = sheet.GetColumnWidth(columnIndex);
            }

            // Rounded to two decimals for display in the dialog. For example, 8.4333 becomes 8.43.
            columnWidth = Math.Round(columnWidth, 2);
            // The dialog applies the new value itself. CellFormat tells it whether to treat the
            // value as a column width or a row height, so the text must match what the dialog
            // expects.
            RowHeightColumnWidthPage rowHeightColumnWidthPage = new RowHeightColumnWidthPage(CommandName)
            {
                WeltaTro = WeltaTro,
                WorkSheet = sheet,
                Title = GridResourceWrapper.ColumnWidthTitle,
                CellFormat = "ColumnWidth",
                Value = columnWidth
            };
            rowHeightColumnWidthPage.ShowDialog();
        }

        #endregion
    }

    /// <summary>
    /// Base class for excel format commands.
    /// </summary>
    public class FormatCommand : CommandBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FormatCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">Specifies the spreadsheetControl.</param>
        /// <param name="commandName">Specifies the commandName.</param>
        public FormatCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Updates whether the command can be executed.
        /// </summary>
        /// <param name="parameter">Command parameter for enable validation.</param>
        /// <returns>True, to execute the command; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Every derived format command works on the active grid, so all of them are disabled
            // when no grid exists.
            if (WeltaTro.ActiveGrid == null)
            {
                return false;
            }
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes when this command is  excuted.
        /// </summary>
        /// <param name="parameter">Specifies the parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // Listeners are told the command ran, for example to refresh the toggle state of
            // ribbon buttons.
            if (WeltaTro.Commands != null)
            {
                WeltaTro.Commands.RaiseCommandExecuted(CommandName);
            }
            base.OnExecute(parameter);
        }

        #endregion
    }

    /// <summary>
    /// Command for excel format default column width.
    /// </summary>
   public class FormatDefaultColumnWidthCommand : FormatCommand
   {
        #region Constructor

         /// <summary>
         /// Initializes a new instance of the FormatDefaultColumnWidthCommand class.
         /// </summary>
         /// <param name="spreadsheetControl">Specifies the spreadsheetControl.</param>
         /// <param name="commandName">Specifies the commandName.</param>
        public FormatDefaultColumnWidthCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Updates whether the command can be executed.
        /// </summary>
        /// <param name="parameter">Command parameter for enable validation.</param>
        /// <returns>True, to execute the command; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // The default width affects columns, so it follows the same protection and shape rules
            // as the column width command.
            if (WeltaTro.ActiveGrid == null || WeltaTro.Workbook.ActiveSheet == null || !WeltaTro.Workbook.ActiveSheet.CanFormatColumns() || WeltaTro.ActiveGrid.HasSelectedShapes())
            {
                return false;
            }
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes when this command is  excuted.
        /// </summary>
        /// <param name="parameter">Specifies the parameter.</param>
        protected override void OnExecute(object parameter)
        {
            var sheet = WeltaTro.Workbook.ActiveSheet;
            if (sheet == null)
            {
                throw new InvalidOperationException(ToString() + " ActiveWorksheet can't be null");
            }
            // The dialog sets the sheet's standard width itself. This command only opens it for
            // the active sheet.
            DefaultWidthPage DefaultWidth = new DefaultWidthPage(CommandName) 
            { 
                WeltaTro = WeltaTro, 
                WorkSheet = sheet,
                Title = GridResourceWrapper.StandardWidth 
            };
            DefaultWidth.ShowDialog();
        }

        #endregion
    }

    /// <summary>
    /// Command for excel formatting the bold.
    /// </summary>
    public class FormatFontBoldCommand : FontCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FormatFontBoldCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">Specifies the spreadsheetControl.</param>
        /// <param name="commandName">Specifies the commandName.</param>
        public FormatFontBoldCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Updates whether the command can be executed.
        /// </summary>
        /// <param name="parameter">Command parameter for enable validation.</param>
        /// <returns>True, to execute the command; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes when this command is  excuted.
        /// </summary>
        /// <param name="parameter">Specifies the parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // One transaction for all selected ranges makes a single undo step. Each cell is
            // snapshotted before the font changes.
            WeltaTro.HistoryManager.BeginTransaction("Bold");
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            int rowIndex = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int columnIndex = WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            bool bold = !sheet.Range[rowIndex, columnIndex].CellStyle.Font.Bold;
            foreach (GridRangeInfo gridRange in WeltaTro.ActiveGrid.SelectedRanges)
            {
                string range = gridRange.ConvertGridRangeToExcelRange(WeltaTro.ActiveGrid);
                var expandedRange = gridRange.GetExpandRange(WeltaTro.ActiveGrid);

                // One style object covers the whole range address, so setting the font on it
                // changes every cell in the range at once.
                IStyle style = sheet[range].CellStyle;
                if (style != null)
                {
                    for (int row = expandedRange.Top; row <= expandedRange.Bottom; row++)
                    {
                        for (int column = expandedRange.Left; column <= expandedRange.Right; column++)
                        {
                            WeltaTro.HistoryManager.Push(new HistoryBoldCommand(sheet.Range[row, column], WeltaTro));
                        }
                    }
                    // The new bold state comes from the current cell alone, not from each selected
                    // cell, so one click gives every selected range the same state: the opposite
                    // of what the current cell shows. If the current cell is already bold, a mixed
                    // selection becomes all not bold.
                    style.Font.Bold = bold;
                }
                // The expanded area is redrawn even when the style is null, so merged areas always
                // repaint as a whole.
                WeltaTro.ActiveGrid.InvalidateCell(expandedRange, true);
            }
            WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }

        #endregion
    }

    /// <summary>
    /// Command for excel formatting the italic.
    /// </summary>
    public class FormatFontItalicCommand : FontCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FormatFontItalicCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">Specifies the spreadsheetControl.</param>
        /// <param name="commandName">Specifies the commandName.</param>
        public FormatFontItalicCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Updates whether the command can be executed.
        /// </summary>
        /// <param name="parameter">Command parameter for enable validation.</param>
        /// <returns>True, to execute the command; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes when this command is  excuted.
        /// </summary>
        /// <param name="parameter">Specifies the parameter.</param>
        protected override void OnExecute(object parameter)
        {
            WeltaTro.HistoryManager.BeginTransaction("Italic");
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            int rowIndex = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int columnIndex = WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            bool italic = !sheet.Range[rowIndex, columnIndex].CellStyle.Font.Italic;
            foreach (GridRangeInfo gridRange in WeltaTro.ActiveGrid.SelectedRanges)
            {
                string range = gridRange.ConvertGridRangeToExcelRange(WeltaTro.ActiveGrid);

                var expandedRange = gridRange.GetExpandRange(WeltaTro.ActiveGrid);
                IStyle style = sheet[range].CellStyle;
                if (style != null)
                {
                    // Snapshots are skipped while history is disabled, so that no undo entries
                    // pile up, but the change itself is still applied.
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        for (int row = expandedRange.Top; row <= expandedRange.Bottom; row++)
                        {
                            for (int column = expandedRange.Left; column <= expandedRange.Right; column++)
                            {
                                WeltaTro.HistoryManager.Push(new HistoryItalicCommand(sheet.Range[row, column], WeltaTro));
                            }
                        }
                    }
                    // The italic state is taken from the current cell only, so every selected
                    // range gets the opposite of the current cell's italic flag rather than each
                    // cell being flipped on its own.
                    style.Font.Italic = italic;
                }
                WeltaTro.ActiveGrid.InvalidateCell(expandedRange, true);
            }
            WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
        #endregion
    }
    
    /// <summary>
    /// Command for excel formatting the strikethrough.
    /// </summary>
    public class FormatFontStrikethroughCommand : FontCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FormatFontStrikethroughCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">Specifies the spreadsheetControl.</param>
        /// <param name="commandName">Specifies the commandName.</param>
        public FormatFontStrikethroughCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        #endregion

        #region Override Methods
        /// <summary>
        /// Updates whether the command can be executed.
        /// </summary>
        /// <param name="parameter">Command parameter for enable validation.</param>
        /// <returns>True, to execute the command; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes when this command is  excuted.
        /// </summary>
        /// <param name="parameter">Specifies the parameter.</param>
        protected override void OnExecute(object parameter)
        {
            WeltaTro.HistoryManager.BeginTransaction("Strikethrough");
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            int rowIndex = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int columnIndex = WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            bool strikethrough = !sheet.Range[rowIndex, columnIndex].CellStyle.Font.Strikethrough;
            foreach (GridRangeInfo gridRange in WeltaTro.ActiveGrid.SelectedRanges)
            {
                string range = gridRange.ConvertGridRangeToExcelRange(WeltaTro.ActiveGrid);

                var expandedRange = gridRange.GetExpandRange(WeltaTro.ActiveGrid);
                IStyle style = sheet[range].CellStyle;
                if (style != null)
                {
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        for (int row = expandedRange.Top; row <= expandedRange.Bottom; row++)
                        {
                            for (int column = expandedRange.Left; column <= expandedRange.Right; column++)
                            {
                                WeltaTro.HistoryManager.Push(new HistoryStrikethroughCommand(sheet[row, column], WeltaTro));
                            }
                        }
                    }
                    // Strikethrough follows the same rule as bold and italic: the current cell
                    // decides the new state for every range in the selection.
                    style.Font.Strikethrough = strikethrough;
                }
                WeltaTro.ActiveGrid.InvalidateCell(expandedRange, true);
            }
            WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
    }
    #endregion

    /// <summary>
    /// Command for excel formatting the underline.
    /// </summary>
    public class FormatFontUnderlineCommand : FontCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FormatFontUnderlineCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">Specifies the spreadsheetControl.</param>
        /// <param name="commandName">Specifies the commandName.</param>
        public FormatFontUnderlineCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Updates whether the command can be executed.
        /// </summary>
        /// <param name="parameter">Command parameter for enable validation.</param>
        /// <returns>True, to execute the command; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes when this command is  excuted.
        /// </summary>
        /// <param name="parameter">Specifies the parameter.</param>
        protected override void OnExecute(object parameter)
        {
            WeltaTro.HistoryManager.BeginTransaction("Underline");
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            int rowIndex = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int columnIndex = WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            bool isUnderlined = sheet.Range[rowIndex, columnIndex].CellStyle.Font.Underline == ExcelUnderline.Single;

            foreach (GridRangeInfo gridRange in WeltaTro.ActiveGrid.SelectedRanges)
            {
                string range = gridRange.ConvertGridRangeToExcelRange(WeltaTro.ActiveGrid);

                var expandedRange = gridRange.GetExpandRange(WeltaTro.ActiveGrid);
                IStyle style = sheet[range].CellStyle;
                if (style != null)
                {
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        for (int row = expandedRange.Top; row <= expandedRange.Bottom; row++)
                        {
                            for (int column = expandedRange.Left; column <= expandedRange.Right; column++)
                            {
                                WeltaTro.HistoryManager.Push(new HistoryUnderlineCommand(sheet[row, column], WeltaTro));
                            }
                        }
                    }
                    // A toolbar button passes no parameter and gets the toggle below, while a
                    // dropdown passes an ExcelUnderline and sets that exact style whatever the
                    // current state is.
                    if (parameter != null && parameter is ExcelUnderline)
                    {
                        // Only None, Single and Double are handled. Any other ExcelUnderline value
                        // leaves the font unchanged, although its undo entries have already been
                        // pushed.
                        switch((ExcelUnderline)parameter)
                        {
                            case ExcelUnderline.None:
                                style.Font.Underline = ExcelUnderline.None;
                                break;
                            case ExcelUnderline.Single:
                                style.Font.Underline = ExcelUnderline.Single;
                                break;
                            case ExcelUnderline.Double:
                                style.Font.Underline = ExcelUnderline.Double;
                                break;
                        }
                    }
                    else
                    {
                        // With no underline style given, this acts as a toggle keyed on Single
                        // only. A current cell with Double underline is treated as not underlined,
                        // so it turns into Single rather than None.
                        if (isUnderlined)
                        {
                            style.Font.Underline = ExcelUnderline.None;
                        }
                        else
                        {
                            style.Font.Underline = ExcelUnderline.Single;                        
                        }
                    }
                }
                WeltaTro.ActiveGrid.InvalidateCell(expandedRange, true);
            }
            WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }
        #endregion
    }

    /// <summary>
    /// Command for Horizontal alignment of excel.
    /// </summary>
    public class FormatHorizontalAlignmentCommand : AlignmentCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FormatHorizontalAlignmentCommand class.
        /// </summary>
        /// <param name="spreadsheetControl">Specifies the spreadsheetControl.</param>
        /// <param name="commandName">Specifies the commandName.</param>
        public FormatHorizontalAlignmentCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Updates whether the command can be executed.
        /// </summary>
        /// <param name="parameter">Command parameter for enable validation.</param>
        /// <returns>True, to execute the command; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes when this command is  excuted.
        /// </summary>
        /// <param name="parameter">Specifies the parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // A null parameter leaves the sheet unchanged and opens no transaction.
            if (parameter == null)
            {
                return;
            }
            string text = parameter.ToString();
            IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
            // All selected ranges share one transaction, so one undo step reverts the alignment
            // for the whole selection.
            WeltaTro.HistoryManager.BeginTransaction("VerticalAlignment");
            foreach (GridRangeInfo gridRange in WeltaTro.ActiveGrid.SelectedRanges)
            {
                string range = gridRange.ConvertGridRangeToExcelRange(WeltaTro.ActiveGrid);
                var expandedRange = gridRange.GetExpandRange(WeltaTro.ActiveGrid);
                if (WeltaTro.HistoryManager.Enabled)
                {
                   for (int row = expandedRange.Top; row <= expandedRange.Bottom; row++)
                    {
                        for (int column = expandedRange.Left; column <= expandedRange.Right; column++)
                        {
                            var range1 = sheet[row, column];
                            WeltaTro.HistoryManager.Push(new HistoryHAlignCommand(range1, WeltaTro));
                            // Centered text keeps no indent, so a nonzero indent is cleared here,
                            // cell by cell. Its own HistoryFormatCommand is pushed first so that
                            // undo brings the indent back along with the alignment. This clearing
                            // only runs while history is enabled.
                            if (text.Equals("HorizontalAlignment.Center") && range1.CellStyle.IndentLevel > 0)
                            {
                                WeltaTro.HistoryManager.Push(new HistoryFormatCommand(range1, WeltaTro));
                                range1.CellStyle.IndentLevel = 0;
                            }
                        }
                    }
                }
                // The alignment is set on the whole range through one style after the per-cell
                // snapshots are taken. The snapshot must come first so undo holds the old value.
                IStyle style = sheet[range].CellStyle;
                if (style != null)
                {
                    // The parameter is matched by its ToString text, so it must read exactly
                    // "HorizontalAlignment.Center", "Right" or "Left" in that form. Any other
                    // text, including a different casing, falls through to General.
                    switch (text)
                    {
                        case "HorizontalAlignment.Center":
                            style.HorizontalAlignment = ExcelHAlign.HAlignCenter;
                            break;
                        case "HorizontalAlignment.Right":
                            style.HorizontalAlignment = ExcelHAlign.HAlignRight;
                            break;
                        case "HorizontalAlignment.Left":
                            style.HorizontalAlignment = ExcelHAlign.HAlignLeft;
                            break;
                        default:
                            style.HorizontalAlignment = ExcelHAlign.HAlignGeneral;
                            break;
                    }
                }
                WeltaTro.ActiveGrid.InvalidateCell(expandedRange, true);
            }
            WeltaTro.HistoryManager.CommitTransaction();
            base.OnExecute(parameter);
        }

        #endregion
    }



    /// <summary>
    /// Command for excel format cell number.
    /// </summary>
    public class FormatNumberCommand : NumberCommand
    {
        #region Constructor

         /// <summary>
        /// Initializes a new instance of the FormatNumberCommand class.
         /// </summary>
         /// <param name="spreadsheetControl">Specifies the spreadsheetControl.</param>
         /// <param name="commandName">Specifies the commandName.</param>
        public FormatNumberCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        #endregion

        #region Override Methods
        /// <summary>
        /// Updates whether the command can be executed.
        /// </summary>
        /// <param name="parameter">Command parameter for enable validation.</param>
        /// <returns>True, to execute the command; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Executes when this command is  excuted.
        /// </summary>
        /// <param name="parameter">Specifies the parameter.</param>
        protected override void OnExecute(object parameter)
        {
            // Only a format string is applied. For any other parameter the cells are left
            // unchanged, but the current cell is still refreshed and the base is still called.
            if (parameter != null && parameter is string)
            {
                WeltaTro.HistoryManager.BeginTransaction("NumberFormats");
                IWorksheet sheet = WeltaTro.Workbook.ActiveSheet;
                foreach (GridRangeInfo gridRange in WeltaTro.ActiveGrid.SelectedRanges)
                {
                    string range = gridRange.ConvertGridRangeToExcelRange(WeltaTro.ActiveGrid);
                    var expandedRange = gridRange.GetExpandRange(WeltaTro.ActiveGrid);
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        for (int row = expandedRange.Top; row <= expandedRange.Bottom; row++)
                        {
                            for (int column = expandedRange.Left; column <= expandedRange.Right; column++)
                            {
                                WeltaTro.HistoryManager.Push(new HistoryNumberFormatCommand(sheet[row, column], WeltaTro));
                            }
                        }
                    }
                    // One assignment sets the format for the whole range. The per-cell entries
                    // above let undo restore formats that differed between cells.
                    sheet.Range[range].NumberFormat = (string)parameter;
                    WeltaTro.ActiveGrid.InvalidateCell(expandedRange, true);
                }
                WeltaTro.HistoryManager.CommitTransaction();
            }
            // The current cell is refreshed so its shown value picks up the new format at once.
            WeltaTro.RefreshCurrentCell();
            base.OnExecute(parameter);
        }

        #endregion
    }

    /// <summary>
    /// Command for excel format row height.
    /// </summary>
    public class FormatRowHeightCommand : FormatCommand
    {
        #region Constructor

         /// <summary>
         /// Initializes a new instance of the FormatRowHeightCommand class.
         /// </summary>
         /// <param name="spreadsheetControl">Specifies the spreadsheetControl.</param>
         /// <param name="commandName">Specifies the commandName.</param>
        public FormatRowHeightCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        #endregion

        #region Override Methods
        /// <summary>
        /// Updates whether the command can be executed.
        /// </summary>
        /// <param name="parameter">Command parameter for enable validation.</param>
        /// <returns>True, to execute the command; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Row height can't be changed on a protected sheet that forbids row formatting, or
            // while shapes are selected.
            if (WeltaTro.ActiveGrid == null || WeltaTro.Workbook.ActiveSheet == null || !WeltaTro.Workbook.ActiveSheet.CanFormatRows() || WeltaTro.ActiveGrid.HasSelectedShapes())
            {
                return false;
            }
            return base.OnCanExecute(parameter);
        }



        /// <summary>
        /// Executes when this command is  excuted.
        /// </summary>
        /// <param name="parameter">Specifies the parameter.</param>
        protected override void OnExecute(object parameter)
        {
            var sheet = WeltaTro.Workbook.ActiveSheet;
            if (sheet == null)
            {
                throw new InvalidOperationException(ToString() + " ActiveWorksheet can't be null");
            }
            double rowHeight = 0;
            int rowIndex = WeltaTro.ActiveGrid.CurrentCell.RowIndex;
            int columnIndex = WeltaTro.ActiveGrid.CurrentCell.ColumnIndex;
            // On a header cell (index 0) no row height is read, and the dialog starts at 0.
            if (rowIndex > 0 && columnIndex > 0)
            {
                rowHeight = sheet.GetRowHeight(rowIndex);
            }

            // Two decimals are kept for the dialog. For example, 15.0047 becomes 15.
            rowHeight = Math.Round(rowHeight, 2);
            RowHeightColumnWidthPage rowHeightColumnWidthPage = new RowHeightColumnWidthPage(CommandName)
            {
                WeltaTro = WeltaTro,
                WorkSheet = sheet,
                Title = GridResourceWrapper.RowHeightTitle,
                CellFormat = "RowHeight",
                Value = rowHeight
            };
            rowHeightColumnWidthPage.ShowDialog();
        }

        #endregion
    }
}
