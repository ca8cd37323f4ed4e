using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.History;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.XlsIO;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Handles copy and paste action in SpreadsheetGrid.
    /// </summary>
    public class SpreadsheetCopyPaste : GridCopyPaste, IPasteOptionChanged
    {
        #region Fields

        private bool isActivated;
        private bool isOptionChanged;
        private PasteOptions option;
        private bool isCopiedRangeRowCol;

        #endregion

        #region Properties

        /// <summary>
        /// Specifies a default value to the paste option. 
        /// </summary>
        /// <value>DefaultPasteOption property sets default paste type during pasting the content in to SpreadsheetGrid</value>
        public PasteOptions DefaultPasteOption { get; set; }

        /// <summary>
        /// Enables or disables the display of paste option popup. 
        /// </summary>
        /// <value>Set AllowPasteOptionPopup property value false to disable the display of paste option popup. By default it is enabled.</value>
        public bool AllowPasteOptionPopup { get; set; }

        /// <summary>
        /// Gets or sets the grid from which content that you want to paste is copied.  
        /// </summary>
        /// <value>SourceGrid value is a SpreadsheetGrid object</value>
        protected SpreadsheetGrid SourceGrid { get; set; }

        /// <summary>
        /// Gets or sets the source range that can be copied from SpreadsheetGrid.
        /// </summary>
        /// <value>SourceRange value is a GridRangeInfo object</value>
        protected internal GridRangeInfo SourceRange { get; set; }

        /// <summary>
        /// Gets or sets the target range to where the copied content is pasted. 
        /// </summary>
        /// <value>TargetRange value is a GridRangeInfo object</value>
        protected GridRangeInfo TargetRange { get; set; }

        /// <summary>
        /// Gets or sets the selected paste range(s) from the GridRangeInfoList.  
        /// </summary>
        /// <value>PasteRangeList is GridRangeInfoList object</value>
        protected GridRangeInfoList PasteRangeList { get; set; }

        /// <summary>
        /// Gets or sets the copied content. 
        /// </summary>
        /// <value> Gets or sets latest value of clipboard content</value>
        protected internal string ClipboardText { get; set; }

        /// <summary>
        /// Gets or sets the copied source range values. 
        /// </summary>
        /// <value>This property returns the copied range content</value>
        private string SourceRangeText { get; set; }

        /// <summary>
        /// Gets or sets the source workbook range. 
        /// </summary>
        /// <value> The SourceWorkbookRange value is IRange</value>
        protected IRange SourceWorkbookRange { get; set; }

        /// <summary>
        /// Gets or sets the target workbook range. .
        /// </summary>
        /// <value>The TargetWorkbookRange value is IRange</value>
        protected IRange TargetWorkbookRange { get; set; }

        /// <summary>
        /// Gets or sets the temporary workbook range. .
        /// </summary>
        /// <value>The TempWorkbookRange value is IRange</value>
        protected IRange TempWorkbookRange { get; set; }

        /// <summary>
        /// Gets or sets the paste dropdown item.
        /// </summary>
        /// <value>The PasteDropdownItem value is PasteDropDownItem</value>
        protected PasteDropDownItem PasteDropdownItem { get; set; }

        /// <summary>
        /// Gets or sets the active worksheet.
        /// </summary>
        /// <value>The ActiveWorksheet value is a workbook worksheet</value>
        internal IWorksheet ActiveWorksheet { get; set; }

        /// <summary>
        /// Gets or sets the active grid.
        /// </summary>
        /// <value>The ActiveGrid value is a SpreadsheetGrid object.</value>
        internal SpreadsheetGrid ActiveGrid { get; set; }

        /// <summary>
        /// Gets or sets the PasteOptionPopup object.
        /// </summary>
        /// <value>The PasteOptionPopup value is a SpreadsheetPopup object.</value>
        internal SpreadsheetPopup PasteOptionPopup { get; set; }

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetCopyPaste"/> class.
        /// </summary>
        public SpreadsheetCopyPaste()
        {
            this.DefaultPasteOption = PasteOptions.Paste;
            this.AllowPasteOptionPopup = true;
        }

        #endregion

        #region Public events
        /// <summary>
        /// The event that is dynamically handled whenever the copy option is performed.
        /// </summary>
        public event SpreadsheetCopyingEventHandler Copying;

        /// <summary>
        /// The event that is dynamically handled after the copy option has been performed.
        /// </summary>
        public event SpreadsheetCopiedEventHandler Copied;

        /// <summary>
        /// The event that is dynamically handled whenever pasting option is done.
        /// </summary>
        public event SpreadsheetPastingEventHandler Pasting;

        /// <summary>
        /// The event that is dynamically handled after pasting has been done.
        /// </summary>
        public event SpreadsheetPastedEventHandler Pasted;

        #endregion

        #region Internal Methods
        /// <summary>
        /// Returns the copied sheet name.
        /// </summary>
        /// <returns> returns sheetname</returns>
        internal string CopiedSheetName()
        {
            return this.SourceGrid.SheetName;
        }

        /// <summary>
        /// Clears the SourceRange value. 
        /// </summary>
        internal void ClearSourceRange()
        {
            this.SourceRange = null;
        }

        /// <summary>
        /// Initializes the PasteOptionPopup.
        /// </summary>
        internal void OnIntializePasteItems()
        {
            if (PasteOptionPopup == null || PasteDropdownItem == null)
            {
                this.PasteOptionPopup = new SpreadsheetPopup(this.ActiveGrid);
                this.PasteDropdownItem = this.GetPasteDropDownItem();
            }

            // The pop-up shows only while its grid is visible: it follows the grid of the paste.
            this.PasteOptionPopup.Grid = this.ActiveGrid;
        }

        /// <summary>
        /// Invokes when the grid is loaded.
        /// </summary>
        internal void OnGridLoaded()
        {
            if (NeedToCut)
            {
                ActiveGrid.InvalidateCells(true);
            }

            if (this.PasteOptionPopup != null && this.PasteOptionPopup.IsOpen)
            {
                this.PasteOptionPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Invokes when the grid is unloaded.
        /// </summary>
        internal void OnGridUnLoaded()
        {
            if (this.PasteOptionPopup != null && this.PasteOptionPopup.IsOpen)
            {
                this.PasteOptionPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Invokes when current cell is activated.
        /// </summary>
        internal void OnCurrentCellActivated()
        {
            //Removes "Copy$Temp" from the workbook sheets.
            if (GridExcelHelper.Tempsheet != null)
            {
                if (this.ActiveGrid.Spreadsheet.Workbook.Worksheets["Copy$Temp"] != null)
                {
                    this.ActiveGrid.Spreadsheet.Workbook.Worksheets["Copy$Temp"].Remove();
                }

                GridExcelHelper.Tempsheet = null;
            }

            if (this.PasteOptionPopup != null && this.PasteOptionPopup.IsOpen)
            {
                this.PasteOptionPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Invokes when current cell begin edit.
        /// </summary>
        internal void OnCurrentCellBeginEdit()
        {
            // Clear Clipboard
            ClearClipboard();
        }

        /// <summary>
        /// Gets a value of the ClipboardText that indicate whether the copied content available in the clip board.
        /// </summary>
        /// <param name="hasSourceRangeContent">This parameter gets or sets value if the copied content is paste in the same grid.</param> 
        /// <param name="isCutContent">This parameter gets or sets value if the content is cut or copy.</param>
        /// <returns> true if the copied contents is available </returns>
        internal bool HasCopiedContent(out bool hasSourceRangeContent, out bool isCutContent)
        {
            // Get the text from Clipboard.
            GetClipboardText();

            isCutContent = false;
            hasSourceRangeContent = false;

            // If the clipboard is empty, the cut state is dropped, so a later paste cannot move
            // anything.
            if (string.IsNullOrEmpty(ClipboardText))
            {
                SourceRangeText = null;
                NeedToCut = false;
                return false;
            }
            else if (SourceRangeText == ClipboardText)
            {
                hasSourceRangeContent = true;
            }
            else
            {
                // If source range is not null and paste the copied grid, existing value of the grid will be cleared.
                SourceRangeText = null;
                NeedToCut = false;
            }

            // isCutContent is true only when the clipboard still matches the last copy, because
            // the other branches reset NeedToCut first.
            isCutContent = NeedToCut;
            return true;
        }

        /// <summary>
        /// Shows the paste options in the paste option popup.
        /// </summary>
        /// <param name="vOffset">Specifies the vertical offset value.</param>
        /// <param name="hOffset">Specifies the horizontal offset value.</param>
        internal void ShowPasteOptionPopup(double vOffset, double hOffset)
        {
            this.PasteOptionPopup.Show(new System.Drawing.Point((int)hOffset + 4, (int)vOffset + 4));
        }

        /// <summary>
        /// Hides the paste popup. 
        /// </summary>
        internal void HidePopup()
        {
            if (this.PasteOptionPopup != null)
            {
                this.PasteOptionPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Shows or hides the paste option popup. 
        /// </summary>
        /// <param name="show">If true need to show the paste option popup</param>
        internal void ShowHidePastePopup(bool show)
        {
            if (show)
            {
                if (this.AllowPasteOptionPopup && this.PasteOptionPopup != null && !this.PasteOptionPopup.IsOpen && this.isActivated)
                {
                    this.PasteOptionPopup.IsOpen = true;
                    this.isActivated = false;
                }
            }
            else
            {
                if (this.PasteOptionPopup != null && this.PasteOptionPopup.IsOpen)
                {
                    this.PasteOptionPopup.IsOpen = false;
                    this.isActivated = true;
                }
            }
        }

        /// <summary>
        /// Reinitializes the position of the pastepopup. 
        /// </summary>
        /// <param name="xPos">Specifies x position</param>
        /// <param name="yPos">Specifies y position</param>
        /// <param name="Grid">Specifies the SpreadsheetGrid value</param>
        internal void ResetPastePopupPosition(double xPos, double yPos, SpreadsheetGrid Grid)
        {
            var selRange = Grid.SelectedRanges.ActiveRange;
            Rectangle topLeftRectangle = Rectangle.Empty;
            var rect = Grid.VisualContainer.SelectionPanel.CalculateSelectedCellsRect(selRange, out topLeftRectangle);
            bool isVisible = this.PasteOptionPopup.IsOpen;

            if (this.PasteOptionPopup != null)
            {
                if (this.TargetRange.Top < Grid.ScrollRows.LastBodyVisibleLineIndex
                    && this.TargetRange.Bottom >= Grid.ScrollRows.LastBodyVisibleLineIndex)
                {
                    // Vertical scrolling
                    if (selRange.IsCols || this.TargetRange.Bottom == selRange.Bottom)
                    {
                        this.ShowPasteOptionPopup(rect.Top + yPos, rect.Right + xPos);
                    }
                    else
                    {
                        Grid.ScrollInView(new RowColumnIndex(this.TargetRange.Bottom + (int)(Grid.ScrollRows.ViewSize / 40), this.TargetRange.Right));
                        this.ShowPasteOptionPopup(rect.Bottom + yPos, rect.Right + xPos);
                    }
                }
                else if (this.TargetRange.Left < Grid.ScrollColumns.LastBodyVisibleLineIndex
                    && this.TargetRange.Right >= Grid.ScrollColumns.LastBodyVisibleLineIndex)
                {
                    // Horizontal scrolling
                    if (selRange.IsRows || this.TargetRange.Right == selRange.Right)
                    {
                        this.ShowPasteOptionPopup(rect.Bottom + yPos, rect.Left + xPos);
                    }
                    else
                    {
                        Grid.ScrollInView(new RowColumnIndex(this.TargetRange.Bottom, this.TargetRange.Right + (int)(Grid.ScrollColumns.ViewSize / 110)));
                        this.ShowPasteOptionPopup(rect.Bottom + yPos, rect.Right + xPos);
                    }
                }
                else if (selRange.Bottom == Grid.ScrollRows.LastBodyVisibleLineIndex - 1 && selRange.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex - 1)
                {
                    // At right bottom corner vibible area
                    this.ShowPasteOptionPopup(rect.Top + yPos, rect.Left + xPos);
                }
                else if (selRange.Bottom < Grid.ScrollRows.LastBodyVisibleLineIndex - 1 && selRange.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex - 1)
                {
                    // scroll by horizontal mouse wheel and scroll by vertical resizing
                    this.ShowPasteOptionPopup(rect.Bottom + yPos, rect.Right + xPos);
                }
                else if (selRange.Bottom == Grid.ScrollRows.LastBodyVisibleLineIndex - 1 && selRange.Right < Grid.ScrollColumns.LastBodyVisibleLineIndex)
                {
                    // scroll by vertical mouse wheel and scroll by  horizontal resizing
                    Grid.ScrollInView(new RowColumnIndex(selRange.Top + (int)(Grid.ScrollRows.ViewSize / 40), selRange.Right));
                    this.ShowPasteOptionPopup(rect.Top + yPos, rect.Right + xPos);
                }
                else if (selRange.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex)
                {
                    Grid.ScrollInView(new RowColumnIndex(selRange.Top, selRange.Right + (int)(Grid.ScrollColumns.ViewSize / 110)));
                    this.ShowPasteOptionPopup(rect.Bottom + yPos, rect.Right + xPos);

                }
                else if (selRange.Bottom == Grid.ScrollRows.LastBodyVisibleLineIndex)
                {
                    Grid.ScrollInView(new RowColumnIndex(selRange.Top + (int)(Grid.ScrollRows.ViewSize / 40), selRange.Right));
                    this.ShowPasteOptionPopup(rect.Bottom + yPos, rect.Right + xPos);
                }
                else
                {
                    this.ShowPasteOptionPopup(rect.Bottom + yPos, rect.Right + xPos);
                }
            }
            else
            {
                return;
            }

            if (isVisible && AllowPasteOptionPopup)
            {
                this.PasteOptionPopup.IsOpen = true;
            }
        }

        /// <summary>
        /// Activates the spreadsheet grid.
        /// </summary>
        /// <param name="grid">Specifies the SpreadsheetGrid</param>
        internal void ActivateGrid(SpreadsheetGrid grid)
        {
            this.ActiveGrid = grid;
            this.ActiveWorksheet = grid.Worksheet;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Copies the selected cells in spreadsheet to the clip board.
        /// </summary>
        /// <param name="range">This parameter Specifies the source range, to copy.</param>
        /// <param name="needToCut">This parameter Specifies whether corresponding grid need to cut. </param>
        public override void Copy(GridRangeInfo range, bool needToCut)
        {
            SpreadsheetCopyingEventArgs args = new SpreadsheetCopyingEventArgs(range, needToCut, this.ActiveGrid);
            if (OnCopying(args))
            {
                this.SourceRange = args.Range;
                this.NeedToCut = args.IsCut;
                string excelSourceRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.SourceRange, this.ActiveGrid);

                // Get the selected source range in grid.
                this.SourceWorkbookRange = this.ActiveWorksheet.Range[excelSourceRange];
                this.CopyToClipboard(this.SourceRange);

                // Assigns current spreadsheetgrid to the local variable SourceGrid, when copy the grid.
                this.SourceGrid = this.ActiveGrid;

                // Updates the existing cell value of the grid as null value.
                this.ActiveGrid.Spreadsheet.Commands.OnClipboardCopy();

                SpreadsheetCopiedEventArgs args2 = new SpreadsheetCopiedEventArgs(this.SourceRange, this.NeedToCut, this.ActiveGrid);
                OnCopied(args2);
            }
        }

        /// <summary>
        /// Cuts the selected cells and copies it in clip board.
        /// </summary>
        public override void Cut()
        {
            if (this.CanCut())
            {
                NeedToCut = true;

                // call to copy method
                this.Copy(this.SourceRange, NeedToCut);
                ActiveGrid.Spreadsheet.GraphicCopyPaste.CopiedShapes.Clear();
            }
        }

        /// <summary>
        /// Copies the selected cells in spreadsheet to the clip board.
        /// </summary>
        public override void Copy()
        {
            if (this.CanCopy())
            {
                this.NeedToCut = false;
                this.Copy(this.SourceRange, this.NeedToCut);
                ActiveGrid.Spreadsheet.GraphicCopyPaste.CopiedShapes.Clear();
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the object and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">This parameter Specifies Whether to release Only Unmanaged resource or Both Managed and Unmanaged resources</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            this.SourceRange = null;
            this.SourceWorkbookRange = null;
            this.TargetRange = null;
            this.TargetWorkbookRange = null;
            this.TempWorkbookRange = null;

            if (this.PasteDropdownItem != null)
            {
                this.PasteDropdownItem.Dispose();
                this.PasteDropdownItem = null;
            }

            this.ActiveWorksheet = null;
            if (this.PasteOptionPopup != null)
            {
                this.PasteOptionPopup.Dispose();
                this.PasteOptionPopup = null;
            }

            this.SourceGrid = null;
            this.ActiveGrid = null;
        }

        /// <summary>
        /// Copies the copied spreadsheet content
        /// </summary>
        public override void Paste()
        {
            if (ActiveGrid.Spreadsheet.GraphicCopyPaste.CanPaste())
            {
                ActiveGrid.Spreadsheet.GraphicCopyPaste.Paste();
                return;
            }

            var mrangeList = ActiveGrid.SelectedRanges.Clone();
            this.Paste(mrangeList);
            ActiveGrid.Spreadsheet.GraphicCopyPaste.CopiedShapes.Clear();
        }

        /// <summary>
        /// Paste operation when there is no source grid.
        /// </summary>
        /// <param name="range">Specifies the paste range</param>
        protected override void PasteFromClipboard(GridRangeInfo range)
        {
            // Gets the left left index of paste the content. 
            int row = range.Top;
            bool isSelectionChanged = false;

            // The clip board content is splitted by using \r\n'
            string[] ClipboardText = this.ClipboardText.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            int maxColumnItemsCount = 0;
            int clipboardRowCount = 0;
            // Text that ends with CRLF yields an empty last element after the split. That element
            // is left out of the row count: "a\r\nb\r\n" splits into 3 parts but counts as 2 rows.
            if (this.ClipboardText.EndsWith("\r\n"))
            {
                clipboardRowCount = ClipboardText.Count() - 1;
            }
            else
            {
                clipboardRowCount = ClipboardText.Count();
            }
            // The block width is the longest row. A row with fewer tabs leaves the columns to its
            // right untouched.
            foreach (string columnItem in ClipboardText)
            {
                string[] columnItems = columnItem.Split(new string[] { "\t" }, StringSplitOptions.None);
                if (columnItems.Count() > maxColumnItemsCount)
                {
                    maxColumnItemsCount = columnItems.Count();
                }
            }

            if (CheckPasswordProtected(this.TargetWorkbookRange))
            {
                return;
            }

            // Prompts users to shift cells.
            if (range.Height > ClipboardText.Count() || range.Width > maxColumnItemsCount)
            {
                if (!this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ClipboardPaste, GridResourceWrapper.Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    return;
                }

                isSelectionChanged = true;
            }

            // Update the expanded target range
            GridRangeInfo expandedRange = GridRangeInfo.Cells(range.Top, range.Left, range.Top + clipboardRowCount - 1, range.Left + maxColumnItemsCount - 1);

            // The history snapshot is taken before any cell changes, so undo restores the
            // pre-paste content of the whole block.
            if (ActiveGrid.Spreadsheet.HistoryManager.Enabled)
            {
                // copy the valid cell into temp sheet 
                this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryClipBoardCommand(this.ActiveGrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(expandedRange, this.ActiveGrid)], this.ActiveGrid.Spreadsheet));
            }

            if (TargetWorkbookRange.IsMerged || this.ActiveGrid.CoveredCells.Ranges.AnyRangeIntersects(expandedRange))
            {
                // Checking the intersection between the paste range and the covered cell range
                foreach (GridRangeInfo info2 in this.ActiveGrid.CoveredCells.Ranges)
                {
                    if (info2.IntersectsWith(expandedRange))
                    {
                        // A merge that does not start at the paste origin cannot be split. The
                        // paste is refused and nothing has been written yet.
                        if (info2.Top != range.Top || info2.Left != range.Left)
                        {
                            this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MergeCells, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else if (range.Height <= clipboardRowCount && range.Width <= maxColumnItemsCount)
                        {
                            // remove the covered rang and extend the unmerged range
                            this.ActiveGrid.CoveredCells.Clear(info2);
                        }
                        else
                        {
                            this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MergeCells, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // Only the first merge that intersects the block is handled.
                        break;
                    }
                }

            }

            // Existing values are emptied row by row before writing. A row that is empty in the
            // clipboard leaves its target row unchanged.
            int sourceRangeTop = range.Top;
            foreach (string columnItem in ClipboardText)
            {
                for (int index = range.Left; index < (range.Left + maxColumnItemsCount); index++)
                {
                    // clearing the content of the clipboard range 
                    if (columnItem.Length != 0)
                    {
                        TargetWorkbookRange[sourceRangeTop, index].Value = string.Empty;
                    }
                }

                sourceRangeTop++;
            }

            // With a single-cell target or a confirmed expansion, the whole block is written and
            // empty items are skipped. The selection then grows to the block size.
            if (range.Height == 1 && range.Width == 1 || isSelectionChanged)
            {
                foreach (string rowItem in ClipboardText)
                {
                    int colIndex = range.Left;
                    foreach (string columnItem in rowItem.Split(new string[] { "\t" }, StringSplitOptions.None))
                    {
                        if (columnItem.Length == 0)
                        {
                            colIndex++;
                            continue;
                        }

                        this.SetTargetWorkbookRangeCellValue(row, colIndex, columnItem);

                        // Incrementing by one to select next cell.
                        colIndex++;
                    }

                    // Incrementing by one to select next row.
                    row++;
                }

                this.ActiveGrid.SelectionController.ClearSelection();
                this.ActiveGrid.SelectionController.AddSelection(GridRangeInfo.Cells(range.Top, range.Left, range.Top + clipboardRowCount - 1, range.Left + maxColumnItemsCount - 1));
            }
            else
            {
                // With a 2-D selection, items past the bottom or right edge are dropped, so the
                // paste is clipped to the selection.
                if (range.Height > 1 && range.Width > 1)
                {
                    foreach (string rowItem in ClipboardText)
                    {
                        int colIndex = range.Left;
                        foreach (string columnItem in rowItem.Split(new string[] { "\t" }, StringSplitOptions.None))
                        {
                            if (row > range.Bottom || colIndex > range.Right)
                            {
                                break;
                            }

                            this.SetTargetWorkbookRangeCellValue(row, colIndex, columnItem);

                            // Incrementing by one to select next cell.
                            colIndex++;
                        }

                        // Incrementing by one to select next row.
                        row++;
                    }
                }
                else if (range.Height > 1)
                {
                    // With a multi-row, one-column selection, only the row count is clipped.
                    // Columns still extend to the clipboard width.
                    foreach (string rowItem in ClipboardText)
                    {
                        int colIndex = range.Left;
                        foreach (string columnItem in rowItem.Split(new string[] { "\t" }, StringSplitOptions.None))
                        {
                            if (row > range.Bottom)
                            {
                                break;
                            }

                            this.SetTargetWorkbookRangeCellValue(row, colIndex, columnItem);

                            // Incrementing by one to select next cell.
                            colIndex++;
                        }

                        // Incrementing by one to select next row.
                        row++;
                    }

                    this.ActiveGrid.SelectionController.ClearSelection();
                    this.ActiveGrid.SelectionController.AddSelection(GridRangeInfo.Cells(range.Top, range.Left, range.Top + (range.Height - 1), range.Left + maxColumnItemsCount - 1));
                }
                else if (range.Width > 1)
                {
                    // With a one-row, multi-column selection, only the column count is clipped.
                    // Rows still extend to the clipboard height.
                    foreach (string rowItem in ClipboardText)
                    {
                        int colIndex = range.Left;
                        foreach (string columnItem in rowItem.Split(new string[] { "\t" }, StringSplitOptions.None))
                        {
                            if (colIndex > range.Right)
                            {
                                break;
                            }

                            this.SetTargetWorkbookRangeCellValue(row, colIndex, columnItem);

                            // Incrementing by one to select next cell.
                            colIndex++;
                        }

                        // Incrementing by one to select next row.
                        row++;
                    }

                    this.ActiveGrid.SelectionController.ClearSelection();
                    this.ActiveGrid.SelectionController.AddSelection(GridRangeInfo.Cells(range.Top, range.Left, range.Top + clipboardRowCount - 1, range.Left + (range.Width - 1)));
                }
            }

            // Update the target range
            this.TargetRange = this.ActiveGrid.SelectedRanges.ActiveRange;

            // The invalidated area is one row and one column larger than the block, so adjacent
            // cells are redrawn too.
            this.ActiveGrid.InvalidateCell(GridRangeInfo.Cells(range.Top, range.Left, range.Top + clipboardRowCount, range.Left + maxColumnItemsCount), true);
        }

        /// <summary>
        /// Sets one cell from clipboard text. Text that looks like a formula is set as a formula,
        /// and all other text as a value.
        /// </summary>
        private void SetTargetWorkbookRangeCellValue(int row, int column, string columnItem)
        {
            try
            {
                // The pattern matches only "=" followed by a cell reference, "=" followed by a
                // function name and "(", or "=" followed by pure numeric arithmetic such as
                // "=1.5+2*3". Anything else starting with "=" stays plain text.
                string formulaPattern = @"^=[A-Z]+[0-9]+|^=[A-Z]+\(|^=\d+(\.\d+)?([\+\-\*/]\d+(\.\d+)?)*$";
                if (Regex.IsMatch(columnItem, formulaPattern, RegexOptions.IgnoreCase))
                {
                    this.TargetWorkbookRange[row, column].Formula = columnItem;
                }
                else
                {
                    this.TargetWorkbookRange[row, column].Value = columnItem;
                }
            }
            catch
            {
                this.TargetWorkbookRange[row, column].Text = columnItem;
            }
        }

        /// <summary>
        /// Paste the content according to paste option that was chosen.
        /// </summary>
        /// <param name="e">PasteOptionChanged property raised when paste option is changed.</param>
        public void PasteOptionChanged(PasteOptions e)
        {
            // With this flag set, Paste skips beginning and committing a new history transaction,
            // so an option switch stays part of the original paste's undo step.
            this.isOptionChanged = true;

            // Reset the TargetWorkbookRange previously pasted content, conditional formats, validations and comments 
            if (this.TargetWorkbookRange != null)
            {
                this.TargetWorkbookRange.Clear(ExcelClearOptions.ClearContent);
                this.TargetWorkbookRange.Clear(ExcelClearOptions.ClearConditionalFormats);
                this.TargetWorkbookRange.Clear(ExcelClearOptions.ClearDataValidations);
                this.TargetWorkbookRange.Clear(ExcelClearOptions.ClearComment);
            }

            this.Paste(this.ActiveGrid.SelectedRanges.Clone(), e);
        }

        /// <overloads>
        /// To paste a range of cells.
        /// </overloads>
        /// <summary>
        /// Paste a range of cells. 
        /// </summary>
        /// <param name="range">This parameter Specifies the source range, to paste.</param>
        /// <remarks>To paste a range of cells this method requires selected range and copied content.</remarks>
        public void Paste(GridRangeInfoList range)
        {
            // Each plain paste starts from DefaultPasteOption. Any earlier popup choice does not
            // carry over.
            this.option = this.DefaultPasteOption;
            if (ActiveGrid.Spreadsheet.GraphicCopyPaste.CanPaste())
            {
                ActiveGrid.Spreadsheet.GraphicCopyPaste.Paste();
                return;
            }

            this.Paste(range, this.option);
        }

        /// <overloads>
        /// To paste a range of cells.
        /// </overloads>
        /// <summary>
        /// Paste a range of cells according to options that were chosen. 
        /// </summary>
        /// <param name="range">This parameter Specifies the source range, to paste.</param>
        /// <param name="e">This parameter Specifies the paste options.</param>
        public void Paste(GridRangeInfoList range, PasteOptions e)
        {
            // To Check the Activerange is part of the applied filter items.
            if (ActiveGrid.CheckboxFilterItemsCollection.Count > 0 && SourceRange != null)
            {
                // To get the visible range from the GridRangeinfo list.
                range = GetVisibleRangesFromSelectedRangeList(SourceRange);
            }

            if (ActiveGrid.Spreadsheet.GraphicCopyPaste.CanPaste())
            {
                ActiveGrid.Spreadsheet.GraphicCopyPaste.Paste();
                return;
            }

            this.option = e;
            this.OnIntializePasteItems();

            // A transaction is opened only for a fresh paste. Every early return from CanPaste
            // commits it, so it is never left open.
            if (!isOptionChanged)
            {
                this.ActiveGrid.Spreadsheet.HistoryManager.BeginTransaction("CopyPaste");
            }

            if (CanPaste(range))
            {
                // To paste grid in more than one ranges
                GridExcelHelper.Tempsheet = ActiveGrid.Spreadsheet.Workbook.Worksheets["Copy$Temp"];
                if (GridExcelHelper.Tempsheet == null)
                {
                    GridExcelHelper.Tempsheet = ActiveGrid.Spreadsheet.Workbook.Worksheets.Create("Copy$Temp");
                }

                for (int i = 0; i < PasteRangeList.Count; i++)
                {
                    // TargetRange is rebuilt from the expanded list by index. Row, column and
                    // whole-table selections become real cell bounds here.
                    TargetRange = (GridRangeInfo)GetExpandedRange(PasteRangeList)[i].Clone();
                    SpreadsheetPastingEventArgs args = new SpreadsheetPastingEventArgs(SourceRange, TargetRange, NeedToCut, ActiveGrid, option);
                    // A Pasting handler can cancel the paste or change the target, the cut flag
                    // and the option. A cancel commits the open transaction and returns.
                    if (!OnPasting(args))
                    {
                        if (!this.isOptionChanged)
                        {
                            CommitTransaction(PasteRangeList);
                        }

                        this.isOptionChanged = false;
                        return;
                    }

                    TargetRange = args.TargetRange;
                    NeedToCut = args.IsCut;
                    option = args.PasteOption;
                    string excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(TargetRange, this.ActiveGrid);

                    TargetWorkbookRange = ActiveWorksheet.Range[excelTargetRange];

                    if (SourceRange != null && ClipboardText != null && SourceRangeText == ClipboardText)
                    {
                        // Remove the Covered Cell of the TargetRange
                        if (TargetWorkbookRange.IsMerged || ActiveGrid.CoveredCells.Ranges.AnyRangeIntersects(TargetRange))
                        {
                            // On copy, merges in the target are removed so the source layout can
                            // be applied. On cut, UpdateMergeRange handles merges instead.
                            if (!NeedToCut)
                            {
                                ActiveGrid.CoveredCells.Clear(TargetRange);
                                // to refresh the current cell for paste on covered cell
                                this.ActiveGrid.CurrentCell.Refresh();
                            }
                        }

                        // if TargetRange is greater than SourceRange then  copy 
                        if (!NeedToCut)
                        {
                            CopyToTemprange(PasteRangeList, excelTargetRange);
                        }
                        else
                        {
                            // A move has a single destination, so a cut pasted into several
                            // selections is refused. The transaction is committed first.
                            if (PasteRangeList.Count > 1)
                            {
                                ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MultipleSelections, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.CommitTransaction(PasteRangeList);
                                return;
                            }

                            MoveToTargetrange(PasteRangeList);
                        }

                        // update formulas that reference paste range to new range location
                        // (a move has pointed the workbook's formulas there: all are parsed again)
                        if (NeedToCut)
                            FormulaHelper.ReCalculateAllFormulaCells(ActiveGrid, true);
                        else
                            FormulaHelper.OnPaste(ActiveGrid, TargetRange);
                        UpdateMergeRange();
                        GridExcelHelper.UpdateRowHeight(ActiveGrid, TargetRange);

                        //Invalidate the cells according to the Range
                        ActiveGrid.InvalidateCell(TargetRange, true);

                        // The option popup appears only for a copy into one range, because an
                        // option switch re-pastes the current selection.
                        if (!NeedToCut && PasteRangeList.Count == 1 && this.AllowPasteOptionPopup)
                        {
                            this.PasteOptionPopup.Size = new Size(35, 30);
                            this.PasteDropdownItem.AutoSize = false;
                            this.PasteDropdownItem.Size = this.PasteOptionPopup.Size;
                            this.PasteOptionPopup.Items.Add(this.PasteDropdownItem);

                            // Gets the screen position.
                            Point screenpoint = ActiveGrid.PointToScreen(new Point(0, 0));

                            this.ResetPastePopupPosition(screenpoint.X, screenpoint.Y, ActiveGrid);
                            this.PasteOptionPopup.IsOpen = true;
                            ActiveGrid.InvalidateVisual();
                        }

                        // clipboard was cleared in cut operation
                        if (SourceRange.Height == TargetRange.Height && SourceRange.Width == TargetRange.Width && (SourceWorkbookRange.IntersectWith(TargetWorkbookRange) != null || SourceRange.IntersectsWith(TargetRange)) && SourceRange != TargetRange)
                        {
                            ClearClipboard();
                        }
                    }
                    else if (!string.IsNullOrEmpty(ClipboardText) && SourceRangeText != ClipboardText)
                    {
                        // Foreign clipboard text is pasted once. NeedToCut is set so the option
                        // popup and selection reset are skipped.
                        this.NeedToCut = true;

                        // To hide the PasteOptionPopup while insert or pasting in another SpreadsheetGrid
                        if (this.PasteOptionPopup != null && this.PasteOptionPopup.IsOpen)
                        {
                            this.PasteOptionPopup.IsOpen = false;
                        }

                        // if the content is pasted from another grid
                        this.PasteFromClipboard(this.TargetRange);
                        FormulaHelper.OnPaste(this.ActiveGrid, this.TargetRange);
                    }
                }

                if (!this.isOptionChanged)
                {
                    CommitTransaction(PasteRangeList);
                }

                //// Update the selection change of the pasted sucess opertion here
                this.UpdateSelection(PasteRangeList);

                if (this.SourceGrid != null && this.SourceRange != null)
                {
                    this.SourceGrid.InvalidateCell(this.SourceRange, true);
                }

                // To refresh the ColumnIndicator's FormulaBar and NameBox. 
                this.ActiveGrid.Spreadsheet.RefreshCurrentCell();
                this.ActiveGrid.Spreadsheet.FormulaBar.UpdateNameBox();

                // Updates the existing cell value of the grid as null value.
                this.ActiveGrid.Spreadsheet.Commands.OnClipboardCopy();

                SpreadsheetPastedEventArgs args2 = new SpreadsheetPastedEventArgs(SourceRange, TargetRange, NeedToCut, ActiveGrid, e);
                OnPasted(args2);

                // The option and the option-change flag are reset so that the next paste starts
                // fresh.
                this.option = DefaultPasteOption;
                this.isOptionChanged = false;
                this.ActiveGrid.InvalidateVisual(true);
            }
        }

        /// <summary>
        /// Initializes the <see cref="PasteDropDownItem"/> object.
        /// </summary>
        /// <returns>Returns PasteDropDownItem.</returns>
        protected virtual PasteDropDownItem GetPasteDropDownItem()
        {
            return new PasteDropDownItem(this);
        }

        /// <summary>
        /// Clear the SourceRange
        /// </summary>
        /// <param name="clear">Boolean variable defines if need to clear or not for inner method.</param>
        protected internal virtual void ClearClipboard(bool clear = true)
        {
            // Get the text from Clipboard.
            this.GetClipboardText();
            // To clear the SourceRange.
            if (!string.IsNullOrEmpty(SourceRangeText) && SourceRangeText == ClipboardText)
            {
                Clipboard.Clear();
            }
            else if (!string.IsNullOrEmpty(this.ClipboardText) || !clear)
            {
                this.SourceRange = null;
            }
        }

        /// <summary>
        /// Checking the selected range and return whether grid need to cut or not.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if grid is need to cut; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanCut()
        {
            var ListRange = ActiveGrid.SelectedRanges;

            //Check if copied ranged is a row or column type or a complete grid.
            isCopiedRangeRowCol = false;
            if (ListRange.ActiveRange.IsRows || ListRange.ActiveRange.IsCols || ListRange.ActiveRange.IsTable)
            {
                isCopiedRangeRowCol = true;
            }

            SourceRange = (GridRangeInfo)GetExpandedRange(ListRange).ActiveRange.Clone();

            string excelSourceRange = GridExcelHelper.ConvertGridRangeToExcelRange(SourceRange, this.ActiveGrid);

            // Get the selected source range in grid.
            this.SourceWorkbookRange = this.ActiveWorksheet.Range[excelSourceRange];

            // Cut needs exactly one range and an unlocked source. A row or column cut that touches
            // any merged cell is refused, because a move cannot split a merge.
            if (ListRange.Count == 1)
            {
                if (!CheckPasswordProtected(this.SourceWorkbookRange))
                {
                    if ((ActiveGrid.SelectedRanges.ActiveRange.IsRows || ActiveGrid.SelectedRanges.ActiveRange.IsCols) && this.ActiveWorksheet.MergedCells != null)
                    {
                        foreach (IRange mergeRange in this.ActiveWorksheet.MergedCells)
                        {
                            if (this.SourceWorkbookRange.IntersectWith(mergeRange) != null)
                            {
                                this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MergeCells, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return false;
                            }
                        }
                    }

                    return true;
                }
            }
            else
            {
                this.ClearClipboard();
                this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MultipleSelections, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return false;
        }

        /// <summary>
        /// Gets the selected range of cells in SpreadSheetGrid for copy.
        /// </summary>
        /// <returns>
        ///     <c>true</c> if [can copy] [the specified m range list]; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanCopy()
        {
            var ListRange = ActiveGrid.SelectedRanges;

            //Check if copied ranged is a row or column type or a complete grid.
            isCopiedRangeRowCol = false;
            if (ListRange.ActiveRange.IsRows || ListRange.ActiveRange.IsCols || ListRange.ActiveRange.IsTable)
            {
                isCopiedRangeRowCol = true;
            }

            SourceRange = (GridRangeInfo)GetExpandedRange(ListRange).ActiveRange.Clone();

            // To Get the selected source range in grid.
            if (ListRange.Count == 1)
            {
                return true;
            }

            this.ClearClipboard();
            this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MultipleSelections, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return false;
        }

        /// <summary>
        /// Checking the selected range and return whether grid will paste or not.
        /// </summary>
        /// <param name="mrangeList">Clipboard content need to paste to the selected ranges in SpreadSheetGrid.</param>
        /// <returns>
        ///     <c>true</c> if [can paste] [the specified m range list]; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool CanPaste(GridRangeInfoList mrangeList)
        {
            // Get the text from Clipboard.
            this.GetClipboardText();
            this.PasteRangeList = new GridRangeInfoList();
            // With nothing to paste, the transaction that Paste opened is committed and the paste
            // stops.
            if (SourceRange == null && string.IsNullOrEmpty(this.ClipboardText))
            {
                this.CommitTransaction(mrangeList);
                return false;
            }
            else if (SourceRange != null && ClipboardText != null && SourceRangeText == ClipboardText)
            {
                for (int i = 0; i < mrangeList.Count; i++)
                {
                    this.TargetRange = (GridRangeInfo)GetExpandedRange(mrangeList)[i].Clone();

                    // Whole rows (columns) copied onto whole rows (columns) keep the length they were
                    // copied with, which the grid of another sheet or workbook may be short of or
                    // exceed: the grid grows to hold them.
                    if (isCopiedRangeRowCol && mrangeList[i].IsRows && SourceRange.Left == 1)
                    {
                        this.ActiveGrid.ColumnCount = Math.Max(this.ActiveGrid.ColumnCount, SourceRange.Right + 1);
                        this.TargetRange = GridRangeInfo.Cells(TargetRange.Top, 1, TargetRange.Bottom, SourceRange.Right);
                    }
                    else if (isCopiedRangeRowCol && mrangeList[i].IsCols && SourceRange.Top == 1)
                    {
                        this.ActiveGrid.RowCount = Math.Max(this.ActiveGrid.RowCount, SourceRange.Bottom + 1);
                        this.TargetRange = GridRangeInfo.Cells(1, TargetRange.Left, SourceRange.Bottom, TargetRange.Right);
                    }

                    string excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.TargetRange, this.ActiveGrid);

                    this.TargetWorkbookRange = ActiveWorksheet.Range[excelTargetRange];

                    // A non-short-circuit "|" runs every check, so each failing check shows its
                    // own message, and UpdateTargetRange always resizes the target.
                    if (UpdateTableSelectedRange() | UpdateTargetRange(excelTargetRange) | CheckPasswordProtected(TargetWorkbookRange) | CheckMergedCells())
                    {
                        this.CommitTransaction(mrangeList);
                        return false;
                    }

                    this.PasteRangeList.Add(this.TargetRange);
                }

                return true;
            }
            else if (!string.IsNullOrEmpty(ClipboardText) && SourceRangeText != ClipboardText)
            {
                // Foreign text has one shape, so it can go only into a single selection.
                if (mrangeList.Count > 1)
                {
                    this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MultipleSelections, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.CommitTransaction(mrangeList);
                    return false;
                }

                this.PasteRangeList.Add(mrangeList.ActiveRange);
                return true;
            }

            // The last branch is reached when SourceRange is set but the clipboard is empty or
            // matches nothing. The active range is queued, and Paste does no work for it.
            this.PasteRangeList.Add(mrangeList.ActiveRange);
            return true;
        }

        /// <summary>
        /// The event which is raised whenever copy stated.
        /// </summary>
        /// <param name="args">The event arguments to call the base event.</param>
        /// <returns>The booelan value which represents whether the copy need to proceed or not in overridden control.</returns>
        protected virtual bool OnCopying(SpreadsheetCopyingEventArgs args)
        {
            // Handlers run synchronously. Setting Cancel stops the copy before the clipboard is
            // changed.
            if (this.Copying != null)
            {
                this.Copying(this, args);
            }

            return !args.Cancel;
        }

        /// <summary>
        /// The event which is raised whenever copy completed.
        /// </summary>
        /// <param name="args">The event arguments to call the base event.</param>
        protected virtual void OnCopied(SpreadsheetCopiedEventArgs args)
        {
            if (this.Copied != null)
            {
                this.Copied(this, args);
            }
        }

        /// <summary>
        /// The event which is raised whenever paste stated.
        /// </summary>
        /// <param name="args">The event arguments to call the base event.</param>
        /// <returns>The booelan value which represents whether the paste need to proceed or not in overridden control.</returns>
        protected virtual bool OnPasting(SpreadsheetPastingEventArgs args)
        {
            if (this.Pasting != null)
            {
                this.Pasting(this, args);
            }

            return !args.Cancel;
        }

        /// <summary>
        /// The event which is raised whenever paste completed.
        /// </summary>
        /// <param name="args">The event arguments to call the base event.</param>
        protected virtual void OnPasted(SpreadsheetPastedEventArgs args)
        {
            if (this.Pasted != null)
            {
                this.Pasted(this, args);
            }
        }

        /// <summary>
        /// Copy the contents from grid to the clipboard.
        /// </summary>
        /// <param name="copyRange">Contains contents that are copied from grid</param>
        protected void CopyToClipboard(GridRangeInfo copyRange)
        {
            StringBuilder productList = new StringBuilder();
            IRange filter = this.ActiveGrid.Worksheet.AutoFilters.FilterRange;

            // Rows and columns run from Top/Left to Bottom/Right inclusive, so a 3-row range adds
            // two CRLF separators.
            for (int i = copyRange.Top; i <= copyRange.Bottom; i++)
            {
                if (!this.ActiveWorksheet.IsRowVisible(i) && i != copyRange.Bottom)
                {
                    productList.Append("");
                }

                for (int j = copyRange.Left; j <= copyRange.Right; j++)
                {
                    if (!this.ActiveWorksheet.IsColumnVisible(j) && j != copyRange.Right)
                    {
                        productList.Append("");
                    }

                    // Cells are joined with tabs and rows with CRLF, and there is no trailing
                    // separator. For a 2x2 range the result is "a\tb\r\nc\td".
                    productList.Append(this.SourceWorkbookRange[i, j].Value);
                    if (j != copyRange.Right)
                    {
                        productList.Append("\t");
                    }
                }

                if (i != copyRange.Bottom)
                {
                    productList.Append("\r\n");
                }
            }

            DataObject obj = new DataObject();
            //// To handle copy the white spaces.
            if (productList.Length == 0)
            {
                productList.Append(" ");
            }

            // SourceRangeText is the marker for an in-grid copy. Later paste code compares it with
            // the clipboard text; if the two are equal, the paste uses the workbook ranges, and
            // otherwise it parses the clipboard text as foreign data.
            SourceRangeText = productList.ToString();
            //// Set copied grid words into the clipboard.
            obj.SetText(productList.ToString());

            ////Copy to Clipboard
            Clipboard.SetDataObject(obj);
            productList.Clear();
        }

        /// <summary>
        /// To move the content while cut/drag and drop the content and set value to the target range. 
        /// </summary>
        /// <param name="rangeList">The selected range(s).</param>
        protected void MoveToTargetrange(ICollection rangeList)
        {
            string excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.TargetRange, ActiveGrid);

            IWorksheet worksheet = ActiveGrid.Spreadsheet.Workbook.ActiveSheet;
            // The move points the workbook's formulas at the moved cells' new place: each formula
            // cell is kept as it is before, so that an undo gives back those the move rewrote.
            List<KeyValuePair<HistoryCellValueCommand, string>> formulas = new List<KeyValuePair<HistoryCellValueCommand, string>>();
            if (this.ActiveGrid.Spreadsheet.HistoryManager.Enabled)
            {
                foreach (SpreadsheetGrid grid in this.ActiveGrid.Spreadsheet.GridCollection.Values)
                    foreach (IRange cell in grid.Worksheet.UsedCells.Where(c => c.HasFormula))
                    {
                        string key = grid.GetCellReference(cell.Row, cell.Column), parsed;
                        this.ActiveGrid.Spreadsheet.ParsedFormulas.TryGetValue(key, out parsed);
                        formulas.Add(new KeyValuePair<HistoryCellValueCommand, string>(new HistoryCellValueCommand(cell, this.ActiveGrid.Spreadsheet, parsed, key), cell.Formula));
                    }

                for (int i = 0; i < worksheet.ListObjects.Count; i++)
                {
                    IListObject list = worksheet.ListObjects[i];
                    GridRangeInfo range = GridExcelHelper.ConvertExcelRangeToGridRange(list.Location);
                    if (this.SourceRange.Contains(range))
                    {
                        string location = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.ActiveGrid);
                        // The tables fully inside the source are recorded before the move, so undo
                        // can restore their formatting at the old place.
                        this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryFormatTableCommand(this.ActiveGrid.Spreadsheet, this.ActiveGrid.Worksheet[location], true, list.BuiltInTableStyle));
                    }
                }

                // The target is pushed before the source, and both snapshots are taken before
                // MoveTo changes either range.
                this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryClipBoardCommand(this.ActiveGrid.Worksheet[excelTargetRange], this.ActiveGrid.Spreadsheet));
                this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryClipBoardCommand(this.SourceWorkbookRange, this.ActiveGrid.Spreadsheet));
            }

            // Move the data from Source range to Target range
            this.SourceWorkbookRange.MoveTo(this.TargetWorkbookRange);
            foreach (KeyValuePair<HistoryCellValueCommand, string> formula in formulas.Where(f => f.Key.Range.Formula != f.Value))
                this.ActiveGrid.Spreadsheet.HistoryManager.Push(formula.Key);

            if (this.ActiveGrid.Spreadsheet.HistoryManager.Enabled)
            {
                for (int i = 0; i < worksheet.ListObjects.Count; i++)
                {
                    IListObject list = worksheet.ListObjects[i];
                    GridRangeInfo range = GridExcelHelper.ConvertExcelRangeToGridRange(list.Location);
                    if (this.TargetRange.Contains(range))
                    {
                        string location = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.ActiveGrid);
                        this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryFormatTableCommand(this.ActiveGrid.Spreadsheet, this.ActiveGrid.Worksheet[location], true, list.BuiltInTableStyle, true));
                    }
                }
            }

            this.ActiveGrid.SelectionController.ClearSelection();
            this.ActiveGrid.SelectionController.AddSelection(this.TargetRange);
            this.ActiveGrid.InvalidateCell(this.SourceRange, true);
            // A move is done once, so the clipboard is emptied to prevent a second move of the
            // same content.
            Clipboard.Clear();
        }

        /// <summary>
        /// Copy the copied content into the temp range.
        /// </summary>
        /// <param name="rangeList">The selected range(s).</param>
        /// <param name="excelTargetRange">Range where the content need to paste.</param>
        protected void CopyToTemprange(ICollection rangeList, string excelTargetRange)
        {
            if (!this.isOptionChanged)
            {
                // A target of one cell is rebuilt from TargetRange, which may have been expanded
                // to the source size. The temp copy then covers the whole area to be overwritten.
                if (TargetWorkbookRange.Count <= 1)
                {
                    excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.TargetRange, ActiveGrid);
                    this.TempWorkbookRange = GridExcelHelper.Tempsheet.Range[excelTargetRange];
                    if (this.ActiveGrid.Spreadsheet.HistoryManager.Enabled)
                    {
                        this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryClipBoardCommand(this.ActiveGrid.Worksheet[excelTargetRange], this.ActiveGrid.Spreadsheet));
                    }

                    ActiveWorksheet.Range[excelTargetRange].CopyTo(TempWorkbookRange, ExcelCopyRangeOptions.All);
                }
                else
                {
                    this.TempWorkbookRange = GridExcelHelper.Tempsheet.Range[excelTargetRange];
                    if (this.ActiveGrid.Spreadsheet.HistoryManager.Enabled)
                    {
                        this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryClipBoardCommand(this.ActiveGrid.Worksheet[excelTargetRange], this.ActiveGrid.Spreadsheet));
                    }

                    TargetWorkbookRange.CopyTo(TempWorkbookRange, ExcelCopyRangeOptions.All);
                }
            }
            else if ((this.TempWorkbookRange == null && this.isOptionChanged) || this.TempWorkbookRange != GridExcelHelper.Tempsheet.Range[excelTargetRange])
            {
                this.TempWorkbookRange = GridExcelHelper.Tempsheet.Range[excelTargetRange];
            }

            this.CopyToTargetrange(this.option);

            if (this.ActiveGrid.Spreadsheet.HistoryManager.Enabled)
            {
                IWorksheet worksheet = ActiveGrid.Spreadsheet.Workbook.ActiveSheet;
                for (int i = 0; i < worksheet.ListObjects.Count; i++)
                {
                    IListObject list = worksheet.ListObjects[i];
                    GridRangeInfo range = GridExcelHelper.ConvertExcelRangeToGridRange(list.Location);
                    if (this.TargetRange.Contains(range))
                    {
                        string location = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.ActiveGrid);
                        this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryFormatTableCommand(this.ActiveGrid.Spreadsheet, this.ActiveGrid.Worksheet[location], true, list.BuiltInTableStyle, true));
                    }
                }
            }
        }

        /// <summary>
        /// Updates the merged cells in active grid. 
        /// </summary>
        protected void UpdateMergeRange()
        {
            GridRangeInfoList cutList = this.SourceGrid.CoveredCells.Ranges.GetRangesIntersecting(this.SourceRange);
            List<CoveredCellInfo> mergeList = new List<CoveredCellInfo>();
            if (!TargetWorkbookRange.IsMerged && !ActiveGrid.CoveredCells.Ranges.AnyRangeIntersects(TargetRange)
                && !SourceWorkbookRange.IsMerged && !SourceGrid.CoveredCells.Ranges.AnyRangeIntersects(SourceRange))
            {
                return;
            }

            if (this.NeedToCut)
            {
                // A cut is refused or adjusted when merges must fit a larger target, when the cut
                // is pasted onto itself, or when the target is already merged.
                if (SourceRange.Height < TargetRange.Height || SourceRange.Width < TargetRange.Width || (SourceRange == TargetRange && SourceGrid == this.ActiveGrid) || ActiveGrid.CoveredCells.Ranges.AnyRangeIntersects(TargetRange))
                {
                    if (!this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MergeCutCells, GridResourceWrapper.Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                    {
                        return;
                    }

                    // If the source and target overlap, the merges on both are simply removed,
                    // because placing the merge again would conflict with itself.
                    if (SourceRange == TargetRange || SourceRange.IntersectsWith(TargetRange))
                    {
                        TargetWorkbookRange.UnMerge();
                        ActiveGrid.CoveredCells.Clear(TargetRange);
                        SourceGrid.CoveredCells.Clear(SourceRange);
                        return;
                    }

                    // while update FormulaBar 
                    ActiveGrid.CoveredCells.Clear(TargetRange);
                    this.ActiveGrid.CurrentCell.Refresh();
                    // The new merge keeps the source size, anchored at the target top-left. A 2x3
                    // source cut into a 4x5 target at (1,1) covers (1,1) to (2,3).
                    int top = TargetRange.Bottom - (TargetRange.Height - SourceRange.Height);
                    int left = TargetRange.Right - (TargetRange.Width - SourceRange.Width);
                    this.ActiveGrid.CoveredCells.Add(new CoveredCellInfo(TargetRange.Top, TargetRange.Left, top, left));
                    this.ActiveGrid.SelectionController.ClearSelection();
                    this.ActiveGrid.SelectionController.AddSelection(new GridRangeInfo(TargetRange.Top, TargetRange.Left, top, left));
                }

                SourceGrid.CoveredCells.Clear(SourceRange);
            }

            //// Merge the Merge properties available in ActiveRange
            if (ActiveWorksheet.MergedCells != null)
            {
                // Every merge in the workbook that the grid does not show yet becomes a covered
                // cell. Each one pushes its own history entry with the list collected so far.
                for (int i = 0; i < ActiveWorksheet.MergedCells.Length; i++)
                {
                    IRange mergeRange = ActiveWorksheet.MergedCells[i];
                    GridRangeInfo gridInfo = GridRangeInfo.Cells(mergeRange.Row, mergeRange.Column, mergeRange.LastRow, mergeRange.LastColumn);
                    CoveredCellInfo mergedInfo = new CoveredCellInfo(gridInfo.Top, gridInfo.Left, gridInfo.Bottom, gridInfo.Right);
                    if (!ActiveGrid.CoveredCells.CheckExistCellSpan(mergedInfo))
                    {
                        mergeList.Add(mergedInfo);
                        ActiveGrid.CoveredCells.Add(mergedInfo);
                        if (ActiveGrid.Spreadsheet.HistoryManager.Enabled)
                        {
                            if (NeedToCut)
                            {
                                ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryMergeCommand(ActiveGrid.Spreadsheet, cutList, mergeList, this.ActiveGrid, this.SourceGrid));
                            }
                            else
                            {
                                this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryMergeCommand(ActiveGrid.Spreadsheet, GridRangeInfoList.Empty, mergeList, this.ActiveGrid, this.SourceGrid));
                            }
                        }
                    }
                }
            }

            this.ActiveGrid.CurrentCell.Refresh();
        }

        /// <summary>
        /// Updates the selected range in  active grid. 
        /// </summary>
        /// <param name="mrangeList">The list of method collection.</param>
        protected void UpdateSelection(IEnumerable<GridRangeInfo> mrangeList)
        {
            // After a cut, or with a whole-sheet selection, the selection is left unchanged.
            if (!this.NeedToCut && !this.ActiveGrid.SelectedRanges.ActiveRange.IsTable)
            {
                this.ActiveGrid.SelectionController.ClearSelection();
                foreach (GridRangeInfo range in mrangeList)
                {
                    this.ActiveGrid.SelectionController.AddSelection(range);
                }
            }
        }

        /// <summary>
        /// Commit the transactions which are push to the History.
        /// </summary>
        /// <param name="rangeList">The list of method collection.</param>
        protected void CommitTransaction(GridRangeInfoList rangeList)
        {
            IRange[] ranges = new IRange[rangeList.Count];
            int index = 0;
            // A single range is committed as the current TargetRange, which may have been
            // expanded, rather than as the original selection. If TargetRange is null, the one
            // slot stays null.
            if (rangeList.Count == 1)
            {
                if (this.TargetRange != null)
                {
                    string excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.TargetRange, this.ActiveGrid);
                    ranges[index] = this.ActiveGrid.Worksheet[excelTargetRange];
                }
            }
            else
            {
                foreach (GridRangeInfo range in rangeList)
                {
                    string excelRange = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.ActiveGrid);
                    ranges[index] = this.ActiveGrid.Worksheet[excelRange];
                    index++;
                }
            }

            this.ActiveGrid.Spreadsheet.HistoryManager.CommitTransaction(ranges);
        }

        /// <summary>
        /// Changes the paste option.
        /// </summary>
        /// <param name="e">PasteOptions Value passes to the target range based on the given option.</param>
        protected void CopyToTargetrange(PasteOptions e)
        {
            switch (e)
            {
                case PasteOptions.Paste:
                    // A plain paste copies everything, including values, formulas, formats and
                    // validations.
                    this.SourceWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.All);
                    break;
                case PasteOptions.Value:
                    // Firstly copy previous CopyRange in temporary TargetRange for storing the current format of TargetRange
                    // Then copy the previous TargetRange into the current TargetRange.
                    this.TempWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.All);
                    this.SourceWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.None);
                    break;
                case PasteOptions.Format:
                    // Firstly copy previous CopyRange in temporary TargetRange for storing the current text of TargetRange.
                    // Then copy the previous TargetRange into the current TargetRange.
                    this.TempWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.All);
                    this.SourceWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.CopyStyles);
                    break;
                case PasteOptions.ValueFormat:
                    // Format the cell values based on the style and paste cellformat to the target range.
                    this.SourceWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.CopyValueAndSourceFormatting);
                    break;
                case PasteOptions.Formula:
                    // Firstly copy previous CopyRange in temporary TargetRange for storing the current text of TargetRange.
                    // Then copy the previous TargetRange into the current TargetRange.
                    this.TempWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.All);
                    this.SourceWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.UpdateFormulas);
                    break;
                // FormulaFormat uses the same full copy as Paste.
                case PasteOptions.FormulaFormat:
                    this.SourceWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.All);
                    break;
            }
        }

        /// <summary>
        /// Update the paste range based on the source and target grid.
        /// </summary>
        /// <param name="excelTargetRange">Target range where the content will be paste.</param>
        /// <returns>If the Target range has enough space to paste the content returns true, otherwise false.</returns>
        protected bool UpdateTargetRange(string excelTargetRange)
        {
            // Returns true only to reject the paste. A true result follows either a shown message
            // or a detected lack of space.
            if (this.TargetRange.Height == this.SourceRange.Height && this.TargetRange.Width == this.SourceRange.Width)
            {
                return false;
            }

            // The target is sized to the source from the target's top-left. A 3x2 source at (10,4)
            // needs a bottom of 12 and a right of 5.
            var targetBottom = this.TargetRange.Top + (this.SourceRange.Height - 1);
            var targetRight = this.TargetRange.Left + (this.SourceRange.Width - 1);

            // Row and column counts are exclusive bounds, so the last usable index is Count minus
            // 1.
            if (targetBottom >= this.ActiveGrid.RowCount || targetRight >= this.ActiveGrid.ColumnCount)
            {
                this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_NotEnoughSpaceToPaste, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }

            // When the target is taller but narrower than the source, it keeps its own height and
            // takes the source width.
            if (this.SourceRange.Width > this.TargetRange.Width && this.TargetRange.Height > this.SourceRange.Height)
            {
                this.TargetRange = GridRangeInfo.Cells(this.TargetRange.Top, this.TargetRange.Left, this.TargetRange.Top + (this.TargetRange.Height - 1), targetRight);

                // Update the excel target range based on the selection. 
                excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.TargetRange, this.ActiveGrid);
                this.TargetWorkbookRange = ActiveWorksheet.Range[excelTargetRange];
            }
            else if (this.SourceRange.Height > this.TargetRange.Height && this.TargetRange.Width > this.SourceRange.Width)
            {
                this.TargetRange = GridRangeInfo.Cells(this.TargetRange.Top, this.TargetRange.Left, targetBottom, this.TargetRange.Left + (this.TargetRange.Width - 1));

                // Update the excel target range based on the selection. 
                excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.TargetRange, this.ActiveGrid);
                this.TargetWorkbookRange = ActiveWorksheet.Range[excelTargetRange];
            }
            else if ((this.SourceRange.Height > this.TargetRange.Height) || (this.SourceRange.Width > this.TargetRange.Width))
            {
                // The SourceRange is larger than TargetRange
                this.TargetRange = GridRangeInfo.Cells(this.TargetRange.Top, this.TargetRange.Left, targetBottom, targetRight);
            }
            else if ((this.SourceRange.Width > 1 && this.TargetRange.Width > this.SourceRange.Width) || (this.SourceRange.Height > 1 && this.TargetRange.Height > this.SourceRange.Height))
            {
                // To Check the coveredCell merge again if it's not same SourceRange.
                if (!this.SourceWorkbookRange.IsMerged)
                {
                    // A larger target that is not a whole multiple of the source in both
                    // directions is cut back to one copy of the source. For example, a 2-wide
                    // source into a 5-wide target gives 2 columns.
                    if (TargetRange.Width % SourceRange.Width != 0 || TargetRange.Height % SourceRange.Height != 0)
                    {
                        if (this.TargetWorkbookRange.IsMerged)
                        {
                            this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MergeCells, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return true;
                        }

                        this.TargetRange = GridRangeInfo.Cells(this.TargetRange.Top, this.TargetRange.Left, targetBottom, targetRight);
                    }
                    else if (this.ActiveGrid.CoveredCells.Ranges.AnyRangeIntersects(TargetRange))
                    {
                        this.ActiveGrid.CoveredCells.Clear(this.TargetRange);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks for merged cells.
        /// </summary>
        /// <returns> return true if mergecells available else false.</returns>
        protected bool CheckMergedCells()
        {
            // During an option switch the merges were already checked by the first paste, so they
            // are not checked again.
            if (this.isOptionChanged)
            {
                return false;
            }

            if (this.SourceWorkbookRange.IsMerged && !NeedToCut && this.ActiveGrid.CoveredCells.Ranges.AnyRangeIntersects(this.TargetRange))
            {
                foreach (GridRangeInfo cRange in this.ActiveGrid.CoveredCells.Ranges)
                {
                    if (cRange.IntersectsWith(this.TargetRange))
                    {
                        // A merged source can go onto a merged target only when the target merge
                        // starts at the paste origin.
                        if (cRange.Top != this.TargetRange.Top || cRange.Left != this.TargetRange.Left)
                        {
                            this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MergeCells, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks password protection.
        /// </summary>
        /// <param name="range">range</param>
        /// <returns>returns true if sheet is protected the false</returns>
        protected bool CheckPasswordProtected(IRange range)
        {
            if (!this.ActiveWorksheet.IsPasswordProtected)
            {
                return false;
            }

            // On a protected sheet, the paste is refused if any single locked cell is found, in
            // addition to a range-wide Locked style.
            if ((range.CellStyle).Locked && this.ActiveWorksheet.IsPasswordProtected)
            {
                this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            else if (range.Cells.FirstOrDefault(Range => Range.CellStyle.Locked) != null)
            {
                this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }

            return false;
        }


        /// <summary>
        /// To update the selected range if the grid is table.
        /// </summary>
        /// <returns>The tha bool value.</returns>
        protected bool UpdateTableSelectedRange()
        {
            bool isContainSourceRange = false;
            int intersectedTableRangeCount = 0;

            // Table checks apply only to a cut, because a cut moves table structure.
            if (!NeedToCut || this.ActiveGrid.Worksheet.ListObjects.Count <= 0)
            {
                return false;
            }

            foreach (var range in this.ActiveGrid.Worksheet.ListObjects)
            {
                if (SourceRange.Contains(new GridRangeInfo(range.Location.Row, range.Location.Column, range.Location.LastRow, range.Location.LastColumn)))
                {
                    isContainSourceRange = true;
                }

                if (!SourceRange.Contains(new GridRangeInfo(range.Location.Row, range.Location.Column, range.Location.LastRow, range.Location.LastColumn)) && SourceRange.IntersectsWith(new GridRangeInfo(range.Location.Row, range.Location.Column, range.Location.LastRow, range.Location.LastColumn)))
                {
                    intersectedTableRangeCount++;
                }

                // A cut may take whole tables or touch a single table partly, but not both.
                // Touching two tables partly is refused as well.
                if ((isContainSourceRange && intersectedTableRangeCount > 0) || intersectedTableRangeCount > 1)
                {
                    this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_CutTablePartially, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// To Updates or Expands the selected range while pasting rows and column, read only cells in grid.
        /// </summary>
        /// <param name="rangeList">Updated Selected range(s).</param>
        /// <returns> return the expanded range collection list</returns>
        protected GridRangeInfoList GetExpandedRange(GridRangeInfoList rangeList)
        {
            if (rangeList.Count > 0)
            {
                if (rangeList[0].IsCols)
                {
                    // Column selections become row 1 to the last row (RowCount - 1), and row selections
                    // become column 1 to the last column. Only the shape of the first range decides how
                    // the whole list is expanded.
                    rangeList = rangeList.ExpandRanges(1, rangeList[0].Left, this.ActiveGrid.RowCount - 1, (rangeList[0].Right + 1) - rangeList[0].Left);
                }

                if (rangeList[0].IsRows)
                {
                    rangeList = rangeList.ExpandRanges(rangeList[0].Top, 1, (rangeList[0].Bottom + 1) - rangeList[0].Top, this.ActiveGrid.ColumnCount - 1);
                }

                if (rangeList[0].IsTable)
                {
                    rangeList = rangeList.ExpandRanges(1, 1, this.ActiveGrid.RowCount - 1, this.ActiveGrid.ColumnCount - 1);
                }
            }

            return rangeList;
        }

        /// <summary>
        /// Paste operation from the clipboard.
        /// </summary>
        private void GetClipboardText()
        {
            this.ClipboardText = null;

            IDataObject data = null;

            // Clipboard.GetDataObject throws COMException while another process holds the
            // clipboard open; retry every 100 ms until it succeeds. The loop has no upper bound,
            // so a clipboard that stays locked keeps this thread waiting.
            while (data == null)
            {
                try
                {
                    data = Clipboard.GetDataObject();
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    System.Threading.Thread.Sleep(100);
                    continue;
                }
                break;
            }

            // Only Unicode text is read. Any other clipboard format, or an empty clipboard (null
            // under mono), leaves ClipboardText null, and callers then treat the clipboard as empty.
            if (data != null && data.GetDataPresent(DataFormats.UnicodeText))
            {
                this.ClipboardText = data.GetData(DataFormats.UnicodeText) as string;
            }
        }

        /// <summary>
        /// Get the granged range while paste the content for column and row filter
        /// </summary>
        /// <param name="SourceRange"> Source Range where need to paste </param>
        /// <returns> bool true or false if the filter item is null</returns>
        private GridRangeInfoList GetVisibleRangesFromSelectedRangeList(GridRangeInfo SourceRange)
        {
            var rangeList = ActiveGrid.SelectedRanges;
            int visibleRange;
            bool isFilterApplied = true;
            GridRangeInfoList visibleRangeList = new GridRangeInfoList();

            foreach (GridRangeInfo item in rangeList)
            {
                if (item.IsRows || item.IsCols)
                {
                    visibleRangeList.Add(item);
                    continue;
                }
               
                // Each row that is not hidden becomes its own one-row range, so the paste skips
                // filtered rows.
                isFilterApplied = CheckFilterAppliedInRange(item);

                for (int i = item.Top; i <= item.Bottom; i++)
                {
                    if (!ActiveGrid.RowHeights.GetHidden(i, out visibleRange))
                    {
                        visibleRangeList.Add(new GridRangeInfo(i, item.Left, i, item.Right));
                    }

                    // If the selection has no hidden rows and both the source and the selection
                    // span more than one row, only the first row is kept, so the paste expands
                    // from that single origin.
                    if (!isFilterApplied)
                    {
                        if (SourceRange.Top != SourceRange.Bottom)
                        {
                            if (item.Top != item.Bottom)
                                break;
                        }
                    }
                }
            }

            return visibleRangeList;
        }
        
        /// <summary>
        /// To Check wheter the required range doesn't have a filter item or else 
        /// </summary>
        /// <param name="pasteRanges"> Pasting range having filter item or not </param>
        /// <returns> return the bool value </returns>
        private bool CheckFilterAppliedInRange(GridRangeInfo pasteRanges)
        {
            bool isFilterApplied = false;

            for (int i = pasteRanges.Top; i <= pasteRanges.Bottom; i++)
            {
                int visibleRange;
               
                if (ActiveGrid.RowHeights.GetHidden(i, out visibleRange))
                {
                    isFilterApplied = true;
                    break;
                }
            }    

            return isFilterApplied;
        }
        #endregion
    }
}
