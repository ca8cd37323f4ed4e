/*
 * Runs the fill handle of a spreadsheet grid. A press near the bottom-right corner of a single
 * selection starts a drag, and mouse moves and auto-scroll steps then grow or shrink FillRange
 * away from OriginalRange until the release writes the result into the active worksheet. On
 * release, PointerReleased records undo history, copies the source across the fill through
 * CopyCells, may switch to a series through FillOptionChanged, and opens an options popup. Later
 * option choices rerun CopyCells or FillSeries on TempOriginalRange and TempFillRange, which
 * outlive the release. CopyCells saves the overwritten cells to a shared "Copy$Temp" sheet, and
 * the backup flag, which is cleared only when another cell becomes current, decides when that
 * snapshot is taken again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.Windows.Forms.Spreadsheet;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// FillSeries Controller Class handles the Fill Operation of Spreadsheet 
    /// </summary>
    public class FillSeriesController : IFillOptionChanged, IDisposable
    {
        #region private variables

        /// <summary>
        /// The grid this controller serves. Selection changes, scrolling, cell writes and every
        /// conversion between grid ranges and worksheet ranges go through it.
        /// </summary>
        private SpreadsheetGrid spreadsheetGrid;

        /// <summary>
        /// Pixel tolerance that HitTest passes to both the row line lookup and the column line
        /// lookup when it checks whether the pointer is on the fill handle.
        /// </summary>
        private double hitTestPrecision = 4.0;

        /// <summary>
        /// Pointer location of the latest press. The 10-pixel drag threshold and the axis test for
        /// shrinking inside the source are both measured from it. A release that shows no popup
        /// resets it to the origin.
        /// </summary>
        private System.Drawing.Point initialPoint = new System.Drawing.Point(0, 0);

        /// <summary>
        /// Extent reached by the last snapped step when the source contains a merged cell. Each
        /// further step adds or removes one source length from this extent instead of following the
        /// pointer cell directly.
        /// </summary>
        private GridRangeInfo coveredRange = null;

        /// <summary>
        /// Part of the fill lying outside the source, set together with FillRange by the drag code.
        /// PointerReleased does not reset it, and IsFillRangeIntersectsMergeCell reads it when
        /// CopyCells runs.
        /// </summary>
        private GridRangeInfo extendFillRange = null;

        /// <summary>
        /// False until the first snapped step of a drag over a merged source, so that first step
        /// starts from OriginalRange. Later steps start from coveredRange instead. PointerReleased
        /// sets it back to false.
        /// </summary>
        private bool keepCoveredRange = false;

        /// <summary>
        /// Name of the fill option last applied. CopyCells and FillOptionChanged compare it as a
        /// string. PointerReleased sets it to "CopyCells" on each release that performs a fill, so
        /// the starting value "Copy" matches none of the names in the FillOptionChanged switch.
        /// </summary>
        internal string fillOption = "Copy";

        /// <summary>
        /// True once CopyCells has saved the cells a fill overwrites. While it is true, no new
        /// snapshot is taken. Only activating another current cell sets it back to false.
        /// </summary>
        private bool backup;

        /// <summary>
        /// Range on the active sheet that the last snapshot was taken from, which is the part of
        /// the fill beyond the source. The formatting branches restore it from copyTempRange, and
        /// the formula refresh after a fill or an option change runs over it.
        /// </summary>
        private IRange tempBackUpRange;

        /// <summary>
        /// Range with the same address as tempBackUpRange on the shared "Copy$Temp" sheet. It holds
        /// the saved cells that the restore steps copy back.
        /// </summary>
        private IRange copyTempRange;

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the Worksheet which contains the SpreadsheetGrid
        /// </summary>
        protected internal IWorksheet Worksheet { get; set; }

        /// <summary>
        /// Gets or sets the fill Popup
        /// </summary>
        internal SpreadsheetPopup FillOptionPopup;

        /// <summary>
        /// Cross cursor built once in the constructor. It is shown while the pointer is over the
        /// fill handle and is replaced by the arrow when the pointer leaves.
        /// </summary>
        private Cursor fillCursor;

        /// <summary>
        /// True from the first accepted left-button drag move until the left-button release that
        /// ends the fill.
        /// </summary>
        internal bool IsFillSelection { get; set; }

        /// <summary>
        /// Set when the pointer is dragged back inside the source, which makes CopyCells skip its
        /// copy. A later drag move outside the source in the plain (non-merged) branch, or the
        /// release, sets it back to false.
        /// </summary>
        internal bool SelectionClear { get; set; }

        /// <summary>
        /// Set when a drag shrinks a header or cell selection from inside itself, which lets
        /// CopyCells clear ClearedRange. Each accepted drag move and each release reset it to
        /// false.
        /// </summary>
        internal bool IsReverseFill { get; set; }

        /// <summary>
        /// Remembers that ShowHideFillPopup(false) closed an open popup, so the matching
        /// ShowHideFillPopup(true) knows it may open it again.
        /// </summary>
        private bool fillPopupActivated;

        /// <summary>
        /// Set at release when the fill holds no numbers and a source cell's text starts or ends
        /// with a digit. FillOptionChanged reuses the value in its FillWithoutFormatting decision.
        /// </summary>
        private bool isAlphaNumeric;

        /// <summary>
        /// Last pointer location seen by a drag move. The auto-scroll handler maps it to a cell,
        /// and CheckClearHeader tests it against the header lines at release.
        /// </summary>
        internal System.Drawing.Point MouseMovePoint { get; set; }

        /// <summary>
        /// Bottom-right cell of the source, set at press. Drag distances and auto-scroll distances
        /// in cells are measured from it.
        /// </summary>
        private Syncfusion.Windows.Forms.CellGrid.ScrollAxis.RowColumnIndex initialCell;

        /// <summary>
        /// Cell under the pointer in the latest drag move. A negative row or column index here
        /// makes the move return without changing the fill.
        /// </summary>
        private Syncfusion.Windows.Forms.CellGrid.ScrollAxis.RowColumnIndex changedCell;

        /// <summary>
        /// Copy of FillRange taken at release after expansion. PointerReleased sets FillRange to
        /// null at its end, so FillOptionChanged works on this copy instead. Activating another
        /// current cell clears it.
        /// </summary>
        internal GridRangeInfo TempFillRange { get; set; }

        /// <summary>
        /// Copy of the expanded OriginalRange taken at release. FillOptionChanged uses it as the
        /// source. ProcessFillSeries also reads its height or width as the step between repeats
        /// when the source splits into several runs, and passes it to PrintStringValue.
        /// </summary>
        internal GridRangeInfo TempOriginalRange { get; set; }

        /// <summary>
        /// When this is set during a reverse fill, CopyCells clears these cells before it copies.
        /// Release and Dispose set it back to null.
        /// </summary>
        internal GridRangeInfo ClearedRange { get; set; }

        /// <summary>
        /// Gets the direction for Fill Selection
        /// </summary>
        protected internal MovingDirection MoveDirection { get; set; }

        /// <summary>
        /// Gets or sets the fill range for moving the Fill
        /// Selections 
        /// </summary>
        protected internal GridRangeInfo FillRange { get; set; }

        /// <summary>
        /// Gets the original selected range for moving the Fill
        /// Selections 
        /// </summary>
        protected internal GridRangeInfo OriginalRange { get; set; }
        
        /// <summary>
        /// Get or Set the Value whether the FillSeriesEnabled or not
        /// </summary>
        public bool AllowFillSeries { get; set; }

        /// <summary>
        /// Gets or sets the value whether the FillSeriesPopup is 
        /// visible or not
        /// </summary>
        public bool ShowFillOptions { get; set; }

        /// <summary>
        /// Helper created with this controller and the grid. ProcessFillSeries hands it runs longer
        /// than one cell to compute steps and write values, and it also passes it the text and date
        /// cells of single-cell runs.
        /// </summary>
        internal FillSeriesHelper FillSeriesHelper { get; set; }

        /// <summary>
        /// True when FillSeries split the source into more than one run. ProcessFillSeries then
        /// steps each single-cell run by the whole source height or width instead of by one row or
        /// column.
        /// </summary>
        internal bool HasCombination { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Fill and the options popup start enabled, and no direction is set. The helper and the
        /// popup are created before WireEvents runs, because WireEvents subscribes to the popup's
        /// MouseMove and needs the popup to exist.
        /// </summary>
        public FillSeriesController(SpreadsheetGrid spreadsheetGrid)
        {
            this.spreadsheetGrid = spreadsheetGrid;
            this.FillRange = null;
            IsReverseFill = false;
            this.AllowFillSeries = true;
            this.ShowFillOptions = true;
            MoveDirection = MovingDirection.None;
            MouseMovePoint = new Point(0, 0);
            FillSeriesHelper = new FillSeriesHelper(this, this.spreadsheetGrid);
            FillOptionPopup = new SpreadsheetPopup(spreadsheetGrid);
            // Resource name of the cross cursor. GetManifestResourceStream returns null for a name
            // that is not embedded in the assembly, so this string must match the resource
            // exactly.
            string FillCursor = "Syncfusion.Windows.Forms.Spreadsheet.Resources.Cross.cur";
            // The cross cursor is read from an embedded resource in the Spreadsheet assembly.
            System.IO.Stream fillStream = typeof(Spreadsheet).Module.Assembly.GetManifestResourceStream(FillCursor);
            // The cursor is built from the stream once and reused for every drag of this
            // controller's lifetime.
            this.fillCursor = new Cursor(fillStream);
            WireEvents();
        }
        #endregion
        #region events

        /// <summary>
        /// Any selection change closes the options popup that belongs to the last fill.
        /// </summary>
        private void spreadsheetGrid_SelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            if (this.FillOptionPopup != null)
                this.FillOptionPopup.IsOpen = false;
        }

        /// <summary>
        /// A new current cell ends the option session. The popup closes, the backup flag is cleared
        /// so the next fill takes a fresh snapshot, and the Temp ranges are dropped.
        /// </summary>
        private void spreadsheetGrid_CurrentCellActivated(object sender, CurrentCellActivatedEventArgs args)
        {
            if (this.FillOptionPopup != null)
                this.FillOptionPopup.IsOpen = false;
            backup = false;
            this.TempOriginalRange = null;
            this.TempFillRange = null;
        }

        /// <summary>
        /// Runs on each value change of the grid's auto-scroller. For example, a FillRange whose
        /// Bottom equals RowCount, or whose Top is 0, is left as it is.
        /// </summary>
        void AutoScroller_AutoScrollerValueChanged(object sender, AutoScrollerValueChangedEventArgs args)
        {
            // The fill range only follows auto-scroll while it stays inside the sheet bounds.
            if (FillRange != null && FillRange.Bottom < spreadsheetGrid.RowCount && FillRange.Right < spreadsheetGrid.ColumnCount && FillRange.Top > 0 && FillRange.Bottom > 0)
            {
                this.UpdateFillRangeOnAutoScrolling(args);
            }
        }

        /// <summary>
        /// Moving over the popup resets the grid container's cursor to the arrow.
        /// </summary>
        private void FillOptionPopup_MouseMove(object sender, MouseEventArgs e)
        {
            this.spreadsheetGrid.VisualContainer.Cursor = Cursors.Arrow;
        }
        #endregion
        #region SelectionFill Drag Operations
        /// <summary>
        /// Rebuilds FillRange from the row or column index carried by the scroll event, keeping the
        /// source edge opposite the scroll direction. MoveDirection and extendFillRange are not
        /// changed here, so they keep the values from the last drag move.
        /// </summary>
        private void UpdateFillRangeOnAutoScrolling(AutoScrollerValueChangedEventArgs e)
        {
            // The axis test uses the pointer position stored by the last drag move, mapped to a
            // cell with the lookup that also accepts points outside the cells.
            RowColumnIndex rowColIndex = spreadsheetGrid.PointToCellRowColumnIndexOutsideCells(this.MouseMovePoint, true);
            int diffRow = Math.Abs(rowColIndex.RowIndex - this.initialCell.RowIndex);
            int diffCol = Math.Abs(rowColIndex.ColumnIndex - this.initialCell.ColumnIndex);
            // The axis is chosen the same way as in the drag: the larger cell distance from the
            // source corner decides the direction.
            if (diffRow > diffCol)
            {
                // Example: for source rows 3–5, a line-down to row 9 gives rows 3–9. A line-down
                // that reports row 4 gives rows 4–5.
                if (e.IsLineDown)
                {
                    // Scrolling back past the source keeps the source edge fixed and trims the
                    // fill instead.
                    if (e.RowColumnIndex.RowIndex <= this.OriginalRange.Bottom)
                    {
                        this.FillRange = GridRangeInfo.Cells(e.RowColumnIndex.RowIndex, this.OriginalRange.Left, this.OriginalRange.Bottom, this.OriginalRange.Right);
                    }
                    else
                        this.FillRange = GridRangeInfo.Cells(this.OriginalRange.Top, this.OriginalRange.Left, e.RowColumnIndex.RowIndex, this.OriginalRange.Right);

                    // Returning here means only one vertical flag is handled per event, and
                    // line-down takes precedence over line-up.
                    return;
                }
                // Example: for source rows 5–7, a line-up to row 3 gives rows 3–7. A line-up that
                // reports row 6 gives rows 5–6.
                if (e.IsLineUp)
                {
                    if (e.RowColumnIndex.RowIndex >= this.OriginalRange.Top)
                    {
                        this.FillRange = GridRangeInfo.Cells(this.OriginalRange.Top, this.OriginalRange.Left, e.RowColumnIndex.RowIndex, this.OriginalRange.Right);
                    }
                    else
                        this.FillRange = GridRangeInfo.Cells(e.RowColumnIndex.RowIndex, this.OriginalRange.Left, this.OriginalRange.Bottom, this.OriginalRange.Right);
                }
            }
            else
            {
                // Example: for source columns 4–6, a line-right to column 9 gives columns 4–9. A
                // line-right that reports column 2 gives columns 2–6.
                if (e.IsLineRight)
                {
                    if (e.RowColumnIndex.ColumnIndex <= this.OriginalRange.Right)
                    {
                        this.FillRange = GridRangeInfo.Cells(this.OriginalRange.Top, e.RowColumnIndex.ColumnIndex, this.OriginalRange.Bottom, this.OriginalRange.Right);
                    }
                    else
                        this.FillRange = GridRangeInfo.Cells(this.OriginalRange.Top, this.OriginalRange.Left, this.OriginalRange.Bottom, e.RowColumnIndex.ColumnIndex);

                    return;
                }
                // Example: for source columns 4–6, a line-left to column 2 gives columns 2–6. A
                // line-left that reports column 5 gives columns 4–5.
                if (e.IsLineLeft)
                {
                    if (e.RowColumnIndex.ColumnIndex >= this.OriginalRange.Left)
                    {
                        this.FillRange = GridRangeInfo.Cells(this.OriginalRange.Top, this.OriginalRange.Left, this.OriginalRange.Bottom, e.RowColumnIndex.ColumnIndex);
                    }
                    else
                        this.FillRange = GridRangeInfo.Cells(this.OriginalRange.Top, e.RowColumnIndex.ColumnIndex, this.OriginalRange.Bottom, this.OriginalRange.Right);
                }
            }
        }

        /// <summary>
        /// Returns the name last stored in fillOption. Before the first completed fill, that name
        /// is "Copy".
        /// </summary>
        internal string GetFilloption()
        {
            return fillOption;
        }

        /// <summary>
        /// Method which handles the PointerPressed Operations
        /// </summary>
        protected internal bool PointerPressed(MouseEventArgs e)
        {
            // Any open fill popup is closed on a new press.
            if (this.FillOptionPopup.IsOpen == true)
            {
                this.FillOptionPopup.IsOpen = false;
            }
            // A fill starts only when HitTest accepts the point and fill is allowed. HitTest also
            // requires a single selection that is not a table.
            if (HitTest(e) == true && AllowFillSeries == true)
            {
                // Worksheet is captured for each fill. IsPasswordProtected,
                // AddCoveredCellsIntoGrid and the merge check all read it, so they depend on a
                // press having run first.
                Worksheet = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet;
                // The active selection at press time becomes the source for the whole drag and for
                // the release.
                this.OriginalRange = spreadsheetGrid.SelectedRanges.ActiveRange;
                this.initialPoint = e.Location;
                // Drag distances are measured from the bottom-right cell of the source, where the
                // fill handle sits.
                initialCell = new RowColumnIndex(OriginalRange.Bottom, OriginalRange.Right);
                // The auto-scroll handler is attached while a fill drag is active and removed
                // again on release.
                spreadsheetGrid.AutoScroller.AutoScrollerValueChanged += new GridAutoScroller.AutoScrollerValueChangedEventHandler(AutoScroller_AutoScrollerValueChanged);
                // True means the press started a fill drag.
                return true;
            }
            // A press elsewhere still records its location, so the next drag threshold is measured
            // from it.
            this.initialPoint = e.Location;
            return false;
        }

        /// <summary>
        /// Shows a read-only warning and returns true when the sheet is protected and the range or
        /// any of its cells is locked. On an unprotected sheet it returns false without looking at
        /// any cell.
        /// </summary>
        bool IsPasswordProtected(IRange range)
        {
            if (this.Worksheet.IsPasswordProtected)
            {
                // The range's own style is checked first. When it already reports locked, the
                // per-cell scan below is skipped.
                if (range.CellStyle.Locked)
                {
                    this.spreadsheetGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
                // Besides the range's own style, every cell is checked, because a single locked
                // cell blocks the whole fill.
                if (range.Cells.FirstOrDefault((IRange Range) => { return Range.CellStyle.Locked; }) != null)
                {
                    this.spreadsheetGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Method to process the Fill operations when the pointer 
        /// is released
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        protected internal bool PointerReleased(MouseEventArgs e)
        {
            // Only a left-button release after a drag that set FillRange performs a fill. Any
            // other release only resets the drag state at the end of the method.
            if (this.FillRange != null && e.Button == MouseButtons.Left)
            {
                IsFillSelection = false;
                // A drag ending on the header row or header column cancels the fill, so the fill
                // range falls back to the source.
                if (CheckClearHeader(OriginalRange))
                {
                    this.FillRange = OriginalRange;
                }
                // The selection is cleared first, so that afterwards exactly one range is
                // selected: the source or the fill.
                spreadsheetGrid.SelectionController.ClearSelection();
                // Removed with a new delegate instance. This matches the handler added in
                // PointerPressed, because both delegates wrap the same method on the same
                // instance.
                spreadsheetGrid.AutoScroller.AutoScrollerValueChanged -= new GridAutoScroller.AutoScrollerValueChangedEventHandler(AutoScroller_AutoScrollerValueChanged);
                var sheet = spreadsheetGrid.Worksheet;
                // Worksheet range for the whole fill, source included, taken before the ranges are
                // expanded. It is used for the lock check and for the number and date tests below.
                IRange FillRangeStyle = sheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(this.FillRange, spreadsheetGrid)];
                // The fill is refused if any target cell is locked on a password-protected sheet,
                // and the source selection comes back.
                if (IsPasswordProtected(FillRangeStyle))
                {
                    spreadsheetGrid.SelectionController.AddSelection(OriginalRange);
                }
                else
                {
                    // The Ctrl state is read once here and used in the series decision further
                    // down.
                    bool isc_key = SelectionHelper.CheckControlKeyPressed();
                    spreadsheetGrid.SelectionController.AddSelection(this.FillRange);
                    IRange orginalRangeStyle = sheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(this.OriginalRange, spreadsheetGrid)];
                    Spreadsheet spreadsheet = spreadsheetGrid.Spreadsheet;
                    // The source and the target are both recorded in one transaction, so a single
                    // undo restores both.
                    spreadsheet.HistoryManager.BeginTransaction("CopyFillSeries");
                    // With history disabled, the transaction is still begun and committed, but it
                    // holds no commands.
                    if (spreadsheet.HistoryManager.Enabled)
                    {
                        // The source range is pushed first, then the whole fill range.
                        spreadsheet.HistoryManager.Push(new History.HistoryCopyFillSeriesCommand(orginalRangeStyle, spreadsheet));
                        spreadsheet.HistoryManager.Push(new History.HistoryCopyFillSeriesCommand(FillRangeStyle, spreadsheet));
                    }
                    spreadsheet.HistoryManager.CommitTransaction();
                    // Whole rows or columns are expanded to real cell bounds before any copying.
                    this.FillRange = GridExcelHelper.GetExpandRange(this.FillRange, spreadsheetGrid);
                    this.OriginalRange = GridExcelHelper.GetExpandRange(this.OriginalRange, spreadsheetGrid);
                    // fillOption is set to "CopyCells" before any series switch, so the FillSeries
                    // change below copies once and does not restore first.
                    fillOption = "CopyCells";
                    // The Temp copies hold the expanded ranges, because FillRange and
                    // OriginalRange are set to null at the end of this method.
                    this.TempFillRange = this.FillRange;
                    this.TempOriginalRange = this.OriginalRange;
                    // CopyCells writes the repeated source into the fill and, on the first fill
                    // since a new current cell, takes the snapshot. With fillOption at
                    // "CopyCells", it takes its full-option branch.
                    CopyCells(this.OriginalRange, this.FillRange);

                    IWorksheet wsheet = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet;
                    // Reset before the scan, so a value from an earlier release does not carry
                    // over.
                    isAlphaNumeric = false;

                    for (int i = OriginalRange.Top; i <= OriginalRange.Bottom; i++)
                    {
                        for (int j = OriginalRange.Left; j <= OriginalRange.Right; j++)
                        {
                            // Reads the cell's text value. An empty cell is skipped by the check
                            // below.
                            string fillText = wsheet[i, j].Value;

                            // Only checked when the fill has no numbers: text that starts or ends
                            // with a digit counts as something to continue.
                            if (!FillRangeStyle.HasNumber)
                            {
                                if (!String.IsNullOrEmpty(fillText))
                                {
                                    // Example: "Item1" ends with a digit and "1st" starts with
                                    // one, so both set the flag. "A1B" does neither.
                                    if (Char.IsDigit(fillText[fillText.Length - 1]) || Char.IsDigit(fillText.First()))
                                    {
                                        isAlphaNumeric = true;
                                    }
                                }
                            }
                        }
                    }

                    // Dates, text with numbers, or several numeric cells become a series by
                    // default. Holding Ctrl reverses this for a single number cell, making it
                    // count up instead of being copied.
                    if ((!isc_key && (FillRangeStyle.HasDateTime || isAlphaNumeric || FillRangeStyle.HasNumber && (OriginalRange.Height > 1 || OriginalRange.Width > 1)))
                        || (isc_key && FillRangeStyle.HasNumber && OriginalRange.Height == 1 && OriginalRange.Width == 1))
                    {
                        // fillOption is "CopyCells" at this point, so FillOptionChanged skips its
                        // extra copy and goes straight to FillSeries on the Temp ranges. Example:
                        // a two-cell source holding 1 and 2 passes without Ctrl, while a single
                        // cell holding 5 passes only with Ctrl held.
                        FillOptionChanged("FillSeries");
                    }
                    if (tempBackUpRange != null)
                    {
                        // tempBackUpRange stays null until a first snapshot is taken, and
                        // afterwards it keeps the latest backup area. It is converted back to a
                        // grid range for the formula refresh.
                        FormulaHelper.OnFillSeries(spreadsheetGrid, GridExcelHelper.ConvertExcelRangeToGridRange(tempBackUpRange));
                    }                       
                    // The clipboard is cleared so that a paste after the fill does not reuse an
                    // earlier copy.
                    Clipboard.Clear();
                    // The cursor goes back to the default once the fill is written.
                    this.spreadsheetGrid.VisualContainer.Cursor = Cursors.Default;
                    this.FillOptionPopup.BackColor = System.Drawing.Color.White;
                    this.FillOptionPopup.RenderMode = ToolStripRenderMode.System;
                    this.FillOptionPopup.AutoSize = false;
                    // The popup gets a fixed size with no margin or padding. The drop-down item
                    // added below is given the same size.
                    this.FillOptionPopup.Size = new System.Drawing.Size(35, 30);
                    this.FillOptionPopup.Margin = new System.Windows.Forms.Padding(0);
                    this.FillOptionPopup.Padding = new System.Windows.Forms.Padding(0);
                    FillDropDownItem fillView = new FillDropDownItem(spreadsheetGrid);
                    fillView.AutoSize = false;
                    fillView.Size = this.FillOptionPopup.Size;
                    // A new drop-down item is added to the popup on every release.
                    this.FillOptionPopup.Items.Add(fillView);
                    // The popup is only shown when the fill goes past the source.
                    if (this.ShowFillOptions && !this.OriginalRange.Contains(this.FillRange))
                    {
                        // The grid's client origin in screen coordinates becomes the offset that
                        // ResetFillPopupPosition adds to the selection rectangle.
                        System.Drawing.Point controlP = this.spreadsheetGrid.PointToScreen(new System.Drawing.Point(0, 0));
                        this.ResetFillPopupPosition(controlP.X, controlP.Y);
                        this.FillOptionPopup.IsOpen = true;
                    }
                    else
                    {
                        this.FillOptionPopup.IsOpen = false;
                        // When no popup is shown, initialPoint is reset to the origin.
                        this.initialPoint = new System.Drawing.Point(0, 0);
                    }
                }
                // Redraws the grid whether the fill was written or refused by the lock check.
                spreadsheetGrid.InvalidateVisual();
            }
            // The drag state is reset whether or not a fill happened, so the next press starts
            // clean.
            this.IsReverseFill = false;
            this.SelectionClear = false;
            this.keepCoveredRange = false;
            this.OriginalRange = null;
            this.FillRange = null;
            this.ClearedRange = null;
            // The result is false on every path, whether or not a fill happened.
            return false;
        }

        /// <summary>
        /// Takes the vertical offset first but builds the point as (horizontal, vertical), and both
        /// values are truncated to whole pixels. Example: (120.7, 300.2) shows the popup at (300,
        /// 120).
        /// </summary>
        internal void ShowFillOptionPopup(double vOffset, double hOffset)
        {
            FillOptionPopup.Show(new System.Drawing.Point((int)(hOffset), (int)(vOffset)));
        }

        /// <summary>
        /// Closes the popup if there is one. After Dispose the popup is null and nothing happens.
        /// </summary>
        internal void HidePopup()
        {
            if (FillOptionPopup != null)
            {
                FillOptionPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Pairs a hide with a later show. False closes an open popup and sets fillPopupActivated.
        /// True opens it only while that flag is set and then clears the flag, so two calls with
        /// true in a row open it at most once.
        /// </summary>
        internal void ShowHideFillPopup(bool show)
        {
            if (show)
            {
                // The popup only reopens if it was hidden by this method, not if it was closed by
                // the user.
                if (FillOptionPopup != null && !FillOptionPopup.IsOpen && fillPopupActivated)
                {
                    FillOptionPopup.IsOpen = true;
                    fillPopupActivated = false;
                }
                return;
            }
            else
            {
                // A popup that is already closed is left alone, and the flag is not set, so a
                // later show does not open it.
                if (FillOptionPopup != null && FillOptionPopup.IsOpen)
                {
                    FillOptionPopup.IsOpen = false;
                    fillPopupActivated = true;
                }
            }
        }

        /// <summary>
        /// Places the popup next to the bounding rectangle of the active selection, offset by the
        /// grid's screen origin passed in xPos and yPos. Whole-row and whole-column selections are
        /// handled first. For other selections, the position depends on where the selection ends
        /// relative to the last visible row and column.
        /// </summary>
        internal void ResetFillPopupPosition(double xPos, double yPos)
        {
            GridRangeInfo SelectedRange = this.spreadsheetGrid.SelectedRanges.ActiveRange;
            SpreadsheetPopup fillOptionPopup = this.FillOptionPopup;
            // Records whether the popup was open before it is moved, for the reopen step at the
            // end.
            bool flag = false;
            int num = 37;
            Rectangle activeCellRect1 = Rectangle.Empty;
            
            // Bounding rectangle of the selection in grid coordinates. The rectangle of the active
            // cell comes back through the out parameter.
            Rectangle boundingRectangle = this.spreadsheetGrid.VisualContainer.SelectionPanel.CalculateSelectedCellsRect(SelectedRange, out activeCellRect1);
            if (fillOptionPopup.IsOpen)
                flag = true;
            // For whole-row selections the popup goes below the block at the left edge. For
            // whole-column selections it goes beside the top edge.
            if (SelectedRange.IsRows || SelectedRange.Left == 1 && SelectedRange.Right + 1 == this.spreadsheetGrid.ColumnCount)
            {
                // The vertical position is the bottom of the block plus yPos. The horizontal
                // position is the grid's left screen edge.
                this.ShowFillOptionPopup(boundingRectangle.Bottom + yPos, xPos);
                return;
            }
            if (SelectedRange.IsCols || SelectedRange.Top == 1 && SelectedRange.Bottom + 1 == this.spreadsheetGrid.RowCount)
            {
                // Example: with yPos 200, the popup top is at 221, and its left is the block's
                // right edge plus xPos plus 37.
                this.ShowFillOptionPopup(yPos + 21.0, boundingRectangle.Right + xPos + 37.0);
                return;
            }
            // Near the bottom or right of the view, the grid is scrolled a few lines past the
            // selection first, so the popup does not cover the last cells.
            if (SelectedRange.Bottom <= this.spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex - 1 && SelectedRange.Right <= this.spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex - 1)
            {
                // The grid is scrolled so that the cell five rows below and five columns to the
                // right of the selection is in view. The popup then goes at the selection's
                // bottom-right corner.
                this.spreadsheetGrid.ScrollInView(new RowColumnIndex(SelectedRange.Bottom + 5, SelectedRange.Right + 5));
                this.spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(boundingRectangle.Bottom + yPos, boundingRectangle.Right + xPos);
            }
            else if (SelectedRange.Bottom + 10 < this.spreadsheetGrid.RowCount && SelectedRange.Right + 10 < this.spreadsheetGrid.ColumnCount)
            {
                // The selection reaches the last visible column but ends more than two rows above
                // the last visible row. The grid scrolls only horizontally, by
                // ScrollColumns.ViewSize divided by 200, and the popup moves right by num.
                // Example: a ViewSize of 900 scrolls 4 columns past the selection.
                if (SelectedRange.Right >= this.spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex && SelectedRange.Bottom < this.spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex - 2)
                {
                    this.spreadsheetGrid.ScrollInView(new RowColumnIndex(SelectedRange.Top, SelectedRange.Right + (int)spreadsheetGrid.ScrollColumns.ViewSize / 200));
                    this.spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(boundingRectangle.Bottom + yPos, boundingRectangle.Right + xPos + num);
                }
                else if (SelectedRange.Bottom >= this.spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex - 2 && SelectedRange.Right < this.spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex)
                {
                    this.spreadsheetGrid.ScrollInView(new RowColumnIndex(SelectedRange.Bottom + (int)spreadsheetGrid.ScrollRows.ViewSize / 70, SelectedRange.Right));
                    this.spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(boundingRectangle.Bottom + yPos + 3.0, boundingRectangle.Right + xPos + 3.0);
                }
                else
                {
                    this.spreadsheetGrid.ScrollInView(new RowColumnIndex(SelectedRange.Bottom + (int)spreadsheetGrid.ScrollRows.ViewSize / 70, SelectedRange.Right + (int)spreadsheetGrid.ScrollColumns.ViewSize / 200));
                    this.spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(boundingRectangle.Bottom + yPos + 3.0, boundingRectangle.Right + xPos + 3.0);
                }
            }
            else if (SelectedRange.Bottom == this.spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex && SelectedRange.Right == this.spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex)
                this.spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(boundingRectangle.Bottom + yPos - 30.0, boundingRectangle.Left + xPos);
            else if (SelectedRange.Bottom == this.spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex && SelectedRange.Right <= this.spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex - 1)
                this.spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(boundingRectangle.Bottom + yPos - 30.0, boundingRectangle.Right + xPos);
            else if (SelectedRange.Right == this.spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex && SelectedRange.Bottom <= this.spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex - 1)
                this.spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(boundingRectangle.Bottom + yPos, boundingRectangle.Right + xPos - 5.0);
            // The popup is reopened if it was open before it was moved.
            if (flag)
                this.FillOptionPopup.IsOpen = true;
        }

        /// <summary>
        /// Method to process the Fill operation for the row and column
        /// </summary>
        private void FillHeaderSelection(RowColumnIndex cell, GridRangeInfo OriginalRange)
        {
            // A header selection is dragged inside itself. The row or column under the pointer
            // becomes the new edge of a reverse fill.
            if (OriginalRange.Contains(GridRangeInfo.Cell(cell.RowIndex, cell.ColumnIndex)))
            {
                // Example: source rows 3–8 with the pointer on row 5 give FillRange rows 3–5,
                // direction Up and a reverse fill.
                if (OriginalRange.IsRows)
                {
                    if (cell.RowIndex <= OriginalRange.Bottom)
                    {
                        this.MoveDirection = MovingDirection.Up;
                        // extendFillRange holds only the rows added outside the source. The merge
                        // check uses it.
                        this.extendFillRange = GridRangeInfo.Rows(cell.RowIndex, OriginalRange.Top - 1);
                        this.FillRange = GridRangeInfo.Row(OriginalRange.Top).UnionRange(GridRangeInfo.Row(cell.RowIndex));
                        IsReverseFill = true;
                    }
                }
                else if (OriginalRange.IsCols)
                {
                    // Example: source columns 2–7 with the pointer in column 4 give FillRange
                    // columns 2–4, direction Left and a reverse fill.
                    if (cell.ColumnIndex <= OriginalRange.Right)
                    {
                        this.MoveDirection = MovingDirection.Left;
                        this.extendFillRange = GridRangeInfo.Cols(cell.ColumnIndex, OriginalRange.Left - 1);
                        this.FillRange = GridRangeInfo.Col(OriginalRange.Left).UnionRange(GridRangeInfo.Col(cell.ColumnIndex));
                        IsReverseFill = true;
                    }
                }
            }
            else
            {
                // Outside the source, the fill grows toward the pointer. A pointer on row 0 or
                // column 0 matches neither branch and leaves FillRange as it was.
                if (OriginalRange.IsRows)
                {
                    if (cell.RowIndex > OriginalRange.Bottom)
                    {
                        // Example: source rows 3–5 and pointer row 9 give extendFillRange rows 6–9
                        // and FillRange rows 3–9.
                        this.MoveDirection = MovingDirection.Down;
                        this.extendFillRange = GridRangeInfo.Rows(OriginalRange.Bottom + 1, cell.RowIndex);
                        this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Row(cell.RowIndex));
                    }
                    else if (cell.RowIndex < OriginalRange.Top & cell.RowIndex > 0)
                    {
                        this.MoveDirection = MovingDirection.Up;
                        this.extendFillRange = GridRangeInfo.Rows(cell.RowIndex, OriginalRange.Top - 1);
                        this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Row(cell.RowIndex));
                    }

                }
                else if (OriginalRange.IsCols)
                {
                    if (cell.ColumnIndex > OriginalRange.Right)
                    {
                        // Example: source columns 4–5 and pointer column 8 give extendFillRange
                        // columns 6–8 and FillRange columns 4–8.
                        this.MoveDirection = MovingDirection.Right;
                        this.extendFillRange = GridRangeInfo.Cols(OriginalRange.Right + 1, cell.ColumnIndex);
                        this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Col(cell.ColumnIndex));
                    }
                    else if (cell.ColumnIndex < OriginalRange.Left & cell.ColumnIndex > 0)
                    {
                        this.MoveDirection = MovingDirection.Left;
                        this.extendFillRange = GridRangeInfo.Cols(cell.ColumnIndex, OriginalRange.Left - 1);
                        this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Col(cell.ColumnIndex));
                    }
                }
            }
            // Redraws the grid so the new fill outline appears.
            spreadsheetGrid.InvalidateVisual();
        }

        /// <summary>
        /// Method for process the Copy of GridRangeInfo to a new Range
        /// </summary>
        /// <param name="oldRange">GridRangeInfo specifying the old Range</param>
        /// <param name="newRange">GridRangeInfo specifying the new Range</param>
        protected virtual void CopyCells(GridRangeInfo oldRange, GridRangeInfo newRange)
        {
            // Editing is ended first, so the copy does not run while a cell editor is open.
            if (this.spreadsheetGrid.CurrentCell.IsEditing)
                this.spreadsheetGrid.CurrentCell.EndEdit(true);
            // Dropping the handle back on the source does nothing.
            if (oldRange.Equals(newRange))
                return;
            GridRangeInfo backUpRange;
            // Worksheet ranges for the whole source and the whole fill. The branches below narrow
            // oldRange and reassign fillRange, but originalRange and newRange keep the whole
            // ranges and are used again at the end.
            IRange originalRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(oldRange, spreadsheetGrid)];
            IRange fillRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(newRange, spreadsheetGrid)];
            // A reverse drag into the source clears the cells it gave back before any copy runs.
            if (ClearedRange != null && IsReverseFill)
            {
                this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(ClearedRange, spreadsheetGrid)].Clear(true);
                this.spreadsheetGrid.InvalidateCell(ClearedRange, true);
            }
            // If a merge in the fill area does not line up with the source, the selection goes
            // back to the source and nothing is copied.
            if (IsFillRangeIntersectsMergeCell())
            {
                // The fill selection is replaced by the source before the method returns, so
                // nothing in the fill area is written.
                this.spreadsheetGrid.SelectionController.ClearSelection();
                this.spreadsheetGrid.SelectionController.AddSelection(OriginalRange);
                return;
            }
            // If the target has merges but the source has none, the target spans are cleared so
            // the copy is not kept inside old merges.
            if (fillRange.IsMerged && !originalRange.IsMerged)
            {
                // The existing spans inside the fill are removed from the grid's covered cells, so
                // the merges copied from the source can be registered cleanly.
                this.spreadsheetGrid.CoveredCells.Clear(newRange);
            }
            // The "Copy$Temp" sheet is created once and shared through GridExcelHelper, and it
            // holds every backup snapshot.
            if (GridExcelHelper.Tempsheet == null)
            {
                // The temp sheet is added to the active workbook's Worksheets collection under
                // this fixed name.
                GridExcelHelper.Tempsheet = this.spreadsheetGrid.Spreadsheet.Workbook.Worksheets.Create("Copy$Temp");
            }
            if (!oldRange.Equals(newRange))
            {
                // Full option set for a plain copy. The formatting-only branches pass CopyStyles
                // alone, and the value-only branches go through CopyToRange.
                ExcelCopyRangeOptions option = ExcelCopyRangeOptions.UpdateFormulas |
                                     ExcelCopyRangeOptions.UpdateMerges |
                                     ExcelCopyRangeOptions.CopyStyles |
                                     ExcelCopyRangeOptions.CopyErrorIndicators |
                                     ExcelCopyRangeOptions.CopyDataValidations |
                                     ExcelCopyRangeOptions.CopyConditionalFormats;
                if (MoveDirection == MovingDirection.Down || MoveDirection == MovingDirection.Up)
                {
                    // SelectionClear is set when the drag shrinks back inside the source. In that
                    // case no copy is made.
                    if (!SelectionClear)
                    {
                        // Example: source rows 2–4 give 3, and a fill over rows 2–11 gives 10.
                        int oldRangeRowCount = oldRange.Bottom - oldRange.Top + 1;
                        int newRangeRowCount = newRange.Bottom - newRange.Top + 1;
                        int diffRange;
                        if (MoveDirection == MovingDirection.Down)
                        {
                            // Rows added below the source. For example, source rows 2–4 dragged to
                            // row 10 gives 10 − 5 + 1 = 6.
                            diffRange = newRange.Bottom - (oldRange.Bottom + 1) + 1;
                        }
                        else
                        {
                            // Rows added above the source. For example, source top 5 dragged up to
                            // row 2 gives 3.
                            diffRange = oldRange.Top - newRange.Top;
                        }
                        // Number of rows in the fill that do not make up a whole repeat of the
                        // source block. For example, a 3-row source dragged to 8 rows in total
                        // gives 8 % 3 = 2, so the tail is copied from part of the source.
                        int remainder = newRangeRowCount % oldRangeRowCount;
                        // Holds the part of the source that feeds a style or leftover copy. It is
                        // only assigned in the branches that need it.
                        IRange backupFillArea = null;
                        // The cells about to be overwritten are saved to the "Copy$Temp" sheet
                        // only once per fill. Later option changes restore from this copy, so the
                        // first snapshot must never be taken again after the fill has written over
                        // these cells.
                        if (!backup)
                        {
                            // The snapshot covers only the extension. Example: source rows 2–4
                            // filled down to row 11 save rows 5–11, and source rows 8–10 filled up
                            // to row 1 save the rows between 1 and 7.
                            if (newRange.IsRows)
                            {
                                if (MoveDirection == MovingDirection.Down)
                                {
                                    backUpRange = GridRangeInfo.Rows(oldRange.Bottom + 1, newRange.Bottom);
                                }
                                else backUpRange = GridRangeInfo.Rows(oldRange.Top - 1, newRange.Top);
                            }
                            else
                            {
                                if (MoveDirection == MovingDirection.Down)
                                {
                                    backUpRange = GridRangeInfo.Cells(oldRange.Bottom + 1, newRange.Left, newRange.Bottom, newRange.Right);
                                }
                                else backUpRange = GridRangeInfo.Cells(newRange.Top, newRange.Left, oldRange.Top - 1, newRange.Right);
                            }

                            tempBackUpRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(backUpRange, spreadsheetGrid)];
                            copyTempRange = GridExcelHelper.Tempsheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(backUpRange, spreadsheetGrid)];
                            // The temp area is cleared before each snapshot, so nothing from an
                            // earlier snapshot remains in it.
                            copyTempRange.Clear();
                            // A downward backup keeps formulas, merges and styles through the
                            // option set. An upward backup uses a plain CopyTo.
                            if (MoveDirection == MovingDirection.Down)
                                tempBackUpRange.CopyTo(copyTempRange, option);
                            else
                                tempBackUpRange.CopyTo(copyTempRange);
                            // The flag stays true until another current cell is activated, so
                            // later option changes in this session reuse the same snapshot.
                            backup = true;
                        }
                        // The drag covers whole repeats of the source. Every branch below restores
                        // the saved cells before it writes, so switching options always starts
                        // from the cells as they were before the fill.
                        if (remainder == 0)
                        {
                            // Formatting only: the original contents come back first, and then
                            // only the source styles are copied over the extension.
                            if (fillOption == "FillFormattingOnly")
                            {
                                // Restore step: the overwritten area is cleared and refilled from
                                // the snapshot before any styles are applied.
                                tempBackUpRange.Clear();
                                copyTempRange.CopyTo(tempBackUpRange);
                                // The style target is the extension alone, built the same way as
                                // in the backup step.
                                if (newRange.IsRows)
                                {
                                    if (MoveDirection == MovingDirection.Down)
                                    {
                                        backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Rows(oldRange.Bottom + 1, newRange.Bottom), spreadsheetGrid)];

                                    }
                                    else
                                        backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Rows(oldRange.Top - 1, newRange.Top), spreadsheetGrid)];
                                }
                                else
                                {
                                    if (MoveDirection == MovingDirection.Down)
                                    {
                                        backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(
                                        GridRangeInfo.Cells(oldRange.Bottom + 1, newRange.Left, newRange.Bottom, newRange.Right), spreadsheetGrid)];
                                    }
                                    else
                                        backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(
                                         GridRangeInfo.Cells(oldRange.Top - 1, newRange.Left, newRange.Top, newRange.Right), spreadsheetGrid)];
                                }
                                // When the area is larger than the source, CopyTo with CopyStyles
                                // tiles the source styles over the extension.
                                originalRange.CopyTo(backupFillArea, ExcelCopyRangeOptions.CopyStyles);
                            }
                            else if (fillOption == "FillWithoutFormatting")
                            {
                                tempBackUpRange.Clear();
                                copyTempRange.CopyTo(tempBackUpRange);
                                // Without formatting: the contents are restored, and then values
                                // or formulas are copied with no styles.
                                CopyToRange(originalRange, fillRange, ExcelCopyRangeOptions.None);
                            }
                            else
                            {
                                // The plain option copies the source over the whole fill range,
                                // source included, with the full option set. Example: rows 2–4
                                // copied over rows 2–10 repeat three times.
                                originalRange.CopyTo(fillRange, option);
                            }
                        }
                        else
                        {
                            if (newRange.IsRows)
                            {
                                // The extension is longer than the source. The run of whole
                                // repeats ("value") is filled from the full source. The leftover
                                // rows are filled from the first rows of the source when moving
                                // down, or from its last rows when moving up.
                                if (diffRange > oldRangeRowCount)
                                {
                                    // Example down: source rows 2–4 and fill rows 2–11 give
                                    // diffRange 7 and remainder 1. The value rows are 5–10, and
                                    // the leftover row 11 is copied from row 2.
                                    GridRangeInfo value;
                                    if (MoveDirection == MovingDirection.Down)
                                    {
                                        // For example, source rows 2–4 and a fill to row 10 give
                                        // remainder 9 % 3 = 0. This path is only reached when the
                                        // remainder is not zero.
                                        value = GridRangeInfo.Rows(oldRange.Bottom + 1, newRange.Bottom - remainder);
                                        backUpRange = GridRangeInfo.Rows(value.Bottom + 1, newRange.Bottom);
                                        oldRange = GridRangeInfo.Rows(oldRange.Top, oldRange.Top + remainder - 1);
                                    }
                                    else
                                    {
                                        // Example up: source rows 8–10 and fill rows 1–10 give
                                        // remainder 1. The leftover row 1 is copied from row 10,
                                        // and the value rows are 2–7.
                                        backUpRange = GridRangeInfo.Rows(newRange.Top, newRange.Top + remainder - 1);
                                        value = GridRangeInfo.Rows(backUpRange.Bottom + 1, oldRange.Top - 1);
                                        // When moving up, the part that is cut off is taken from
                                        // the bottom of the source, so the block repeats outward
                                        // from the source edge.
                                        oldRange = GridRangeInfo.Rows(oldRange.Bottom, oldRange.Bottom - remainder + 1);
                                    }

                                    // valueArea takes the whole repeats, fillRange is pointed at
                                    // the leftover rows, and backupFillArea is the part of the
                                    // source that feeds them.
                                    IRange valueArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(value, spreadsheetGrid)];
                                    fillRange = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(backUpRange, spreadsheetGrid)];
                                    backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(oldRange, spreadsheetGrid)];
                                    // Formatting only: the snapshot is restored, then styles alone
                                    // go to the repeats and to the leftover rows.
                                    if (fillOption == "FillFormattingOnly")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        originalRange.CopyTo(valueArea, ExcelCopyRangeOptions.CopyStyles);
                                        backupFillArea.CopyTo(fillRange, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (fillOption == "FillWithoutFormatting")
                                    {
                                        // Value-only: after the restore, the repeats take the
                                        // whole source and the leftover rows take the partial
                                        // source, both through CopyToRange.
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        CopyToRange(originalRange, valueArea, ExcelCopyRangeOptions.None);
                                        CopyToRange(backupFillArea, fillRange, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        originalRange.CopyTo(valueArea, option);
                                        if (MoveDirection == MovingDirection.Down)
                                        {
                                            // When moving down, the leftover part is copied with
                                            // plain CopyTo. The other directions pass the full
                                            // option set.
                                            backupFillArea.CopyTo(fillRange);
                                        }
                                        else { backupFillArea.CopyTo(fillRange, option); }
                                    }
                                }
                                else
                                {
                                    // The extension is shorter than the source, so only its first
                                    // diffRange rows are copied, or its last diffRange rows when
                                    // moving up.
                                    if (MoveDirection == MovingDirection.Down)
                                    {
                                        // Example down: source rows 2–5 and fill rows 2–7 give
                                        // diffRange 2, so rows 6–7 are filled from rows 2–3.
                                        backUpRange = GridRangeInfo.Rows(oldRange.Bottom + 1, newRange.Bottom);
                                        oldRange = GridRangeInfo.Rows(oldRange.Top, oldRange.Top + diffRange - 1);
                                    }
                                    else
                                    {
                                        // Example up: source rows 6–9 and fill rows 4–9 give
                                        // diffRange 2, so rows 4–5 are filled from rows 8–9.
                                        backUpRange = GridRangeInfo.Rows(newRange.Top, newRange.Top + diffRange - 1);
                                        oldRange = GridRangeInfo.Rows(oldRange.Bottom, oldRange.Bottom - diffRange + 1);
                                    }
                                    // fillRange now covers only the extension, and backupFillArea
                                    // is the matching slice of the source.
                                    fillRange = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(backUpRange, spreadsheetGrid)];
                                    backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(oldRange, spreadsheetGrid)];
                                    if (fillOption == "FillFormattingOnly")
                                    {

                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        backupFillArea.CopyTo(fillRange, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (fillOption == "FillWithoutFormatting")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        CopyToRange(backupFillArea, fillRange, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        backupFillArea.CopyTo(fillRange, option);
                                    }
                                }
                            }
                            else
                            {
                                // The same split as the whole-row branch, limited to the source's
                                // columns. Example: source rows 2–4, columns 2–3 filled down to
                                // row 11 repeat into rows 5–10 and copy row 2 into row 11, in
                                // columns 2–3 only.
                                if (diffRange > oldRangeRowCount)
                                {
                                    GridRangeInfo value;
                                    if (MoveDirection == MovingDirection.Down)
                                    {
                                        value = GridRangeInfo.Cells(oldRange.Bottom + 1, newRange.Left, newRange.Bottom - remainder, newRange.Right);
                                        backUpRange = GridRangeInfo.Cells(value.Bottom + 1, newRange.Left, newRange.Bottom, newRange.Right);
                                        oldRange = GridRangeInfo.Cells(oldRange.Top, oldRange.Left, oldRange.Top + remainder - 1, oldRange.Right);
                                    }
                                    else
                                    {
                                        // Upward, the leftover cells sit at the top of the fill
                                        // and take the bottom rows of the source.
                                        backUpRange = GridRangeInfo.Cells(newRange.Top, newRange.Left, newRange.Top + remainder - 1, newRange.Right);
                                        value = GridRangeInfo.Cells(backUpRange.Bottom + 1, newRange.Left, oldRange.Top - 1, newRange.Right);
                                        oldRange = GridRangeInfo.Cells(oldRange.Bottom, oldRange.Left, oldRange.Bottom - remainder + 1, oldRange.Right);
                                    }
                                    IRange valueArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(value, spreadsheetGrid)];
                                    fillRange = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(backUpRange, spreadsheetGrid)];
                                    backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(oldRange, spreadsheetGrid)];
                                    if (fillOption == "FillFormattingOnly")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        originalRange.CopyTo(valueArea, ExcelCopyRangeOptions.CopyStyles);
                                        backupFillArea.CopyTo(fillRange, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (fillOption == "FillWithoutFormatting")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        CopyToRange(originalRange, valueArea, ExcelCopyRangeOptions.None);
                                        CopyToRange(backupFillArea, fillRange, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        // Unlike the whole-row branch, both parts use the full
                                        // option set here, in both directions.
                                        originalRange.CopyTo(valueArea, option);
                                        backupFillArea.CopyTo(fillRange, option);
                                    }
                                }
                                else
                                {
                                    // Example down: source rows 2–5, columns 2–3 and fill rows 2–7
                                    // copy rows 2–3 of those columns into rows 6–7.
                                    if (MoveDirection == MovingDirection.Down)
                                    {
                                        backUpRange = GridRangeInfo.Cells(oldRange.Bottom + 1, newRange.Left, newRange.Bottom, newRange.Right);
                                        oldRange = GridRangeInfo.Cells(oldRange.Top, oldRange.Left, oldRange.Top + diffRange - 1, oldRange.Right);
                                    }
                                    else
                                    {
                                        backUpRange = GridRangeInfo.Cells(newRange.Top, newRange.Left, newRange.Top + diffRange - 1, newRange.Right);
                                        oldRange = GridRangeInfo.Cells(oldRange.Bottom, oldRange.Left, oldRange.Bottom - diffRange + 1, oldRange.Right);
                                    }
                                    fillRange = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(backUpRange, spreadsheetGrid)];
                                    backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(oldRange, spreadsheetGrid)];
                                    if (fillOption == "FillFormattingOnly")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        backupFillArea.CopyTo(fillRange, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (fillOption == "FillWithoutFormatting")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        CopyToRange(backupFillArea, fillRange, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        backupFillArea.CopyTo(fillRange, option);
                                    }
                                }
                            }
                        }
                    }
                }

                // The horizontal block mirrors the vertical one, with columns in place of rows.
                // Only one of the two blocks runs, because MoveDirection holds a single value.
                if (MoveDirection == MovingDirection.Right || MoveDirection == MovingDirection.Left)
                {
                    if (!SelectionClear)
                    {
                        // Example: source columns 2–4 give 3, and a fill over columns 2–11 gives
                        // 10.
                        int oldRangeColCount = oldRange.Right - oldRange.Left + 1;
                        int newRangeColCount = newRange.Right - newRange.Left + 1;
                        int diffRange;
                        if (MoveDirection == MovingDirection.Right)
                        {
                            // Columns added to the right. For example, source columns 2–4 dragged
                            // to column 9 gives 5.
                            diffRange = newRange.Right - oldRange.Right;
                        }
                        else
                        {
                            // Columns added to the left. Example: source left 8 dragged to column
                            // 1 gives 7.
                            diffRange = oldRange.Left - newRange.Left;
                        }
                        // Columns in the fill that do not make up a whole repeat of the source.
                        // For example, 3 source columns and 8 in total give remainder 2.
                        int remainder = newRangeColCount % oldRangeColCount;
                        IRange backupFillArea = null;
                        if (!backup)
                        {
                            // Example: source columns 2–4 filled right to column 11 save columns
                            // 5–11 to the temp sheet.
                            if (newRange.IsCols)
                            {
                                if (MoveDirection == MovingDirection.Right)
                                {
                                    backUpRange = GridRangeInfo.Cols(oldRange.Right + 1, newRange.Right);
                                }
                                else backUpRange = GridRangeInfo.Cols(newRange.Left, oldRange.Left - 1);
                            }
                            else
                            {
                                if (MoveDirection == MovingDirection.Right)
                                {
                                    backUpRange = GridRangeInfo.Cells(newRange.Top, oldRange.Right + 1, newRange.Bottom, newRange.Right);
                                }
                                else backUpRange = GridRangeInfo.Cells(newRange.Top, newRange.Left, newRange.Bottom, oldRange.Left - 1);
                            }
                            tempBackUpRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(backUpRange, spreadsheetGrid)];
                            copyTempRange = GridExcelHelper.Tempsheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(backUpRange, spreadsheetGrid)];
                            copyTempRange.Clear();
                            // Unlike the vertical path, the horizontal backup always uses plain
                            // CopyTo, in both directions.
                            tempBackUpRange.CopyTo(copyTempRange);
                            backup = true;
                        }
                        if (remainder == 0)
                        {
                            // Formatting only: the snapshot is restored, then styles from the
                            // source go to the extension columns alone.
                            if (fillOption == "FillFormattingOnly")
                            {
                                tempBackUpRange.Clear();
                                copyTempRange.CopyTo(tempBackUpRange);
                                if (newRange.IsCols)
                                {
                                    if (MoveDirection == MovingDirection.Right)
                                    {
                                        backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Cols(oldRange.Right + 1, newRange.Right), spreadsheetGrid)];

                                    }
                                    else
                                        backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Cols(newRange.Left, oldRange.Left - 1), spreadsheetGrid)];
                                }
                                else
                                {
                                    if (MoveDirection == MovingDirection.Right)
                                    {
                                        backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(
                                        GridRangeInfo.Cells(newRange.Top, oldRange.Right + 1, newRange.Bottom, newRange.Right), spreadsheetGrid)];
                                    }
                                    else
                                        backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(
                                         GridRangeInfo.Cells(newRange.Top, newRange.Left, newRange.Bottom, oldRange.Left - 1), spreadsheetGrid)];
                                }
                                originalRange.CopyTo(backupFillArea, ExcelCopyRangeOptions.CopyStyles);
                            }
                            else if (fillOption == "FillWithoutFormatting")
                            {
                                // Value-only over the whole fill range, after the snapshot has
                                // been restored.
                                tempBackUpRange.Clear();
                                copyTempRange.CopyTo(tempBackUpRange);
                                CopyToRange(originalRange, fillRange, ExcelCopyRangeOptions.None);
                            }
                            else
                            {
                                // The full-option copy repeats the source across the whole fill
                                // range, source columns included.
                                originalRange.CopyTo(fillRange, option);
                            }
                        }
                        else
                        {
                            if (newRange.IsCols)
                            {
                                // The horizontal case follows the vertical one: whole repeats come
                                // from the full source and the leftover columns from its near
                                // edge.
                                if (diffRange > oldRangeColCount)
                                {
                                    GridRangeInfo value;
                                    // Example right: source columns 2–4 and fill columns 2–11 give
                                    // remainder 1. The value columns are 5–10, and column 11 is
                                    // copied from column 2.
                                    if (MoveDirection == MovingDirection.Right)
                                    {
                                        value = GridRangeInfo.Cols(oldRange.Right + 1, newRange.Right - remainder);
                                        backUpRange = GridRangeInfo.Cols(value.Right + 1, newRange.Right);
                                        oldRange = GridRangeInfo.Cols(oldRange.Left, oldRange.Left + remainder - 1);
                                    }
                                    else
                                    {

                                        // Example left: source columns 8–10 and fill columns 1–10
                                        // give remainder 1. Column 1 is copied from column 10, and
                                        // the value columns are 2–7.
                                        backUpRange = GridRangeInfo.Cols(newRange.Left, newRange.Left + remainder - 1);
                                        value = GridRangeInfo.Cols(backUpRange.Right + 1, oldRange.Left - 1);
                                        oldRange = GridRangeInfo.Cols(oldRange.Right, oldRange.Right - remainder + 1);
                                    }
                                    IRange valueArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(value, spreadsheetGrid)];
                                    fillRange = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(backUpRange, spreadsheetGrid)];
                                    backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(oldRange, spreadsheetGrid)];
                                    if (fillOption == "FillFormattingOnly")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        originalRange.CopyTo(valueArea, ExcelCopyRangeOptions.CopyStyles);
                                        backupFillArea.CopyTo(fillRange, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (fillOption == "FillWithoutFormatting")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        CopyToRange(originalRange, valueArea, ExcelCopyRangeOptions.None);
                                        CopyToRange(backupFillArea, fillRange, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        // In the horizontal whole-column branch, both parts use
                                        // the full option set in both directions.
                                        originalRange.CopyTo(valueArea, option);
                                        backupFillArea.CopyTo(fillRange, option);
                                    }
                                }
                                else
                                {
                                    // Example right: source columns 2–5 and fill columns 2–7 give
                                    // diffRange 2, so columns 6–7 take columns 2–3.
                                    if (MoveDirection == MovingDirection.Right)
                                    {
                                        backUpRange = GridRangeInfo.Cols(oldRange.Right + 1, newRange.Right);
                                        oldRange = GridRangeInfo.Cols(oldRange.Left, oldRange.Left + diffRange - 1);
                                    }
                                    else
                                    {
                                        // Example left: source columns 6–9 and fill columns 4–9
                                        // give diffRange 2, so columns 4–5 take columns 8–9.
                                        backUpRange = GridRangeInfo.Cols(newRange.Left, oldRange.Left - 1);
                                        oldRange = GridRangeInfo.Cols(oldRange.Right, oldRange.Right - diffRange + 1);
                                    }
                                    fillRange = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(backUpRange, spreadsheetGrid)];
                                    backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(oldRange, spreadsheetGrid)];
                                    if (fillOption == "FillFormattingOnly")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        backupFillArea.CopyTo(fillRange, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (fillOption == "FillWithoutFormatting")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        CopyToRange(backupFillArea, fillRange, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        backupFillArea.CopyTo(fillRange, option);
                                    }
                                }
                            }
                            else
                            {
                                if (diffRange > oldRangeColCount)
                                {
                                    GridRangeInfo value;
                                    // The same split as the whole-column branch, limited to the
                                    // source's rows.
                                    if (MoveDirection == MovingDirection.Right)
                                    {
                                        value = GridRangeInfo.Cells(newRange.Top, oldRange.Right + 1, newRange.Bottom, newRange.Right - remainder);
                                        backUpRange = GridRangeInfo.Cells(newRange.Top, value.Right + 1, newRange.Bottom, newRange.Right);
                                        oldRange = GridRangeInfo.Cells(oldRange.Top, oldRange.Left, oldRange.Bottom, oldRange.Left + remainder - 1);
                                    }
                                    else
                                    {
                                        backUpRange = GridRangeInfo.Cells(newRange.Top, newRange.Left, newRange.Bottom, newRange.Left + remainder - 1);
                                        value = GridRangeInfo.Cells(newRange.Top, backUpRange.Right + 1, newRange.Bottom, oldRange.Left - 1);
                                        oldRange = GridRangeInfo.Cells(oldRange.Top, oldRange.Right, oldRange.Bottom, oldRange.Right - remainder + 1);
                                    }
                                    IRange valueArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(value, spreadsheetGrid)];
                                    fillRange = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(backUpRange, spreadsheetGrid)];
                                    backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(oldRange, spreadsheetGrid)];
                                    if (fillOption == "FillFormattingOnly")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        originalRange.CopyTo(valueArea, ExcelCopyRangeOptions.CopyStyles);
                                        backupFillArea.CopyTo(fillRange, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (fillOption == "FillWithoutFormatting")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        CopyToRange(originalRange, valueArea, ExcelCopyRangeOptions.None);
                                        CopyToRange(backupFillArea, fillRange, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        originalRange.CopyTo(valueArea, option);
                                        backupFillArea.CopyTo(fillRange, option);
                                    }
                                }
                                else
                                {
                                    // Shorter extension limited to the source's rows. The first
                                    // columns of the source feed a rightward fill, and its last
                                    // columns feed a leftward one.
                                    if (MoveDirection == MovingDirection.Right)
                                    {
                                        backUpRange = GridRangeInfo.Cells(newRange.Top, oldRange.Right + 1, newRange.Bottom, newRange.Right);
                                        oldRange = GridRangeInfo.Cells(oldRange.Top, oldRange.Left, oldRange.Bottom, oldRange.Left + diffRange - 1);
                                    }
                                    else
                                    {
                                        backUpRange = GridRangeInfo.Cells(newRange.Top, newRange.Left, newRange.Bottom, newRange.Left + diffRange - 1);
                                        oldRange = GridRangeInfo.Cells(oldRange.Top, oldRange.Right, oldRange.Bottom, oldRange.Right - diffRange + 1);
                                    }
                                    fillRange = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(backUpRange, spreadsheetGrid)];
                                    backupFillArea = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(oldRange, spreadsheetGrid)];
                                    if (fillOption == "FillFormattingOnly")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        backupFillArea.CopyTo(fillRange, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (fillOption == "FillWithoutFormatting")
                                    {
                                        tempBackUpRange.Clear();
                                        copyTempRange.CopyTo(tempBackUpRange);
                                        CopyToRange(backupFillArea, fillRange, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        backupFillArea.CopyTo(fillRange, option);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Merges copied from the source have to be registered as covered cells in the grid, or
            // they will not be drawn as merged.
            if (originalRange.IsMerged)
            {
                // Every merged range of the sheet is registered, not only those inside the fill.
                AddCoveredCellsIntoGrid();
            }
            // Whole-column fills skip the row height update.
            if (!newRange.IsCols)
                GridExcelHelper.UpdateRowHeight(this.spreadsheetGrid, newRange);
            // Opened through the grid's FillSeriesController property. When this runs inside
            // PointerReleased, that method afterwards sets its own popup open or closed by its own
            // rules.
            this.spreadsheetGrid.FillSeriesController.FillOptionPopup.IsOpen = true;
            // The whole fill range is redrawn, including cells the branches above did not write.
            this.spreadsheetGrid.InvalidateCell(newRange, true);
        }

        /// <summary>
        /// Registers every merged range of Worksheet as a covered span in the grid, using the
        /// sheet's row and column numbers as grid indices. Example: a merge over rows 2–3 and
        /// columns 2–3 becomes the span (2, 2, 3, 3).
        /// </summary>
        private void AddCoveredCellsIntoGrid()
        {
            if (this.Worksheet.MergedCells != null)
            {
                for (int i = 0; i < this.Worksheet.MergedCells.Length; i++)
                {
                    IRange range = this.Worksheet.MergedCells[i];
                    GridRangeInfo rangeInfo = GridRangeInfo.Cells(range.Row, range.Column, range.LastRow, range.LastColumn);
                    CoveredCellInfo info = new CoveredCellInfo(rangeInfo.Top, rangeInfo.Left,
                                                               rangeInfo.Bottom, rangeInfo.Right);
                    // Spans that are already registered are skipped, so repeated fills do not add
                    // the same merge twice.
                    if (!spreadsheetGrid.CoveredCells.CheckExistCellSpan(info))
                        spreadsheetGrid.CoveredCells.Add(info);
                }
            }
        }

        /// <summary>
        /// Returns true, after showing a merge warning, when the grid has spans in the extension
        /// and the extension does not fit the source. Example: a 2-row source with a 3-row
        /// extension fails, since neither 3 % 2 nor 2 % 3 is 0. A 4-row extension passes the size
        /// test.
        /// </summary>
        private bool IsFillRangeIntersectsMergeCell()
        {
            if (this.Worksheet.MergedCells != null && FillRange != null && extendFillRange != null)
            {
                // Spans found inside the extension only. The order of this list decides which span
                // the edge test below compares against.
                List<CoveredCellInfo> infolist = this.spreadsheetGrid.CoveredCells.SearchCellSpan(new CellSpanInfoBase(extendFillRange.Top, extendFillRange.Left,
                                                    extendFillRange.Bottom, extendFillRange.Right));
                // Both must hold: some covered range intersects the whole fill, and at least one
                // span lies in the extension.
                if (this.spreadsheetGrid.CoveredCells.Ranges.AnyRangeIntersects(FillRange) && infolist.Count > 0)
                {
                    // The fill is refused unless the extension is whole source repeats or a whole
                    // part of the source, and the first merge lines up with the far edge of the
                    // extension.
                    if ((extendFillRange.Height % OriginalRange.Height != 0 && OriginalRange.Height % extendFillRange.Height != 0) || (extendFillRange.Width % OriginalRange.Width != 0 && OriginalRange.Width % extendFillRange.Width != 0) ||
                        ((MoveDirection == MovingDirection.Right | MoveDirection == MovingDirection.Down) &&
                        (extendFillRange.Bottom != infolist[0].Bottom || extendFillRange.Right != infolist[0].Right)) ||
                        ((MoveDirection == MovingDirection.Left | MoveDirection == MovingDirection.Up) &&
                        (extendFillRange.Left != infolist[0].Left || extendFillRange.Top != infolist[0].Top)))
                    {
                        this.spreadsheetGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_Fill_MergeError,
                            GridResourceWrapper.Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Method for process the Fill of GridRangeInfo to a new Range
        /// </summary>
        /// <param name="oldRange">GridRangeInfo specifying the original Range</param>
        /// <param name="newRange">GridRangeInfo specifying the Fill Range</param>
        protected virtual void FillSeries(GridRangeInfo oldRange, GridRangeInfo newRange)
        {
            IWorksheet sheet = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet;
            List<GridRangeInfo> rangeList = new List<GridRangeInfo>();
            string previousRangeType = null;
            // Down walks each source column from top to bottom and resets the run type for each
            // column. Example: a column holding 1, 2, "a" gives a number run of two cells and a
            // text run of one cell.
            if (MoveDirection == MovingDirection.Down)
            {
                for (int i = oldRange.Left; i <= oldRange.Right; i++)
                {
                    for (int j = oldRange.Top; j <= oldRange.Bottom; j++)
                    {
                        this.SplitRange(sheet, j, i, ref previousRangeType, ref rangeList);
                    }
                    previousRangeType = null;
                }

            }
            else if (MoveDirection == MovingDirection.Up)
            {
                // Up walks each column from the bottom, so runs are listed from the bottom edge
                // upward.
                for (int i = oldRange.Left; i <= oldRange.Right; i++)
                {
                    for (int j = oldRange.Bottom; j >= oldRange.Top; j--)
                    {
                        this.SplitRange(sheet, j, i, ref previousRangeType, ref rangeList);
                    }
                    previousRangeType = null;
                }
            }
            else if (MoveDirection == MovingDirection.Right)
            {
                // Right walks each source row from left to right and resets the run type for each
                // row.
                for (int j = oldRange.Top; j <= oldRange.Bottom; j++)
                {
                    for (int i = oldRange.Left; i <= oldRange.Right; i++)
                    {
                        this.SplitRange(sheet, j, i, ref previousRangeType, ref rangeList);
                    }
                    previousRangeType = null;
                }
            }
            else if (MoveDirection == MovingDirection.Left)
            {
                // Left walks each source row from right to left and resets the run type for each
                // row.
                for (int j = oldRange.Top; j <= oldRange.Bottom; j++)
                {
                    for (int i = oldRange.Right; i >= oldRange.Left; i--)
                    {
                        this.SplitRange(sheet, j, i, ref previousRangeType, ref rangeList);
                    }
                    previousRangeType = null;
                }
            }
            // More than one run means mixed content. Each run then steps by the whole source
            // length, not by 1.
            if (rangeList.Count > 1)
            {
                // Because the type resets on each line, a source two columns wide dragged down
                // gives at least two runs, so this is also true for a plain block of numbers.
                HasCombination = true;
            }
            else
            {
                HasCombination = false;
            }
              
            // Each run is filled against the same whole newRange.
            foreach (var subRange in rangeList)
            {
                ProcessFillSeries(subRange, newRange);
            }
        }

        /// <summary>
        /// Groups consecutive cells along the drag line by kind (date, number, text with a given
        /// dot count, or empty). Each run of the same kind becomes one sub-range and is filled on
        /// its own. The group is reset at each new line by the caller.
        /// </summary>
        private void SplitRange(IWorksheet sheet, int top, int left, ref string previousRangeType, ref List<GridRangeInfo> rangeList)
        {
            IRange fillRange = sheet[top, left];
            GridRangeInfo subRange = new GridRangeInfo(top, left, top, left);
            // The value is read as a string, and an empty cell falls through to the last branch.
            string value = fillRange.Value;
            // Counts the parts separated by dots, so "A1.2" gives 2. Text cells are only grouped
            // together when these counts match.
            int decimalCountValue = value.Split('.').Length;
            // The checks run in the order date, number, non-empty text, empty. A cell joins the
            // previous run only when its kind matches that run's kind.
            if (fillRange.HasDateTime)
            {
                if (previousRangeType == "DateTime" && rangeList.Count > 0)
                {
                    // Example: numbers at rows 2 and 3 of column 4 become one run covering rows
                    // 2–3.
                    rangeList[rangeList.Count - 1] = rangeList[rangeList.Count - 1].UnionRange(subRange);
                }
                else
                    rangeList.Add(subRange);
                previousRangeType = "DateTime";
            }
            else if (fillRange.HasNumber)
            {
                if (previousRangeType == "Number" && rangeList.Count > 0)
                {
                    rangeList[rangeList.Count - 1] = rangeList[rangeList.Count - 1].UnionRange(subRange);
                }
                else
                    rangeList.Add(subRange);
                previousRangeType = "Number";
            }
            else if (!string.IsNullOrEmpty(value))
            {
                // Example: "Item1" gives "AlphaNumeric-1" and "A1.2" gives "AlphaNumeric-2", so
                // these two cells start separate runs.
                string secondRange = string.Format("AlphaNumeric-{0}", decimalCountValue);
                if (previousRangeType == secondRange && rangeList.Count > 0)
                {
                    rangeList[rangeList.Count - 1] = rangeList[rangeList.Count - 1].UnionRange(subRange);
                }
                else
                    rangeList.Add(subRange);
                previousRangeType = secondRange;
            }
            else
            {
                // Empty cells form their own runs under the name "String".
                if (previousRangeType == "String" && rangeList.Count > 0)
                {
                    rangeList[rangeList.Count - 1] = rangeList[rangeList.Count - 1].UnionRange(subRange);
                }
                else
                    rangeList.Add(subRange);
                previousRangeType = "String";
            }
        }

        /// <summary>
        /// Fills one run into newRange in the drag direction. Runs taller or wider than one cell go
        /// through FillSeriesHelper. A single-cell run is stepped here, and each write reads the
        /// cell that was written last.
        /// </summary>
        private void ProcessFillSeries(GridRangeInfo oldRange, GridRangeInfo newRange)
        {
            IWorksheet sheet = spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet;
            bool isFormulaPrinted = false;
            double diff = 0;
            double evenDiff, oddDiff, commonDiff;
            evenDiff = oddDiff = commonDiff = diff;
            double rangeRowDiff = 0;
            if (oldRange.RangeType == GridRangeInfoType.Rows || oldRange.RangeType == GridRangeInfoType.Cols)
            {
                // A whole-row or whole-column run is expanded to real cell bounds before its loops
                // read it.
                oldRange = GridExcelHelper.GetExpandRange(oldRange, spreadsheetGrid);
            }
            // Writes go to the next row or column by default. A source split into several runs
            // raises the step.
            int diffIncrement = 1;
            if(HasCombination)
            {
                if (MoveDirection == MovingDirection.Down || MoveDirection == MovingDirection.Up)
                {
                    // With mixed runs, a value repeats every source-height rows. For example, with
                    // a 4-row source, row 2 feeds row 6.
                    diffIncrement = TempOriginalRange.Height;
                }
                else
                {
                    diffIncrement = TempOriginalRange.Width;
                }
            }

            if (MoveDirection == MovingDirection.Down)
            {
                for (int i = oldRange.Left; i <= oldRange.Right; i++)
                {
                    // A multi-row run gets its step from its own values through the helper. A
                    // single cell steps by ±1.
                    if (oldRange.Height != 1)
                    {
                        // CalculateValues sets the difference values by reference for this column,
                        // and SetValue then writes them across newRange.
                        FillSeriesHelper.CalculateValues(i, oldRange, newRange, sheet, ref evenDiff, ref oddDiff, ref commonDiff, ref rangeRowDiff);
                        FillSeriesHelper.SetValue(oldRange, newRange, sheet, i, evenDiff, oddDiff, commonDiff, rangeRowDiff);
                    }
                    else
                    {
                        // The source cell's text decides the sign handling for the whole column.
                        int k = oldRange.Top;
                        string oldRangeValue = sheet[k, i].Value;
                        // commonDiff is 1 on this path and is passed to the date calculation.
                        commonDiff = 1;
                        // The loop runs while j is below newRange.Bottom, and each write goes
                        // diffIncrement ahead. This walks from each written cell to the next one,
                        // so the writes chain.
                        for (int j = oldRange.Top; j < newRange.Bottom; j++)

                        {
                            // Example: 7 at row 3 with newRange ending at row 6 writes 8, 9 and 10
                            // into rows 4–6. With a 4-row mixed source and newRange ending at row
                            // 10, only row 7 is written, because the next target, row 11, is past
                            // the end.
                            IRange fillRange = sheet[j, i];
                            double number = 0;
                            // TryParse lets text that reads as a number, such as "007", take the
                            // numeric path.
                            bool canconvert = double.TryParse(sheet[j, i].Value, out number);
                            if (fillRange.HasNumber | canconvert)
                            {
                                // The format keeps the digit count. For example, "007" gives the
                                // format "0.0" followed by three zeros. When the cell also holds
                                // text, the format starts from empty, so there is no decimal part.
                                string sequenceString = "0.0";
                                if (fillRange.HasString)
                                {
                                    sequenceString = string.Empty;
                                }
                                // Example: when "007" also reports HasString, the format grows
                                // from empty to "000", so the next value, 8, is written as "008".
                                if (canconvert)
                                {
                                    int inc = 0;
                                    // A leading minus sign is not counted as a digit.
                                    int valueLen = fillRange.Value.ToString().StartsWith("-") ? fillRange.Value.ToString().Length - 1 : fillRange.Value.ToString().Length;
                                    while (inc < valueLen)
                                    {
                                        sequenceString = sequenceString + "0";
                                        inc++;
                                    }
                                }
                                // A negative start value counts down when the fill goes downward.
                                if (oldRangeValue.ToString().Contains("-") && (j + diffIncrement) <= newRange.Bottom)
                                {
                                    // Example: a start of −3 writes −4, −5 and so on down the
                                    // column, each step reading the value just written.
                                    spreadsheetGrid.SetCellValue(sheet[j + diffIncrement, i], (Convert.ToDouble(fillRange.Value) - 1).ToString(sequenceString));
                                }
                                else if ((j + diffIncrement) <= newRange.Bottom)
                                {
                                    // Positive starts count up by one per step.
                                    spreadsheetGrid.SetCellValue(sheet[j + diffIncrement, i], (Convert.ToDouble(fillRange.Value) + 1).ToString(sequenceString));
                                }
                            }
                            else if (fillRange.HasString)
                            {
                                // Text cells go to the helper. Its return value is not kept on
                                // this downward path, while the upward path keeps it.
                                FillSeriesHelper.StringValueCalculation(j, i, sheet, oldRange, newRange, isFormulaPrinted);
                            }
                            else if (fillRange.HasDateTime)
                            {
                                string rangeStringValue = string.Empty;
                                // The date helper gets commonDiff 1 here, while the upward and
                                // leftward paths pass −1.
                                rangeStringValue = FillSeriesHelper.DateTimeCalculation(j, i, sheet, rangeStringValue, commonDiff);
                                FillSeriesHelper.PrintStringValue(j, i, sheet, rangeStringValue, TempOriginalRange, newRange);
                            }
                            // The loop's own j++ plus this line moves j forward by exactly
                            // diffIncrement.
                            j = j + diffIncrement - 1;
                        }
                    }                    
                }
            }

            else if (MoveDirection == MovingDirection.Right)
            {
                // Right handles each source row of the run on its own.
                for (int i = oldRange.Top; i <= oldRange.Bottom; i++)
                {
                    if (oldRange.Width != 1)
                    {
                        FillSeriesHelper.CalculateValues(i, oldRange, newRange, sheet, ref evenDiff, ref oddDiff, ref commonDiff, ref rangeRowDiff);
                        FillSeriesHelper.SetValue(oldRange, newRange, sheet, i, evenDiff, oddDiff, commonDiff, rangeRowDiff);
                    }
                    else
                    {
                        commonDiff = 1;
                        // Example: 5 in column 3 with newRange ending at column 6 writes 6, 7 and
                        // 8 into columns 4–6.
                        for (int j = oldRange.Left; j < newRange.Right; j++)

                        {
                            IRange fillRange = sheet[i, j];
                            // Unlike the vertical paths, the horizontal single-cell steps only
                            // handle real numbers and write them without any format string.
                            if (fillRange.HasNumber)
                            {
                                if ((j + diffIncrement) <= newRange.Right)
                                {
                                    spreadsheetGrid.SetCellValue(sheet[i, j + diffIncrement], (Convert.ToDouble(fillRange.Value) + 1).ToString());
                                }
                            }

                            else if (fillRange.HasString)
                            {
                                FillSeriesHelper.StringValueCalculation(i, j, sheet, oldRange, newRange, isFormulaPrinted);
                            }
                            else if (fillRange.HasDateTime)
                            {
                                string rangeStringValue = string.Empty;
                                rangeStringValue = FillSeriesHelper.DateTimeCalculation(i, j, sheet, rangeStringValue, commonDiff);
                                FillSeriesHelper.PrintStringValue(i, j, sheet, rangeStringValue, TempOriginalRange, newRange);

                            }
                            j = j + diffIncrement - 1;
                        }
                    }
                }
            }
            else if (MoveDirection == MovingDirection.Up)
            {
                // Up handles each source column of the run on its own.
                for (int i = oldRange.Left; i <= oldRange.Right; i++)
                {
                    if (oldRange.Height != 1)
                    {
                        FillSeriesHelper.CalculateValues(i, oldRange, newRange, sheet, ref evenDiff, ref oddDiff, ref commonDiff, ref rangeRowDiff);
                        FillSeriesHelper.SetValue(oldRange, newRange, sheet, i, evenDiff, oddDiff, commonDiff, rangeRowDiff);
                    }
                    else
                    {
                        // Read by the negative branch below. It starts false for every column.
                        bool multipleOFTen = false;
                        commonDiff = -1;
                        int k = oldRange.Bottom;
                        string oldRangeValue = sheet[k, i].Value;
                        bool isZeroValue = false;
                        // The loop stops before newRange.Top, because each write goes to j −
                        // diffIncrement.
                        for (int j = oldRange.Bottom; j > newRange.Top; j--)
                        {
                            // Example: a start of 3 gives 3, 2, 1, 0, 1, 2 from the source row
                            // upward, because reaching 0 sets isZeroValue and later steps add one.
                            IRange fillRange = sheet[j, i];
                            double number = 0;
                            bool canconvert = double.TryParse(sheet[j, i].Value, out number);
                            if (fillRange.HasNumber | canconvert)
                            {
                                string sequenceString = "0.0";
                                if (fillRange.HasString)
                                {
                                    sequenceString = string.Empty;
                                }
                                if (canconvert)
                                {
                                    int inc = 0;
                                    int valueLen = fillRange.Value.ToString().StartsWith("-") ? fillRange.Value.ToString().Length - 1 : fillRange.Value.ToString().Length;
                                    while (inc < valueLen)
                                    {
                                        sequenceString = sequenceString + "0";
                                        inc++;
                                    }
                                }
                                // Once the count reaches zero from a negative start, the zero is
                                // rewritten as "-0…". The flag then makes the following steps move
                                // away from zero.
                                if (Convert.ToDouble(fillRange.Value) == 0d && oldRangeValue.ToString().StartsWith("-"))
                                {
                                    isZeroValue = true;
                                    fillRange.Value = Convert.ToDouble(fillRange.Value).ToString("-" + sequenceString);
                                }
                                // Example: a start of −2 gives −2, −1, then a zero rewritten with
                                // a leading minus, then −1 and −2 further up.
                                if (oldRangeValue.ToString().Contains("-") && (j - diffIncrement) >= newRange.Top)
                                {
                                    // A negative value that starts with "-1" and is a multiple of
                                    // ten (for example −10) is written without the format, so −9
                                    // does not get padded with zeros.
                                    if (fillRange.Value.StartsWith("-1") && (Convert.ToDouble(fillRange.Value) % 10) == 0)
                                        spreadsheetGrid.SetCellValue(sheet[j - diffIncrement, i], (Convert.ToDouble(fillRange.Value) + 1).ToString());
                                    else if ((oldRangeValue.ToString().EndsWith("0") || multipleOFTen) && !isZeroValue)
                                    {
                                        // Once a negative start ending in 0 is seen, this branch
                                        // sticks for the rest of the column.
                                        multipleOFTen = true;
                                        spreadsheetGrid.SetCellValue(sheet[j - diffIncrement, i], (Convert.ToDouble(fillRange.Value) + 1).ToString(sequenceString));
                                    }
                                    else if (isZeroValue)
                                    {
                                        spreadsheetGrid.SetCellValue(sheet[j - diffIncrement, i], (Convert.ToDouble(fillRange.Value) - 1).ToString(sequenceString));
                                    }
                                    else
                                        spreadsheetGrid.SetCellValue(sheet[j - diffIncrement, i], (Convert.ToDouble(fillRange.Value) + 1).ToString(sequenceString));
                                }
                                else if (fillRange.Value.StartsWith("1") && (Convert.ToDouble(fillRange.Value) % 10) == 0)
                                    spreadsheetGrid.SetCellValue(sheet[j - diffIncrement, i], (Convert.ToDouble(fillRange.Value) - 1).ToString());
                                else if ((fillRange.Value.StartsWith("0") && fillRange.Value.EndsWith("0") && fillRange.Value != oldRangeValue) || isZeroValue || Convert.ToDouble(fillRange.Value) == 0)
                                {
                                    isZeroValue = true;
                                    spreadsheetGrid.SetCellValue(sheet[j - diffIncrement, i], (Convert.ToDouble(fillRange.Value) + 1).ToString(sequenceString));
                                }
                                else
                                    spreadsheetGrid.SetCellValue(sheet[j - diffIncrement, i], (Convert.ToDouble(fillRange.Value) - 1).ToString(sequenceString));
                            }
                            else if (fillRange.HasString)
                            {
                                // The helper's result is carried to the next text cell in this
                                // column.
                                isFormulaPrinted = FillSeriesHelper.StringValueCalculation(j, i, sheet, oldRange, newRange, isFormulaPrinted);
                            }
                            else if (fillRange.HasDateTime)
                            {
                                string rangeStringValue = string.Empty;
                                rangeStringValue = FillSeriesHelper.DateTimeCalculation(j, i, sheet, rangeStringValue, commonDiff);
                                FillSeriesHelper.PrintStringValue(j, i, sheet, rangeStringValue, TempOriginalRange, newRange);
                            }
                            // This line together with the loop's j-- moves j back by
                            // diffIncrement.
                            j = j - (diffIncrement - 1);
                        }
                    }
                    // The formula flag is reset for each column, so a formula printed in one
                    // column does not stop the next one.
                    isFormulaPrinted = false;
                }
            }
            else if (MoveDirection == MovingDirection.Left)
            {
                // Left handles each source row of the run on its own.
                for (int i = oldRange.Top; i <= oldRange.Bottom; i++)
                {
                    if (oldRange.Width != 1)
                    {
                        FillSeriesHelper.CalculateValues(i, oldRange, newRange, sheet, ref evenDiff, ref oddDiff, ref commonDiff, ref rangeRowDiff);
                        FillSeriesHelper.SetValue(oldRange, newRange, sheet, i, evenDiff, oddDiff, commonDiff, rangeRowDiff);
                    }
                    else
                    {
                        commonDiff = -1;
                        // Example: 5 in column 6 with newRange starting at column 3 writes 4, 3
                        // and 2 into columns 5, 4 and 3.
                        for (int j = oldRange.Right; j > newRange.Left; j--)

                        {
                            IRange fillRange = sheet[i, j];
                            if (fillRange.HasNumber)
                            {
                                if ((j - diffIncrement) >= newRange.Left)
                                    spreadsheetGrid.SetCellValue(sheet[i, j - diffIncrement], (Convert.ToDouble(fillRange.Value) - 1).ToString());
                            }
                            else if (fillRange.HasString)
                            {
                                isFormulaPrinted = FillSeriesHelper.StringValueCalculation(i, j, sheet, oldRange, newRange, isFormulaPrinted);
                            }
                            else if (fillRange.HasDateTime)
                            {
                                string rangeStringValue = string.Empty;
                                rangeStringValue = FillSeriesHelper.DateTimeCalculation(i, j, sheet, rangeStringValue, commonDiff);
                                FillSeriesHelper.PrintStringValue(i, j, sheet, rangeStringValue, TempOriginalRange, newRange);

                            }
                            j = j - diffIncrement + 1;
                        }
                    }
                    isFormulaPrinted = false;
                }

            }

        }

        /// <summary>
        /// Every FillWithoutFormatting branch of CopyCells writes through this method, right after
        /// it restores the snapshot.
        /// </summary>
        private void CopyToRange(IRange source, IRange target, ExcelCopyRangeOptions option)
        {
            // Formulas are copied with their references adjusted. Plain values are copied with no
            // options. The option argument is not read.
            if (source.HasFormula)
                source.CopyTo(target, ExcelCopyRangeOptions.UpdateFormulas);
            else
                source.CopyTo(target, ExcelCopyRangeOptions.None);
        }

        /// <summary>
        /// Method which drag the selection while using FillSelection Operation 
        /// </summary>
        public virtual bool ProcessFillSeriesDragSelection(MouseEventArgs e)
        {
            // True when the pointer is on the handle or a left drag is under way, no ordinary
            // selection drag is active, and fill is allowed. Otherwise the method falls through to
            // the cursor reset.
            if (HitTest(e) == true && spreadsheetGrid.SelectionController.IsInSelection == false && AllowFillSeries == true)
            {
                spreadsheetGrid.VisualContainer.Cursor = fillCursor;
                Point point = e.Location;
                // These names are swapped: yDiff holds the X distance and xDiff holds the Y
                // distance. Movements under 10 pixels on both axes are ignored, so a click does
                // not start a fill.
                double yDiff = Math.Abs(point.X - this.initialPoint.X);
                double xDiff = Math.Abs(point.Y - this.initialPoint.Y);
                // Example: a move of 6 px right and 8 px down is ignored, while 12 px on either
                // axis goes on.
                if (yDiff < 10 && xDiff < 10)
                {
                    return false;
                }
                // Both lookups use the same point, so cell and changedCell hold the same index.
                RowColumnIndex cell = spreadsheetGrid.PointToCellRowColumnIndex(point);
                changedCell = spreadsheetGrid.PointToCellRowColumnIndex(point);
                this.MouseMovePoint = point;
                // Only a left-button drag that began on the handle changes the fill. Otherwise the
                // method still returns true below.
                if (e.Button == MouseButtons.Left && OriginalRange != null)
                {
                    this.IsFillSelection = true;
                    this.FillOptionPopup.IsOpen = false;
                    this.IsReverseFill = false;
                    this.TempFillRange = null;
                    // An open paste-options popup is closed, so only one options popup is shown
                    // during a fill.
                    if (spreadsheetGrid.Spreadsheet.CopyPaste.PasteOptionPopup != null && spreadsheetGrid.Spreadsheet.CopyPaste.PasteOptionPopup.IsOpen == true)
                    {
                        spreadsheetGrid.Spreadsheet.CopyPaste.PasteOptionPopup.IsOpen = false;
                    }
                    // Whole-row and whole-column sources take the header path, which does its own
                    // growing and shrinking.
                    if (OriginalRange.IsCols || OriginalRange.IsRows)
                    {
                        this.FillHeaderSelection(cell, OriginalRange);
                        return true;
                    }
                    // These stay zero unless a source cell is merged. In that case they hold the
                    // source height and width.
                    int covRow = 0; int covCol = 0;
                    int diffRow, diffCol;
                    // If any cell of the source is merged, steps snap to the whole source height
                    // or width, so a fill never splits a merge.
                    for (int i = OriginalRange.Top; i <= OriginalRange.Bottom; i++)
                    {
                        for (int j = OriginalRange.Left; j <= OriginalRange.Right; j++)
                        {
                            bool coveredCell = spreadsheetGrid.CoveredCells.IsCoveredCell(i, j);
                            if (coveredCell)
                            {
                                // Example: source rows 4–5 and columns 2–4 give covRow 2 and
                                // covCol 3. The break only leaves the inner loop.
                                covRow = OriginalRange.Bottom - OriginalRange.Top + 1;
                                covCol = OriginalRange.Right - OriginalRange.Left + 1;
                                break;
                            }
                        }
                    }
                    // Pointing at a merged cell while the source is still active keeps the fill
                    // equal to the source.
                    if (spreadsheetGrid.CoveredCells.IsCoveredCell(cell.RowIndex, cell.ColumnIndex) && OriginalRange == spreadsheetGrid.SelectedRanges.ActiveRange)
                    {
                        this.FillRange = OriginalRange;
                        return true;
                    }
                    // A pointer off the cells gives a negative index, and the fill keeps its last
                    // value.
                    if (changedCell.RowIndex < 0 || changedCell.ColumnIndex < 0)
                    {
                        return true;
                    }
                    // Example: source corner (5, 3) and pointer cell (9, 4) give diffRow 4 and
                    // diffCol 1, so the vertical branch runs.
                    diffRow = Math.Abs(changedCell.RowIndex - initialCell.RowIndex);
                    diffCol = Math.Abs(changedCell.ColumnIndex - initialCell.ColumnIndex);
                    // The axis with the larger cell distance from the source corner decides the
                    // fill direction. On a tie the direction is horizontal.
                    if (diffRow > diffCol)
                    {
                        // A pointer row inside the source rows leaves MoveDirection as it was.
                        if (cell.RowIndex < OriginalRange.Top)
                        {
                            this.MoveDirection = MovingDirection.Up;
                        }
                        else if (cell.RowIndex > OriginalRange.Bottom)
                        {
                            this.MoveDirection = MovingDirection.Down;
                        }

                        if (covRow != 0)
                        {
                            // coveredRange keeps the last snapped extent while the drag goes on,
                            // so each further move adds or removes one source length.
                            if (!keepCoveredRange)
                            {
                                coveredRange = OriginalRange;
                            }
                            if (cell.RowIndex > OriginalRange.Bottom)
                            {
                                if (cell.RowIndex > coveredRange.Bottom)
                                {
                                    // For example, a 2-row merged source whose covered range ends
                                    // at row 5, dragged further down, grows the fill to row 7.
                                    this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Cell(coveredRange.Bottom + covRow, OriginalRange.Left));
                                    coveredRange = this.FillRange;
                                    keepCoveredRange = true;
                                    return true;
                                }
                                else if (cell.RowIndex < coveredRange.Bottom)
                                {
                                    // Example: a covered range ending at row 7, with covRow 2 and
                                    // the pointer above row 7, shrinks the fill so it ends at row
                                    // 5.
                                    this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Cell(coveredRange.Bottom - covRow, OriginalRange.Left));
                                    coveredRange = this.FillRange;
                                    keepCoveredRange = true;
                                    return true;
                                }
                                else
                                {
                                    // The pointer is exactly on the covered edge, so FillRange
                                    // stays as it is and only the extension is rebuilt from it.
                                    this.extendFillRange = GridRangeInfo.Cells(OriginalRange.Bottom + 1, this.FillRange.Left, this.FillRange.Bottom, this.FillRange.Right);
                                }
                            }
                            else if (cell.RowIndex < OriginalRange.Top)
                            {
                                if (cell.RowIndex < coveredRange.Top)
                                {
                                    // Example: a covered range starting at row 4, with covRow 2
                                    // and the pointer above it, grows the fill up to row 2.
                                    this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Cell(coveredRange.Top - covRow, OriginalRange.Left));
                                    coveredRange = this.FillRange;
                                    keepCoveredRange = true;
                                    return true;
                                }
                                else if (cell.RowIndex > coveredRange.Top)
                                {
                                    // The pointer moved back below the covered top, so the fill
                                    // gives up one source height.
                                    this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Cell(coveredRange.Top + covRow, OriginalRange.Left));
                                    coveredRange = this.FillRange;
                                    keepCoveredRange = true;
                                    return true;
                                }
                                else
                                {
                                    this.extendFillRange = GridRangeInfo.Cells(this.FillRange.Top, this.FillRange.Left, OriginalRange.Top - 1, this.FillRange.Right);

                                }
                            }
                        }

                        else if (cell.RowIndex > spreadsheetGrid.HeaderRows - 1 && cell.RowIndex <= spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex)
                        {
                            // Without merges, the fill follows the pointer row over body rows up
                            // to the last visible one, and a row past it leaves FillRange as it
                            // was. Example: source rows 2–4, columns 2–3 and pointer row 8 give
                            // FillRange rows 2–8 and extendFillRange rows 5–8.
                            this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Cell(cell.RowIndex, OriginalRange.Right));
                            this.extendFillRange = GridRangeInfo.Cells(OriginalRange.Bottom + 1, this.FillRange.Left, this.FillRange.Bottom, this.FillRange.Right);
                            SelectionClear = false;
                        }
                    }
                    else
                    {
                        if (cell.ColumnIndex < OriginalRange.Left)
                        {
                            this.MoveDirection = MovingDirection.Left;
                        }
                        else if (cell.ColumnIndex > OriginalRange.Right)
                        {
                            this.MoveDirection = MovingDirection.Right;
                        }

                        if (covCol != 0)
                        {
                            if (!keepCoveredRange)
                            {
                                coveredRange = OriginalRange;
                            }
                            if (cell.ColumnIndex > OriginalRange.Right)
                            {
                                if (cell.ColumnIndex > coveredRange.Right)
                                {
                                    // Example: a covered range ending at column 6 with covCol 2
                                    // grows the fill to column 8.
                                    this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, OriginalRange.Left, OriginalRange.Bottom, coveredRange.Right + covCol);
                                    coveredRange = this.FillRange;
                                    keepCoveredRange = true;
                                    return true;
                                }
                                else if (cell.ColumnIndex < coveredRange.Right)
                                {
                                    this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, OriginalRange.Left, OriginalRange.Bottom, coveredRange.Right - covCol);
                                    coveredRange = this.FillRange;
                                    keepCoveredRange = true;
                                    return true;
                                }
                                else
                                {
                                    this.extendFillRange = GridRangeInfo.Cells(this.FillRange.Top, OriginalRange.Right + 1, this.FillRange.Bottom, this.FillRange.Right);
                                }
                            }
                            else if (cell.ColumnIndex < OriginalRange.Left)
                            {
                                if (cell.ColumnIndex < coveredRange.Left)
                                {
                                    // Example: a covered range starting at column 5 with covCol 2
                                    // grows the fill left to column 3.
                                    this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, coveredRange.Left - covCol, OriginalRange.Bottom, OriginalRange.Right);
                                    coveredRange = this.FillRange;
                                    keepCoveredRange = true;
                                    return true;
                                }
                                else if (cell.ColumnIndex > coveredRange.Left)
                                {
                                    this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, coveredRange.Left + covCol, OriginalRange.Bottom, OriginalRange.Right);
                                    coveredRange = this.FillRange;
                                    keepCoveredRange = true;
                                    return true;
                                }
                                else
                                {
                                    this.extendFillRange = GridRangeInfo.Cells(this.FillRange.Top, this.FillRange.Left, this.FillRange.Bottom, OriginalRange.Left - 1);

                                }
                            }
                        }

                        else if (cell.ColumnIndex > spreadsheetGrid.HeaderColumns - 1 && cell.ColumnIndex <= spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex)
                        {
                            // Example: source rows 2–4, columns 2–3 and pointer column 7 give
                            // FillRange columns 2–7 and extendFillRange columns 4–7.
                            this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Cell(OriginalRange.Top, cell.ColumnIndex));
                            this.extendFillRange = GridRangeInfo.Cells(
                                this.FillRange.Top, OriginalRange.Right + 1, this.FillRange.Bottom, this.FillRange.Right);
                            SelectionClear = false;
                        }
                    }
                    // Dragging back inside the source shrinks it. The larger pixel axis picks up
                    // or left. SelectionClear stops CopyCells from copying, and IsReverseFill lets
                    // it clear the rows or columns given back.
                    if (cell.RowIndex >= OriginalRange.Top && cell.RowIndex <= OriginalRange.Bottom
                        && cell.ColumnIndex >= OriginalRange.Left && cell.ColumnIndex <= OriginalRange.Right)
                    {
                        // Example: 30 px down and 5 px right of the press picks the vertical
                        // shrink. This check runs after the direction branches, so it replaces any
                        // FillRange they set for this move.
                        int XDiffer = Math.Abs(this.initialPoint.X - point.X);
                        int YDiffer = Math.Abs(this.initialPoint.Y - point.Y);
                        if (YDiffer > XDiffer)
                        {
                            this.MoveDirection = MovingDirection.Up;
                            // Example: source rows 2–6, columns 2–3 and pointer row 4 give
                            // FillRange rows 2–4 over columns 2–3.
                            GridRangeInfo leftRange = OriginalRange.IntersectRange(
                                GridRangeInfo.Cell(cell.RowIndex, OriginalRange.Right));
                            this.FillRange = leftRange.UnionRange(
                                GridRangeInfo.Cell(OriginalRange.Top, OriginalRange.Left));
                            this.extendFillRange = GridRangeInfo.Cells(
                                this.FillRange.Top, this.FillRange.Left, OriginalRange.Top - 1, FillRange.Right);
                            IsReverseFill = true;
                            this.SelectionClear = true;
                        }
                        else
                        {
                            this.MoveDirection = MovingDirection.Left;
                            // Example: source columns 2–6 and pointer column 3 give FillRange
                            // columns 2–3 over the source rows.
                            GridRangeInfo topRange = OriginalRange.IntersectRange(
                                GridRangeInfo.Cell(OriginalRange.Bottom, cell.ColumnIndex));
                            this.FillRange = topRange.UnionRange(
                                GridRangeInfo.Cell(OriginalRange.Top, OriginalRange.Left));
                            this.extendFillRange = GridRangeInfo.Cells(
                                FillRange.Top, FillRange.Left, FillRange.Bottom, OriginalRange.Left - 1);

                            IsReverseFill = true;
                            SelectionClear = true;
                        }
                    }
                    this.spreadsheetGrid.InvalidateVisual();
                    // The selection panel is invalidated as well as the grid, so the fill outline
                    // is redrawn.
                    this.spreadsheetGrid.VisualContainer.SelectionPanel.Invalidate();
                    return true;
                }
                // Other buttons, or a move before any press set OriginalRange, still report true
                // while the pointer is on the handle.
                return true;
            }
            // Off the handle, the cross is replaced by the arrow, but only when the cross is what
            // is showing.
            if (spreadsheetGrid.VisualContainer.Cursor == fillCursor)
            {
                spreadsheetGrid.VisualContainer.Cursor = Cursors.Arrow;
            }
            return false;
        }
        #endregion

        #region Options for Fill
        /// <summary>
        /// Applies a fill option chosen after release to the Temp ranges. Each case reruns
        /// CopyCells, FillSeries or both, and the formula refresh at the end runs over the backup
        /// area.
        /// </summary>
        public void FillOptionChanged(string Content)
        {
            // Choosing the option that is already active does nothing, so the fill is not run
            // again.
            if (Content == fillOption) return;
            // Keeps the previous option for the FillSeries case.
            string temp = fillOption;
            // fillOption is updated before any call, because CopyCells picks its branch from it.
            fillOption = Content;
            // TempFillRange must be set when this runs. PointerReleased sets it, and activating
            // another current cell clears it.
            IRange range = spreadsheetGrid.Worksheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(TempFillRange, spreadsheetGrid)];
            bool isc_key = SelectionHelper.CheckControlKeyPressed();
            switch (Content)
            {
                case "CopyCells":
                    // CopyCells takes its full-option branch here, since fillOption now reads
                    // "CopyCells".
                    CopyCells(TempOriginalRange, TempFillRange);
                    break;
                case "FillSeries":
                    // Moving from an option other than copy first puts back a plain copy, so the
                    // series builds on copied source cells.
                    if (temp != "CopyCells")
                    {
                        CopyCells(TempOriginalRange, TempFillRange);
                    }
                    FillSeries(TempOriginalRange, TempFillRange);
                    break;
                case "FillFormattingOnly":
                    // With fillOption now "FillFormattingOnly", CopyCells restores the snapshot
                    // and copies only the source styles.
                    CopyCells(TempOriginalRange, TempFillRange);
                    break;
                case "FillWithoutFormatting":
                    // This matches the rule used at release. Dates, text with numbers, or a number
                    // block larger than one cell are continued as a series. Otherwise the cells
                    // are copied. Holding Ctrl turns the series off.
                    if (!isc_key && (range.HasDateTime || isAlphaNumeric ||
                    (range.HasNumber && (TempOriginalRange.Height > 1 || TempOriginalRange.Width > 1))))
                    {
                        // CopyCells runs its value-only branch first, and the series is then
                        // written over that copy.
                        CopyCells(TempOriginalRange, TempFillRange);
                        FillSeries(TempOriginalRange, TempFillRange);
                    }
                    else
                        CopyCells(TempOriginalRange, TempFillRange);
                    break;
                case "FillDays":
                    // The four date options make the same FillSeries call, with no copy before it.
                    FillSeries(TempOriginalRange, TempFillRange);
                    break;
                case "FillWeekDays":
                    FillSeries(TempOriginalRange, TempFillRange);
                    break;
                case "FillMonths":
                    FillSeries(TempOriginalRange, TempFillRange);
                    break;
                case "FillYears":
                    FillSeries(TempOriginalRange, TempFillRange);
                    break;
            }
            // Formulas that refer to the backup area are refreshed after every option change.
            if (tempBackUpRange != null)
            {
                FormulaHelper.OnFillSeries(spreadsheetGrid, GridExcelHelper.ConvertExcelRangeToGridRange(tempBackUpRange));
            }           
        }
        #endregion

        #region Hit test
        /// <summary>
        /// This method is used to perform the hitTest at the specified point when fill indicator is to be 
        /// shown in border
        /// </summary>
        /// <param name="e">Represents the mouse event argument</param>  
        /// <returns></returns>
        internal bool HitTest(MouseEventArgs e)
        {
            // A fill is only possible with a single selection, and never on a table.
            if (spreadsheetGrid.SelectedRanges.Count > 1)
                return false;
            // The pointer location is tested against the row and column lines of the single active
            // selection.
            Point point = e.Location;
            var range = spreadsheetGrid.SelectedRanges.ActiveRange;
            if (range.IsTable)
                return false;
            // During a left-button drag the hit test always succeeds, so the drag continues after
            // the pointer leaves the handle.
            if (e.Button == MouseButtons.Left && OriginalRange != null)
            {
                return true;
            }
            // The pointer must be within 4 pixels of the bottom-right corner of the selection.
            VisibleLineInfo rLine = spreadsheetGrid.ScrollRows.GetLineNearCorner(point.Y, hitTestPrecision);
            // The selection's bottom row must be the row line near the pointer's Y position.
            if (rLine != null && range.Bottom == rLine.LineIndex)
            {
                VisibleLineInfo columnLine = spreadsheetGrid.ScrollColumns.GetLineNearCorner(point.X,
                                                                                            hitTestPrecision);
                // The selection's right column must be the column line near the pointer's X
                // position.
                if (columnLine != null && range.Right == columnLine.LineIndex)
                {
                    // Far edges of the two lines found, used for the header cases below.
                    double yline = rLine.Size + rLine.Origin;
                    double xline = columnLine.Size + columnLine.Origin;
                    // Two body lines accept the point at once.
                    if (!rLine.IsHeader && !columnLine.IsHeader)
                    {
                        return true;
                    }
                    // A header line only counts when the pointer is past its far edge.
                    if (rLine.IsHeader && point.Y > yline)
                    {
                        return true;
                    }
                    if (columnLine.IsHeader && point.X > xline)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        internal bool CheckClearHeader(GridRangeInfo range)
        {
            Point mousePoint = this.MouseMovePoint;
            // The row lines use a 7-pixel tolerance and the column lines a 25-pixel tolerance.
            double tolerance = 7.0; double tolerance1 = 25.0;
            VisibleLineInfo rLine = spreadsheetGrid.ScrollRows.GetLineNearCorner(mousePoint.Y, tolerance);
            VisibleLineInfo columnLine = spreadsheetGrid.ScrollColumns.GetLineNearCorner(mousePoint.X, tolerance1);
            // These checks match a fill that collapsed to the source edge while the pointer was on
            // the header line just above the source or just to its left.
            if (range.Right == FillRange.Left && rLine != null && range.Top - 1 == rLine.LineIndex && range.Right == FillRange.Right)
                return true;
            if (range.Left == FillRange.Right && rLine != null && range.Top - 1 == rLine.LineIndex && range.Left == FillRange.Left)
                return true;
            if (range.Bottom == FillRange.Top && columnLine != null && range.Left - 1 == columnLine.LineIndex && range.Bottom == FillRange.Bottom)
                return true;
            if (range.Top == FillRange.Bottom && columnLine != null && range.Left - 1 == columnLine.LineIndex && range.Top == FillRange.Top)
                return true;
            return false;
        }
        #endregion

        #region Events wire/unwire

        /// <summary>
        /// Method wires the events that are to be handled 
        /// </summary>
        private void WireEvents()
        {
            // Events are wired once at construction, and UnWireEvents removes the same three.
            spreadsheetGrid.CurrentCellActivated += new CurrentCellActivatedEventHandler(this.spreadsheetGrid_CurrentCellActivated);
            spreadsheetGrid.SelectionChanged += new SelectionChangedEventHandler(this.spreadsheetGrid_SelectionChanged);
            this.FillOptionPopup.MouseMove += new MouseEventHandler(this.FillOptionPopup_MouseMove);
        }

        /// <summary>
        /// Method unwires the events that are to be handled 
        /// </summary>
        protected virtual void UnWireEvents()
        {
            // Each removal is guarded by a null check, so it can run after the popup has been
            // disposed and set to null.
            if (this.spreadsheetGrid != null)
            {
                spreadsheetGrid.CurrentCellActivated -= new CurrentCellActivatedEventHandler(this.spreadsheetGrid_CurrentCellActivated);
                spreadsheetGrid.SelectionChanged -= new SelectionChangedEventHandler(this.spreadsheetGrid_SelectionChanged);
            }
            if (this.FillOptionPopup != null)
            {
                this.FillOptionPopup.MouseMove -= new MouseEventHandler(this.FillOptionPopup_MouseMove);
            }
        }
        #endregion

        /// <summary>
        /// Dispose the Object
        /// </summary>
        public void Dispose()
        {
            // Cleanup runs through the virtual overload, and SuppressFinalize follows it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose the Object
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Events are removed first, so no handler runs against a disposed popup.
            if (disposing)
            {
                UnWireEvents();
                if (this.FillSeriesHelper != null)
                {
                    // The helper is disposed before the popup and the range references are
                    // dropped.
                    this.FillSeriesHelper.Dispose();
                }
                if (this.FillOptionPopup != null)
                {
                    this.FillOptionPopup.Dispose();
                    // Setting the popup to null makes the null checks in HidePopup,
                    // ShowHideFillPopup and UnWireEvents skip it later.
                    this.FillOptionPopup = null;
                }
                // References to ranges are dropped. GridExcelHelper.Tempsheet is left as it is.
                this.FillRange = null;
                this.TempFillRange = null;
                this.tempBackUpRange = null;
                this.TempOriginalRange = null;
                this.ClearedRange = null;
                this.copyTempRange = null;
                this.OriginalRange = null;
                this.Worksheet = null;
            }
        }
    }
}
