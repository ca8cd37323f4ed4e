using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Windows.Foundation;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Controls;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Documents;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Windows.Devices.Input;
using Windows.UI.Input;
using Windows.ApplicationModel.DataTransfer;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Grid;
using Windows.UI.Xaml.Controls.Primitives;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Represents the FillSeries Controller class.
    /// </summary>
    public partial class FillSeriesController : IFillOptionChanged, IDisposable
    {
        /// <summary>
        /// The grid every method works through: its selection controller, scroll axes, covered
        /// cells, current cell and the workbook behind it. It is set once in the constructor and
        /// never replaced, so the events wired to it stay valid until Dispose unhooks them.
        /// </summary>
        private SpreadsheetGrid spreadsheetGrid;
        /// <summary>
        /// During a drag whose source contains a covered cell, this holds the fill range reached by
        /// the last block step. Each further move steps one whole source height or width from this
        /// range instead of jumping to the pointer cell. The first step of a drag resets it to
        /// OriginalRange.
        /// </summary>
        private GridRangeInfo coveredRange;
        /// <summary>
        /// The part of the fill outside the source: the rows or columns the drag adds, or for a
        /// shrinking drag the cells above or to the left of the source.
        /// IsFillRangeIntersectsMergeCell searches for merged spans only inside this range. It
        /// stays null until a drag first sets it.
        /// </summary>
        private GridRangeInfo extendFillRange;
        /// <summary>
        /// While false, the next block step in a drag starts from OriginalRange. After each step it
        /// is true, so the steps accumulate. PointerReleased sets it back to false, so each new
        /// drag starts from its own source.
        /// </summary>
        private bool keepCoveredRange = false;
        /// <summary>
        /// True once the cells the current fill overwrites have been saved to the scratch sheet.
        /// CopyCells saves only while it is false, so reruns from option changes restore the first
        /// saved content and not an already filled state. Activating another current cell clears
        /// it.
        /// </summary>
        private bool backup = false;
        /// <summary>
        /// The worksheet range outside the source that the fill overwrites, as saved at the first
        /// copy. Option changes clear it and copy copyTempRange back into it before writing again.
        /// Its address is handed to FormulaHelper.OnFillSeries after each fill or option change.
        /// </summary>
        private IRange tempBackUpRange;
        /// <summary>
        /// Same address as tempBackUpRange, but on the scratch sheet, holding the saved cells.
        /// Because the two addresses are equal, a restore copies back to the same position on the
        /// other sheet.
        /// </summary>
        private IRange copyTempRange;
        /// <summary>
        /// Set when ShowHideFillPopup(false) closes an open options popup, and cleared when
        /// ShowHideFillPopup(true) reopens it. A popup the user closed never sets it, so that popup
        /// is not brought back.
        /// </summary>
        private bool fillPopupActivated = false;
        /// <summary>
        /// Name of the option last applied. CopyCells reads it to choose between a full copy, a
        /// formatting-only copy and a copy without formatting, and FillOptionChanged skips a
        /// request equal to it. The initial "Copy" matches none of the names the code compares
        /// against.
        /// </summary>
        internal string fillOption = "Copy";
        /// <summary>
        /// Specifies the worksheet
        /// </summary>
        protected internal IWorksheet Worksheet { get; set; }

        /// <summary>
        /// True while a drag is resizing the fill. ProcessFillSeriesDragSelection sets it on each
        /// active move, and PointerReleased clears it before doing the fill.
        /// </summary>
        internal bool IsFillSelection { get; set; }

        /// <summary>
        /// Set when the pointer moves back into the source. Cleared when a plain drag extends again
        /// along rows or columns. While it is true, CopyCells skips both copy branches, so a
        /// shrinking drag only clears cells and updates the display.
        /// </summary>
        internal bool SelectionClear { get; set; }

        /// <summary>
        /// Marks a shrinking fill. It is set either by a move back into the source or by a
        /// whole-row or whole-column drag that ends inside its source. CopyCells empties
        /// ClearedRange only when this is true, and PointerReleased and each new active move reset
        /// it.
        /// </summary>
        internal bool IsReverseFill { get; set; }

        /// <summary>
        /// Last pointer position during a drag, in grid coordinates. Auto-scroll turns it into a
        /// cell even beyond the grid edge, and CheckClearHeader tests it against the header at
        /// release instead of the release point.
        /// </summary>
        internal Point MouseMovePoint { get; set; }

        /// <summary>
        /// Fill range of the last completed fill, already expanded over merged cells.
        /// FillOptionChanged reruns every option on it. It is cleared when a new drag becomes
        /// active and when another current cell is activated.
        /// </summary>
        internal GridRangeInfo TempFillRange { get; set; }

        /// <summary>
        /// Source range of the last completed fill, expanded over merged cells. Besides feeding
        /// FillOptionChanged, it gives ProcessFillSeries its step for mixed sources and is passed
        /// to PrintStringValue for date output.
        /// </summary>
        internal GridRangeInfo TempOriginalRange { get; set; }

        /// <summary>
        /// Cells that CopyCells empties before copying during a shrinking fill; it is used only
        /// when IsReverseFill is also true. PointerReleased resets it to null on every release.
        /// </summary>
        internal GridRangeInfo ClearedRange { get; set; }

        /// <summary>
        /// Gets or sets the direction of moving.
        /// </summary>
		protected internal MovingDirection MoveDirection { get; set; }
		
        /// <summary>
        /// Specifies FillRange
        /// </summary>
		protected internal GridRangeInfo FillRange { get; set; }
		
        /// <summary>
        /// Specifies OriginalRange.
        /// </summary>
		protected internal GridRangeInfo OriginalRange { get; set; }
        /// <summary>
        /// Gets or sets whether the AllowFillseries option can be used or not.
        /// The default value is true.
        /// </summary>
        public bool AllowFillSeries { get; set; }

        /// <summary>
        /// Get or set whether the FillOption allow to user or not. The default value is true.
        /// </summary>
        public bool ShowFillOptions { get; set; }

        /// <summary>
        /// Helper that computes steps for multi-cell series and writes string and date series
        /// values. It is created in the constructor with this controller and the grid, and Dispose
        /// disposes it.
        /// </summary>
        internal FillSeriesHelper FillSeriesHelper { get; set; }

        /// <summary>
        /// True when FillSeries found more than one run of value kinds in the source.
        /// ProcessFillSeries then moves through single-cell runs in jumps of the whole source size.
        /// It is recomputed on every FillSeries call.
        /// </summary>
        internal bool HasCombination { get; set; }
        
        /// <summary>
        /// Specifies FillOptionPopup
        /// </summary>
		protected internal Popup FillOptionPopup { get; set; }
		
        /// <summary>
        /// Specifies FillOptionListPopup
        /// </summary>
		protected internal Popup FillOptionListPopup { get; set; }

        /// <summary>
        /// Tolerance that HitTest passes to GetLineNearCorner on both axes, so the grip can be hit
        /// slightly away from the exact corner.
        /// </summary>
        private double hitTestPrecision = 4.0d;
        /// <summary>
        /// Pointer position at the press, in grid coordinates. Moves closer to it than the drag
        /// threshold are ignored, and a shrinking drag compares pixel offsets from it to choose
        /// vertical or horizontal.
        /// </summary>
        private Point initialPoint = new Point(0.0, 0.0);
        /// <summary>
        /// Bottom-right cell of the source, set at press. Cell offsets from it decide whether a
        /// drag move or an auto-scroll step acts on rows or on columns.
        /// </summary>
        private RowColumnIndex initialCell;
        /// <summary>
        /// Cell under the pointer at the latest active move. Negative indices mean the pointer is
        /// not over a cell, and that move then keeps the current FillRange.
        /// </summary>
        private RowColumnIndex changedCell;

        /// <summary>
        /// Constructor for FillSeries Controller class.
        /// </summary>
        /// <param name="spreadsheetGrid">SpreadsheetGrid</param>
        public FillSeriesController(SpreadsheetGrid spreadsheetGrid)
        {
            // Defaults are no fill range and no direction, so nothing happens until a press on the
            // grip. AllowFillSeries and ShowFillOptions start true, as documented.
            this.spreadsheetGrid = spreadsheetGrid;
            this.FillRange = null;
            this.IsReverseFill = false;
            this.AllowFillSeries = true;
            this.ShowFillOptions = true;
            this.MoveDirection = MovingDirection.None;
            this.MouseMovePoint = new Point(0, 0);
            this.FillSeriesHelper = new FillSeriesHelper(this, this.spreadsheetGrid);
            // Both popups start without content. The options popup receives a new child at every
            // completed fill.
            this.FillOptionPopup = new Popup();
            this.FillOptionListPopup = new Popup();
            // Must run after the popups exist, because it subscribes to the options popup's
            // PointerMoved. UnWireEvents, called from Dispose, removes the same three handlers.
            this.WireEvents();
        }

        /// <summary>
        /// Closes the options popup on any selection change and leaves the list popup alone. The
        /// options act on the stored ranges of the last fill, which no longer match a new
        /// selection.
        /// </summary>
        void spreadsheetGrid_SelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            if (this.FillOptionPopup != null)
            {
                this.FillOptionPopup.IsOpen = false;
            }
        }

        private void spreadsheetGrid_CurrentCellActivated(object sender, CurrentCellActivatedEventArgs args)
        {
            // Closed before the stored ranges are dropped below, so its options are not left on
            // screen without ranges to act on.
            if (this.FillOptionPopup != null)
            {
                this.FillOptionPopup.IsOpen = false;
            }

            // A new current cell ends the option session. The next fill takes a fresh backup, and
            // stored ranges are dropped so options cannot act on an old fill.
            this.backup = false;
            this.TempOriginalRange = null;
            this.TempFillRange = null;
        }

        /// <summary>
        /// Attached only between PointerPressed and a completed PointerReleased, so it reacts only
        /// to auto-scroll steps of a fill drag. Example for the guard: FillRange rows 3-9 passes,
        /// while a fill touching row 0 or reaching RowCount is left unchanged.
        /// </summary>
        private void AutoScroller_AutoScrollerValueChanged(object sender, AutoScrollerValueChangedEventArgs args)
        {
            // Auto-scroll updates are skipped unless the fill stays within the sheet bounds and
            // below the header.
            if (this.FillRange != null && FillRange.Bottom < spreadsheetGrid.RowCount && FillRange.Right < spreadsheetGrid.ColumnCount && FillRange.Top > 0 && FillRange.Bottom > 0)
            {
                this.UpdateFillRangeOnAutoScrolling(args);
            }
        }

        private void FillOptionPopup_PointerMoved(object sender, PointerRoutedEventArgs e)
        {
            Window.Current.CoreWindow.PointerCursor = new Windows.UI.Core.CoreCursor(Windows.UI.Core.CoreCursorType.Arrow, 1);
        }

        /// <summary>
        /// To update the fill range while auto scrolling.
        /// </summary>
        /// <param name="e">AutoScrollerValueChangedEventArgs</param>
        void UpdateFillRangeOnAutoScrolling(AutoScrollerValueChangedEventArgs e)
        {
            // The cell under the last pointer position is used even when it lies outside the
            // visible cells, because auto-scroll continues while the pointer is beyond the grid
            // edge.
            RowColumnIndex rcIndex = this.spreadsheetGrid.PointToCellRowColumnIndexOutsideCells(this.MouseMovePoint, true);

            // Cell distances from the grip: despite the names, xDiff counts rows and yDiff counts
            // columns. Example: grip at row 5, column 3 and pointer at row 9, column 4 give 4 and
            // 1, so only row scrolling changes the fill.
            int xDiff = Math.Abs(rcIndex.RowIndex - this.initialCell.RowIndex);
            int yDiff = Math.Abs(rcIndex.ColumnIndex - this.initialCell.ColumnIndex);

                // The dominant axis decides which scroll events resize the fill. Each event moves
                // one edge of the source to the scrolled row or column.
                if (xDiff > yDiff)
                {
                    // Scrolling down: e.RowColumnIndex is the row scrolled to. Example: source
                    // rows 3-5 and row 12 give rows 3-12. Row 4 gives rows 4-5, because a scrolled
                    // row inside the source becomes the new top.
                    if (e.IsLineDown)
                    {
                        if (e.RowColumnIndex.RowIndex <= this.OriginalRange.Bottom)
                            this.FillRange = GridRangeInfo.Cells(e.RowColumnIndex.RowIndex, OriginalRange.Left, OriginalRange.Bottom, OriginalRange.Right);
                        else
                            this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, OriginalRange.Left, e.RowColumnIndex.RowIndex, OriginalRange.Right);
                        // Only one scroll direction is applied per event; the up branch reaches
                        // the same end by leaving the if-chain.
                        return;
                    }
                    else if (e.IsLineUp)
                    {
                        // Scrolling up mirrors scrolling down. Example: source rows 10-12 and row
                        // 4 give rows 4-12. Row 11 gives rows 10-11, the scrolled row becoming the
                        // new bottom.
                        if (e.RowColumnIndex.RowIndex >= this.OriginalRange.Top)
                            this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, OriginalRange.Left, e.RowColumnIndex.RowIndex, OriginalRange.Right);
                        else
                            this.FillRange = GridRangeInfo.Cells(e.RowColumnIndex.RowIndex, OriginalRange.Left, OriginalRange.Bottom, OriginalRange.Right);
                    }

                }
                else
                {
                    // Horizontal steps apply the same rule to columns. Example: source columns 2-3
                    // and column 9 give columns 2-9 when scrolling right; column 1 gives columns
                    // 1-3 when scrolling left.
                    if (e.IsLineRight)
                    {
                        if (e.RowColumnIndex.ColumnIndex <= this.OriginalRange.Right)
                            this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, e.RowColumnIndex.ColumnIndex, OriginalRange.Bottom, OriginalRange.Right);
                        else
                            this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, OriginalRange.Left, OriginalRange.Bottom, e.RowColumnIndex.ColumnIndex);
                        return;
                    }
                    else if (e.IsLineLeft)
                    {
                        if (e.RowColumnIndex.ColumnIndex >= this.OriginalRange.Left)
                            this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, OriginalRange.Left, OriginalRange.Bottom, e.RowColumnIndex.ColumnIndex);
                        else
                            this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, e.RowColumnIndex.ColumnIndex, OriginalRange.Bottom, OriginalRange.Right);
                    }
                }
        }

        /// <summary>
        /// Reports the option last applied, as set on release or by FillOptionChanged.
        /// </summary>
        internal string GetFilloption()
        {
            return this.fillOption;
        }

        /// <summary>
        /// PointerPressed event handler
        /// </summary>
        /// <param name="e">PointerRoutedEventArgs</param>
        /// <returns>bool</returns>
		protected internal bool PointerPressed(PointerRoutedEventArgs e)
        {
            // Mouse input returns false here, so these pointer methods act only for touch and pen.
            if (e.Pointer.PointerDeviceType == PointerDeviceType.Mouse)
                return false;
            // HitTest requires a single selected range that is not a table, with the pointer on
            // its bottom-right grip. A press anywhere else, or with AllowFillSeries false, returns
            // false without touching any state.
            if (this.HitTest(e))
            {
                if (AllowFillSeries)
                {
                    // Captured at press. IsPasswordProtected, AddCoveredCellsIntoGrid and
                    // IsFillRangeIntersectsMergeCell read this field later instead of looking up
                    // the active sheet again.
                    this.Worksheet = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet;

                    // The source stays fixed for the whole drag, and every FillRange is built from
                    // it. PointerReleased sets it to null, which also ends the drag shortcut in
                    // HitTest.
                    this.OriginalRange = spreadsheetGrid.SelectedRanges.ActiveRange;
                    // Grid-relative position; ProcessFillSeriesDragSelection measures movement in
                    // the same space.
                    this.initialPoint = e.GetCurrentPoint(spreadsheetGrid).Position;
                    // The bottom-right cell of the source is the grip cell that drag offsets are
                    // measured from.
                    this.initialCell = new RowColumnIndex(this.OriginalRange.Bottom, this.OriginalRange.Right);
                    // Auto-scroll is hooked on press and unhooked on release, so scrolling resizes
                    // the fill only during a drag.
                    this.spreadsheetGrid.AutoScroller.AutoScrollerValueChanged += new GridAutoScroller.AutoScrollerValueChangedEventHandler(this.AutoScroller_AutoScrollerValueChanged);
                    // True marks the press as the start of a fill drag.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Check the password protect status of the sheet
        /// </summary>
        /// <param name="range">Range</param>
        /// <returns>True/False</returns>
        private async Task<bool> IsPasswordProtected(IRange range)
        {
            // Only protected sheets are checked. The whole range is tested first, then each cell,
            // so a single locked cell blocks the fill.
            if (Worksheet.IsPasswordProtected)
            {
                if (range.CellStyle.Locked)
                {
                    // PointerReleased awaits this method, so the selection is restored only after
                    // the awaited message call has completed.
                    await this.spreadsheetGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, Helpers.MessageBoxType.OK);
                    return true;
                }
                else if (range.Cells.FirstOrDefault(Range => Range.CellStyle.Locked) != null)
                {
                        await this.spreadsheetGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, Helpers.MessageBoxType.OK);
                        return true;
                }
            }
            // Unprotected sheets, and protected sheets where no fill cell is locked, return false
            // and the fill proceeds.
            return false;
        }

        /// <summary>
        /// PointerReleased event handler
        /// </summary>
        /// <param name="e">PointerRoutedEventArgs</param>
        /// <returns>bool</returns>
		protected internal async Task<bool> PointerReleased(PointerRoutedEventArgs e)
        {
            if (e.Pointer.PointerDeviceType == PointerDeviceType.Mouse)
                return false;
            // Read relative to the container; only its IsLeftButtonPressed flag is used.
            var point = e.GetCurrentPoint(this.spreadsheetGrid.Container);

            // Requires a FillRange from an active drag and a lifted contact. A release that never
            // produced a FillRange skips all fill work but still runs the reset at the end.
            if (this.FillRange != null && !point.Properties.IsLeftButtonPressed)
            {
                // Cleared before any await, so the drag no longer counts as active while the
                // protection message may be showing.
                this.IsFillSelection = false;
                // A drag that ends over the header right next to the source, in line with it, is
                // treated as no fill; FillRange is reset to the source.
                if (this.CheckClearHeader(this.OriginalRange))
                {
                    FillRange = OriginalRange;
                }

                // Clears the drag highlight. Below, exactly one of OriginalRange or FillRange is
                // added back, depending on the protection check.
                this.spreadsheetGrid.SelectionController.ClearSelection();
                // Removes the auto-scroll handler that PointerPressed attached for this drag.
                this.spreadsheetGrid.AutoScroller.AutoScrollerValueChanged -= new GridAutoScroller.AutoScrollerValueChangedEventHandler(this.AutoScroller_AutoScrollerValueChanged);

                var wrk = this.spreadsheetGrid.Worksheet;

                // The whole fill area, source included, converted from grid indices to an Excel
                // address. It is used for the protection check, for the undo snapshot and for the
                // series decision.
                var excelRange = wrk.Range[GridExcelHelper.ConvertGridRangeToExcelRange(FillRange, spreadsheetGrid)];
                // When the sheet is protected and any fill cell is locked, the fill is abandoned
                // and the original selection is put back.
                if (await this.IsPasswordProtected(excelRange))
                    this.spreadsheetGrid.SelectionController.AddSelection(this.OriginalRange);
                else
                {
                    // Ctrl is read at release, not at press, and it changes which sources become a
                    // series below.
                    bool control = SelectionHelper.CheckControlKeyPressed();
                    this.spreadsheetGrid.SelectionController.AddSelection(this.FillRange);

                    // Source range for the undo snapshot, taken alongside the fill range.
                    var excelOriginalRange = wrk.Range[GridExcelHelper.ConvertGridRangeToExcelRange(OriginalRange, spreadsheetGrid)];
                    WeltaTro spreadsheet = spreadsheetGrid.Spreadsheet;
                    // Undo snapshots of both the source and the target are recorded as one
                    // transaction before any cell changes, so a single undo reverts the whole
                    // fill.
                    spreadsheet.HistoryManager.BeginTransaction("CopyFillSeries");
                    // With history disabled the transaction is still begun and committed, but it
                    // holds no commands.
                    if (spreadsheet.HistoryManager.Enabled)
                    {
                        spreadsheet.HistoryManager.Push(new HistoryCopyFillSeriesCommand(excelOriginalRange, spreadsheet));
                        spreadsheet.HistoryManager.Push(new HistoryCopyFillSeriesCommand(excelRange, spreadsheet));
                    }
                    spreadsheet.HistoryManager.CommitTransaction();

                    // Ranges are expanded to cover whole merged cells before copying, and the Temp
                    // copies keep them so the popup can redo the fill after the working fields are
                    // cleared below.
                    this.FillRange = GridExcelHelper.GetExpandRange(this.FillRange, this.spreadsheetGrid);
                    // The source is expanded too, so the copy below and every later option work on
                    // whole merged blocks on both sides.
                    this.OriginalRange = GridExcelHelper.GetExpandRange(this.OriginalRange, this.spreadsheetGrid);
                    // Set before CopyCells so that the formatting-only and values-only branches
                    // are not taken on the first fill.
                    this.fillOption = "CopyCells";
                    this.TempFillRange = this.FillRange;
                    this.TempOriginalRange = this.OriginalRange;
                    // The fill always starts as a plain copy with ExcelCopyRangeOptions.All. If
                    // the check below chooses a series, FillOptionChanged then writes series
                    // values over the copied cells.
                    CopyCells(this.OriginalRange, this.FillRange);

                    IWorksheet Sheet = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet;
                    // dateCheck feeds the series decision below. Example without Ctrl: a source
                    // holding "Item1", over a fill range without numbers, sets it and the fill
                    // becomes a series; "Item" alone leaves it false.
                    bool dateCheck = false;
                    for (int IndexRow = this.OriginalRange.Top; IndexRow <= this.OriginalRange.Bottom; IndexRow++)
                    {
                        // Only source cells are scanned. The HasNumber test is on the fill range,
                        // so its result is the same for every cell.
                        for (int IndexColumn = this.OriginalRange.Left; IndexColumn <= this.OriginalRange.Right; IndexColumn++)
                        {
                            string value = Sheet[IndexRow, IndexColumn].Value;
                            // Only when the fill target holds no numbers: any source text starting
                            // or ending with a digit marks the source as series-capable.
                            if (!excelRange.HasNumber && !string.IsNullOrEmpty(value))
                            {
                                // Only the first and last characters are tested. Example: "3rd"
                                // and "Q4" qualify, "a1b" does not.
                                if (char.IsDigit(value[value.Length - 1]) || char.IsDigit(value.First()))
                                {
                                    dateCheck = true;
                                }
                            }
                        }
                    }

                    // Without Ctrl, dates, digit-edged text, or numbers in a multi-cell source
                    // switch straight to FillSeries. With Ctrl, only a single numeric cell does.
                    // All other cases stay as a plain copy.
                    if ((!control && (excelRange.HasDateTime || dateCheck || (excelRange.HasNumber && (this.OriginalRange.Height > 1 || this.OriginalRange.Width > 1)))) || (control && excelRange.HasNumber && this.OriginalRange.Height == 1 && this.OriginalRange.Width == 1))
                        this.FillOptionChanged("FillSeries");

                    // tempBackUpRange holds the area of the last saved backup, and its grid range
                    // is passed to FormulaHelper.OnFillSeries. The check skips the call only when
                    // no backup has been saved yet.
                    if (this.tempBackUpRange != null)
                    {
                        FormulaHelper.OnFillSeries(this.spreadsheetGrid, GridExcelHelper.ConvertExcelRangeToGridRange(this.tempBackUpRange));
                    }
                    // The clipboard is emptied so a later paste does not use data left over from
                    // the fill.
                    Clipboard.Clear();
                    // A new FillDropDownItem for the grid replaces the popup's child on every
                    // completed fill, before the popup is opened or closed below.
                    this.FillOptionPopup.Child = new FillDropDownItem(this.spreadsheetGrid);
                    // The options popup only appears when the fill reaches outside the source
                    // range.
                    if (this.ShowFillOptions && !this.OriginalRange.Contains(this.FillRange))
                    {
                        // CopyCells has already set IsOpen to true, so this branch decides the
                        // final state. Example: source A1:A2 filled to A1:A5 keeps the popup open;
                        // a fill that ends on A1:A2 closes it.
                        this.FillOptionPopup.IsOpen = true;
                    }
                    else
                    {
                        this.FillOptionPopup.IsOpen = false;
                    }
                }
                // Redraws so the new selection and the copied or series values appear, whether or
                // not the fill was refused.
                this.spreadsheetGrid.InvalidateVisual();
                excelRange = null;
                wrk = null;
            }

            // Drag state is reset on every release, whether or not a fill happened. Temp ranges
            // stay set for option changes.
            this.IsReverseFill = false;
            this.SelectionClear = false;
            this.keepCoveredRange = false;
            this.OriginalRange = null;
            this.FillRange = null;
            this.ClearedRange = null;
            // The result is always false; all work is done through side effects.
            return false;
        }

        /// <summary>
        /// Sets the list popup's offsets without changing whether it is open;
        /// ResetFillPopupPosition computes the values.
        /// </summary>
        internal void ShowFillOptionListPopup(double vOffset, double hOffset)
        {
            if (this.FillOptionListPopup != null)
            {
                this.FillOptionListPopup.VerticalOffset = vOffset;
                this.FillOptionListPopup.HorizontalOffset = hOffset;
            }
        }

        /// <summary>
        /// Moves the options popup only; opening and closing are left to the callers.
        /// </summary>
        internal void ShowFillOptionPopup(double vOffset, double hOffset)
        {
            try
            {
                // Offsets are reset to zero first so the new values are always applied. Any
                // failure during repositioning is ignored.
                this.FillOptionPopup.VerticalOffset = 0;
                this.FillOptionPopup.HorizontalOffset = 0;
                this.FillOptionPopup.VerticalOffset = vOffset;
                this.FillOptionPopup.HorizontalOffset = hOffset;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes only the options popup and leaves the list popup as it is.
        /// </summary>
        internal void HidePopup()
        {
            if (this.FillOptionPopup != null)
            {
                this.FillOptionPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Hiding closes both popups but remembers only the options popup, so showing again
        /// restores that one. Example: an open options popup that is hidden and then shown comes
        /// back; one the user closed before the hide stays closed.
        /// </summary>
        internal void ShowHideFillPopup(bool show)
        {
            if (show)
            {
                // Reopens the popup only if it was hidden by the hide call below, not if it had
                // been closed by the user.
                if (this.FillOptionPopup != null && !this.FillOptionPopup.IsOpen && fillPopupActivated)
                {
                    this.FillOptionPopup.IsOpen = true;
                    fillPopupActivated = false;
                }
            }
            else
            {
                if (this.FillOptionPopup != null && this.FillOptionPopup.IsOpen)
                {
                    this.FillOptionPopup.IsOpen = false;
                    fillPopupActivated = true;
                }

                if (this.FillOptionListPopup != null && this.FillOptionListPopup.IsOpen)
                    this.FillOptionListPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Repositions both popups beside the active selection, using its rectangle, the
        /// container's scroll offsets and the xPos and yPos adjustments. Some branches also scroll
        /// the grid so the corner has room. Whole-row and whole-column selections return before the
        /// final reopen.
        /// </summary>
        internal void ResetFillPopupPosition(double xPos, double yPos)
        {
            double verticalOffset = 0;
            double horizontalOffset = 0;
            // Every offset below subtracts these values from the rectangle-based position.
            verticalOffset = this.spreadsheetGrid.Container.VerticalOffset;
            horizontalOffset = this.spreadsheetGrid.Container.HorizontalOffset;
            GridRangeInfo range = spreadsheetGrid.SelectedRanges.ActiveRange;
            Rect rect = spreadsheetGrid.SelectionController.SelectedCellsRect;
            bool popupIsOpen = false;
            if (FillOptionPopup.IsOpen)
                popupIsOpen = true;

            // The list popup is placed below the grip when there is room. Otherwise it goes above,
            // with the offset chosen by the number of visible items.
            if (this.FillOptionListPopup.Child != null)
            {
                // Room below means the selection ends more than 8 rows above the last visible body
                // row and its right column is not past the last visible column.
                if (range.Bottom < this.spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex - 8 && range.Right <= this.spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex)
                {
                    ShowFillOptionListPopup((rect.Bottom + yPos + 40) - verticalOffset, rect.Right + xPos - 134 - horizontalOffset);
                }
                else
                {
                    int count = 0;
                    // Counts the visible ListBox entries and picks the upward offset from that
                    // count. Any count other than 3, 4, 7 or 8 leaves the list popup where it was.
                    foreach (var item in ((this.FillOptionListPopup.Child as ListBox).Items))
                    {
                        if ((item as ListBoxItem).Visibility == Visibility.Visible)
                            count++;
                    }
                    if (count == 3)
                        ShowFillOptionListPopup(rect.Bottom + yPos - 135 - verticalOffset, rect.Right + xPos - 134 - horizontalOffset);
                    else if (count == 4)
                        ShowFillOptionListPopup(rect.Bottom + yPos - 190 - verticalOffset, rect.Right + xPos - 136 - horizontalOffset);
                    else if (count == 7)
                        ShowFillOptionListPopup(rect.Bottom + yPos - 307 - verticalOffset, rect.Right + xPos - 136 - horizontalOffset);
                    else if (count == 8)
                        ShowFillOptionListPopup(rect.Bottom + yPos - 380 - verticalOffset, rect.Right + xPos - 136 - horizontalOffset);
                }
            }
            // Whole-row selections anchor the popup to the pointer's X position; whole-column
            // selections anchor it to its Y position.
            if (range.IsRows || (range.Left == 1 && range.Right + 1 == this.spreadsheetGrid.ColumnCount))
            {
                // Rows that span column 1 to the last column count as whole rows. Both popups are
                // placed and the method returns here, so the reopen at the end does not run for
                // these selections.
                ShowFillOptionPopup(rect.Bottom + yPos - verticalOffset, xPos - horizontalOffset);
                ShowFillOptionListPopup(rect.Bottom + yPos + 30 - verticalOffset, xPos + 22 - horizontalOffset);
                return;
            }
            else if (range.IsCols || (range.Top == 1 && range.Bottom + 1 == this.spreadsheetGrid.RowCount))
            {
                // Whole-column selections, including columns that span row 1 to the last row, also
                // place both popups and return early.
                ShowFillOptionPopup(yPos - verticalOffset, rect.Right + xPos - horizontalOffset);
                ShowFillOptionListPopup(yPos + 55 - verticalOffset, rect.Right + xPos - 134 - horizontalOffset);
                return;
            }
            else if (range.Bottom <= this.spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex - 1 && range.Right <= this.spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex - 1)
            {
                // The corner is at least one line inside the visible rows and columns, so the
                // popup goes at the rectangle's bottom-right without any scrolling.
                spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(rect.Bottom + yPos - verticalOffset, rect.Right + xPos - horizontalOffset);
            }
            else if (range.Bottom + 10 < this.spreadsheetGrid.RowCount && range.Right + 10 < this.spreadsheetGrid.ColumnCount)
            {
                // On both axes at least 10 lines remain before the end of the sheet here, so the
                // grid can be scrolled to make room before the popup is placed.
                if (range.Right >= this.spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex && range.Bottom < this.spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex - 2)
                {
                    // Scrolls right by ViewSize divided by 200 columns. Example: a ViewSize of
                    // 1000 scrolls to 5 columns past the range.
                    spreadsheetGrid.ScrollInView(new RowColumnIndex(range.Top, range.Right + ((int)(spreadsheetGrid.ScrollColumns.ViewSize / 200))));
                    spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(rect.Bottom + yPos - verticalOffset, rect.Right + xPos - horizontalOffset);
                }
                else if (range.Bottom >= this.spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex - 2 && range.Right < this.spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex)
                {
                    // Scrolls down by ViewSize divided by 70 rows. Example: a ViewSize of 700
                    // scrolls to 10 rows past the range.
                    spreadsheetGrid.ScrollInView(new RowColumnIndex(range.Bottom + ((int)(spreadsheetGrid.ScrollRows.ViewSize / 70)), range.Right));
                    spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(rect.Bottom + yPos - verticalOffset, rect.Right + xPos - horizontalOffset);
                }
                else
                {
                    // Both edges are near the visible limit, so both extra amounts are applied in
                    // one scroll.
                    spreadsheetGrid.ScrollInView(new RowColumnIndex(range.Bottom + ((int)(spreadsheetGrid.ScrollRows.ViewSize / 70)), range.Right + ((int)(spreadsheetGrid.ScrollColumns.ViewSize / 200))));
                    spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(rect.Bottom + yPos - verticalOffset, rect.Right + xPos - horizontalOffset);
                }
            }
            else if (range.Bottom == this.spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex && range.Right == this.spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex)
            {
                // The corner lies exactly on the last visible row and column. Instead of
                // scrolling, the popup is shifted up and left by fixed amounts.
                spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(rect.Bottom + yPos - 124 - verticalOffset, rect.Right + xPos - 47 - horizontalOffset);
            }
            else if (range.Bottom == this.spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex && range.Right <= this.spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex - 1)
            {
                spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(rect.Bottom + yPos - 124 - verticalOffset, rect.Right + xPos - 10 - horizontalOffset);
            }
            else if (range.Right == this.spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex && range.Bottom <= this.spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex - 1)
            {
                // The corner is on the last visible column but above the last visible row, so the
                // popup is placed at the bottom-right, as for a fully visible corner.
                spreadsheetGrid.FillSeriesController.ShowFillOptionPopup(rect.Bottom + yPos - verticalOffset, rect.Right + xPos - horizontalOffset);
            }

            // Moving the popup can close it, so an open popup is reopened.
            if (popupIsOpen)
                FillOptionPopup.IsOpen = true;
        }

        /// <summary>
        /// Extends a whole-row or whole-column source. Pointing inside the source gives a reverse
        /// (shrinking) fill; outside it grows by whole rows or columns. Row or column 0 is the
        /// header and is never a target.
        /// </summary>
        private void FillHeaderSelection(RowColumnIndex cell, GridRangeInfo OriginalRange)
        {
            // Pointer inside the source: the source must be whole rows or whole columns, and the
            // pointer line inside it. Example: rows 3-8 selected with the pointer on row 5 give
            // FillRange rows 3-5 as a reverse fill.
            if (OriginalRange.Contains(GridRangeInfo.Cell(cell.RowIndex, cell.ColumnIndex)))
            {
                if (OriginalRange.IsRows)
                {
                    if (cell.RowIndex <= OriginalRange.Bottom)
                    {
                        this.MoveDirection = MovingDirection.Up;
                        this.extendFillRange = GridRangeInfo.Rows(cell.RowIndex, OriginalRange.Top - 1);
                        this.FillRange = GridRangeInfo.Row(OriginalRange.Top).UnionRange(GridRangeInfo.Row(cell.RowIndex));
                        this.IsReverseFill = true;
                    }
                }
                else if (OriginalRange.IsCols)
                {
                    if (cell.ColumnIndex <= OriginalRange.Right)
                    {
                        this.MoveDirection = MovingDirection.Left;
                        this.extendFillRange = GridRangeInfo.Cols(cell.ColumnIndex, OriginalRange.Left - 1);
                        this.FillRange = GridRangeInfo.Col(OriginalRange.Left).UnionRange(GridRangeInfo.Col(cell.ColumnIndex));
                        this.IsReverseFill = true;
                    }
                }
            }
            else
            {
                // Pointer outside the source: FillRange grows from the source to the pointer line,
                // and extendFillRange holds only the added lines. Example: rows 3-4 with the
                // pointer on row 9 give FillRange rows 3-9 and extension rows 5-9.
                if (OriginalRange.IsRows)
                {
                    if (cell.RowIndex > OriginalRange.Bottom)
                    {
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
            // Redraws on every call, even when no case matched and FillRange kept its earlier
            // value.
            this.spreadsheetGrid.InvalidateVisual();

        }

        /// <summary>
        /// To copy the cells.
        /// </summary>
        /// <param name="oldRange">original range</param>
        /// <param name="newRange">FillRange range</param>
		protected virtual void CopyCells(GridRangeInfo oldRange, GridRangeInfo newRange)
        {
            // Ensure any current cell is out of edit mode before we start the fill process.
            if (spreadsheetGrid.CurrentCell.IsEditing)
            {
                spreadsheetGrid.CurrentCell.EndEdit(true);
            }

            // An unchanged range is a no-op. This is also the case when a drag ends back over the
            // source.
            if (oldRange.Equals(newRange))
                return;
            // Both ranges come from the sheet active at call time, converted from grid indices to
            // Excel addresses.
            IRange originalRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(oldRange, spreadsheetGrid)];
            IRange fillRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(newRange, spreadsheetGrid)];

            // A shrinking drag (reverse fill) empties the cells it no longer covers before
            // copying, so their old content does not stay behind.
            if (this.ClearedRange != null && this.IsReverseFill)
            {
                // The cleared cells are redrawn at once, before the merge check can return early.
                this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(this.ClearedRange, spreadsheetGrid)].Clear(true);
                this.spreadsheetGrid.InvalidateCell(this.ClearedRange, true);
            }

            // A fill that would split a merged block is cancelled here and the original selection
            // is restored. Nothing is copied.
            if (this.IsFillRangeIntersectsMergeCell())
            {
                // Restores the source as the selection, so a refused fill leaves no fill highlight
                // behind.
                this.spreadsheetGrid.SelectionController.ClearSelection();
                this.spreadsheetGrid.SelectionController.AddSelection(this.OriginalRange);
                return;
            }
            // Pasting a non-merged source over merged target cells removes the grid's covered-cell
            // spans first, so the copied cells are not drawn as merged.
            if (fillRange.IsMerged && !originalRange.IsMerged)
            {
                this.spreadsheetGrid.CoveredCells.Clear(newRange);
            }

            // One hidden scratch worksheet is created lazily and kept in a shared helper field, so
            // every later fill reuses it instead of adding sheets.
            if (GridExcelHelper.Tempsheet == null)
            {
                // The sheet is created under a fixed name in the current workbook the first time
                // any fill copies.
                GridExcelHelper.Tempsheet = spreadsheetGrid.Spreadsheet.Workbook.Worksheets.Create("Copy$Temp");
            }

            if (!oldRange.Equals(newRange))
            {
                // All is passed by the default branches; the formatting-only and values-only
                // branches choose their own options.
                ExcelCopyRangeOptions options = ExcelCopyRangeOptions.All;
                // Both axis branches follow one plan: save the added cells once, then copy the
                // source as whole blocks plus a leading remainder. With MoveDirection None neither
                // branch runs, but the updates after the branches still do.
                if (MoveDirection == MovingDirection.Down || MoveDirection == MovingDirection.Up)
                {
                    if (!this.SelectionClear)
                    {
                        // Heights count cells inclusively, so rows 2-3 give 2.
                        int originalHeight = oldRange.Bottom - oldRange.Top + 1;
                        int fillingHeight = newRange.Bottom - newRange.Top + 1;
                        int updranghnt;
                        // Number of rows added beyond the source. Example: source rows 2-3 filled
                        // down to row 8 gives 8 - 4 + 1 = 5.
                        if (MoveDirection == MovingDirection.Down)
                            updranghnt = newRange.Bottom - (oldRange.Bottom + 1) + 1;
                        else
                            updranghnt = oldRange.Top - newRange.Top;

                        // Remainder of the fill height over the source height. Zero means the
                        // source tiles the fill exactly and a single CopyTo is enough. Example:
                        // source rows 2-3 (height 2) dragged down to row 8 gives a fill height of
                        // 7 and a remainder of 1.
                        int totalRange = fillingHeight % originalHeight;

                        IRange originalCopyRange = null;
                        // The cells about to be overwritten are saved to the scratch sheet only
                        // once per fill. Later option changes restore from that copy before
                        // rewriting, so switching options never stacks results. The flag is reset
                        // when another cell becomes current.
                        if (!this.backup)
                        {
                            // Only cells outside the source are saved, because the source is not
                            // overwritten. Example: source rows 2-3 filled down to row 8 saves
                            // rows 4-8.
                            GridRangeInfo TempBackUpRange;
                            if (newRange.IsRows)
                            {
                                if (MoveDirection == MovingDirection.Down)
                                {
                                    TempBackUpRange = GridRangeInfo.Rows(oldRange.Bottom + 1, newRange.Bottom);

                                }
                                else
                                {
                                    TempBackUpRange = GridRangeInfo.Rows(oldRange.Top - 1, newRange.Top);
                                }
                            }
                            else
                            {
                                if (MoveDirection == MovingDirection.Down)
                                {
                                    TempBackUpRange = GridRangeInfo.Cells(oldRange.Bottom + 1, newRange.Left, newRange.Bottom, newRange.Right);
                                }
                                else
                                {
                                    TempBackUpRange = GridRangeInfo.Cells(newRange.Top, newRange.Left, oldRange.Top - 1, newRange.Right);
                                }
                            }
                            this.tempBackUpRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(TempBackUpRange, spreadsheetGrid)];
                            // Same address on the scratch sheet, so a restore copies back to the
                            // same position.
                            this.copyTempRange = GridExcelHelper.Tempsheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(TempBackUpRange, spreadsheetGrid)];
                            // The scratch area is cleared first, so leftovers from an earlier fill
                            // cannot be restored into this one.
                            copyTempRange.Clear();
                            if (MoveDirection == MovingDirection.Down)
                                this.tempBackUpRange.CopyTo(this.copyTempRange, ExcelCopyRangeOptions.All);
                            else
                                this.tempBackUpRange.CopyTo(this.copyTempRange);
                            // Set once per fill, so later option changes skip this block and
                            // restore from the same saved copy.
                            backup = true;
                        }

                        // Example: source rows 2-3 filled down to row 7 give a fill height of 6
                        // and a remainder of 0, so this path handles the fill.
                        if (totalRange == 0)
                        {
                            // Formatting-only and values-only modes first put the saved cell
                            // contents back, then copy just styles or just values from the source.
                            // This undoes whatever the previous option wrote into the fill area.
                            if (this.fillOption == "FillFormattingOnly")
                            {
                                this.tempBackUpRange.Clear();
                                this.copyTempRange.CopyTo(this.tempBackUpRange);
                                // The same added-cell area as the backup. The styles-only copy
                                // targets it, so the values just restored stay in place.
                                GridRangeInfo TempBackUp;
                                if (newRange.IsRows)
                                {
                                    if (MoveDirection == MovingDirection.Down)
                                    {
                                        TempBackUp = GridRangeInfo.Rows(oldRange.Bottom + 1, newRange.Bottom);
                                    }
                                    else
                                    {
                                        TempBackUp = GridRangeInfo.Rows(oldRange.Top - 1, newRange.Top);
                                    }
                                }
                                else
                                {
                                    if (MoveDirection == MovingDirection.Down)
                                    {
                                        TempBackUp = GridRangeInfo.Cells(oldRange.Bottom + 1, newRange.Left, newRange.Bottom, newRange.Right);
                                    }
                                    else
                                    {
                                        TempBackUp = GridRangeInfo.Cells(oldRange.Top - 1, newRange.Left, newRange.Top, newRange.Right);
                                    }
                                }
                                originalCopyRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(TempBackUp, spreadsheetGrid)];
                                // CopyStyles takes only formatting from the source and applies it
                                // over the values just restored from the backup.
                                originalRange.CopyTo(originalCopyRange, ExcelCopyRangeOptions.CopyStyles);
                            }
                            else if (this.fillOption == "FillWithoutFormatting")
                            {
                                this.tempBackUpRange.Clear();
                                this.copyTempRange.CopyTo(this.tempBackUpRange);
                                // Copies values and formulas only, over the whole fill range
                                // including the source.
                                this.CopyToRange(originalRange, fillRange, ExcelCopyRangeOptions.None);
                            }
                            else
                                originalRange.CopyTo(fillRange, options);
                        }
                        else
                        {
                            if (newRange.IsRows)
                            {
                                // The added rows exceed one source block. Whole blocks are written
                                // first, then the first remainder rows of the source go into the
                                // trailing rows. Example: source rows 2-3 filled to row 8 with
                                // remainder 1: rows 4-7 take the whole source, row 8 takes row 2.
                                if (updranghnt > originalHeight)
                                {
                                    GridRangeInfo originalGridRange;
                                    GridRangeInfo targetGridRange;
                                    GridRangeInfo originalGridRange1;
                                    if (MoveDirection == MovingDirection.Down)
                                    {
                                        originalGridRange = GridRangeInfo.Rows(oldRange.Bottom + 1, newRange.Bottom - totalRange);
                                        targetGridRange = GridRangeInfo.Rows(originalGridRange.Bottom + 1, newRange.Bottom);
                                        originalGridRange1 = GridRangeInfo.Rows(oldRange.Top, oldRange.Top + totalRange - 1);
                                    }
                                    else
                                    {
                                        targetGridRange = GridRangeInfo.Rows(newRange.Top, newRange.Top + totalRange - 1);
                                        originalGridRange = GridRangeInfo.Rows(targetGridRange.Bottom + 1, oldRange.Top - 1);
                                        // When filling Up, the partial block sits at the top of
                                        // the fill and is taken from the bottom of the source, so
                                        // the series stays continuous next to the source.
                                        originalGridRange1 = GridRangeInfo.Rows(oldRange.Bottom, oldRange.Bottom - totalRange + 1);
                                    }
                                    // The three ranges are the area for whole blocks, the area for
                                    // the remainder, and the slice of the source that feeds the
                                    // remainder.
                                    IRange originalCopyRange1 = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(originalGridRange, spreadsheetGrid)];
                                    IRange targetCopyRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(targetGridRange, spreadsheetGrid)];
                                    IRange targetCopyRange1 = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(originalGridRange1, spreadsheetGrid)];
                                    if (this.fillOption == "FillFormattingOnly")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        // Styles only: whole blocks come from the full source,
                                        // then the remainder from the source slice, both over
                                        // cells restored from the backup.
                                        originalRange.CopyTo(originalCopyRange1, ExcelCopyRangeOptions.CopyStyles);
                                        targetCopyRange1.CopyTo(targetCopyRange, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (this.fillOption == "FillWithoutFormatting")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        // Values only, routed through CopyToRange so formulas get
                                        // adjusted references.
                                        CopyToRange(originalRange, originalCopyRange1, ExcelCopyRangeOptions.None);
                                        CopyToRange(targetCopyRange1, targetCopyRange, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        // Default: All for the whole blocks. The remainder uses
                                        // CopyTo's default options when going Down and All when
                                        // going Up.
                                        originalRange.CopyTo(originalCopyRange1, options);
                                        if (MoveDirection == MovingDirection.Down)
                                            targetCopyRange1.CopyTo(targetCopyRange);
                                        else
                                            targetCopyRange1.CopyTo(targetCopyRange, options);
                                    }
                                }
                                else
                                {
                                    // The added rows fit within one source block, so only the
                                    // leading updranghnt rows of the source are copied. Example:
                                    // source rows 2-4 filled to row 6 copies rows 2-3 into rows
                                    // 5-6.
                                    GridRangeInfo originalGridRange;
                                    GridRangeInfo targetGridRange;
                                    if (MoveDirection == MovingDirection.Down)
                                    {
                                        // Here originalGridRange is the destination and
                                        // targetGridRange is the source slice, the reverse of what
                                        // the names suggest; the copies below write target into
                                        // original.
                                        originalGridRange = GridRangeInfo.Rows(oldRange.Bottom + 1, newRange.Bottom);
                                        targetGridRange = GridRangeInfo.Rows(oldRange.Top, oldRange.Top + updranghnt - 1);
                                    }
                                    else
                                    {
                                        // Going Up, the slice starts at the source bottom, which
                                        // is the source row next to the fill.
                                        originalGridRange = GridRangeInfo.Rows(newRange.Top, newRange.Top + updranghnt - 1);
                                        targetGridRange = GridRangeInfo.Rows(oldRange.Bottom, oldRange.Bottom - updranghnt + 1);
                                    }
                                    IRange originalCopyRange1 = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(originalGridRange, spreadsheetGrid)];
                                    IRange targetCopyRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(targetGridRange, spreadsheetGrid)];
                                    if (this.fillOption == "FillFormattingOnly")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        targetCopyRange.CopyTo(originalCopyRange1, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (this.fillOption == "FillWithoutFormatting")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        CopyToRange(targetCopyRange, originalCopyRange1, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        targetCopyRange.CopyTo(originalCopyRange1, options);
                                    }
                                }
                            }
                            else
                            {
                                // Same plan for a cell range limited to the fill's columns.
                                // Example: source B2:C3 filled down to row 8 writes rows 4-7 from
                                // the source and row 8 from row 2, all in columns B-C.
                                if (updranghnt > originalHeight)
                                {
                                    GridRangeInfo originalGridRange;
                                    GridRangeInfo targetGridRange;
                                    GridRangeInfo originalGridRange1;
                                    if (MoveDirection == MovingDirection.Down)
                                    {
                                        originalGridRange = GridRangeInfo.Cells(oldRange.Bottom + 1, newRange.Left, newRange.Bottom - totalRange, newRange.Right);
                                        targetGridRange = GridRangeInfo.Cells(originalGridRange.Bottom + 1, newRange.Left, newRange.Bottom, newRange.Right);
                                        originalGridRange1 = GridRangeInfo.Cells(oldRange.Top, oldRange.Left, oldRange.Top + totalRange - 1, oldRange.Right);
                                    }
                                    else
                                    {
                                        targetGridRange = GridRangeInfo.Cells(newRange.Top, newRange.Left, newRange.Top + totalRange - 1, newRange.Right);
                                        originalGridRange = GridRangeInfo.Cells(targetGridRange.Bottom + 1, newRange.Left, oldRange.Top - 1, newRange.Right);
                                        originalGridRange1 = GridRangeInfo.Cells(oldRange.Bottom, oldRange.Left, oldRange.Bottom - totalRange + 1, oldRange.Right);
                                    }
                                    IRange originalCopyRange1 = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(originalGridRange, spreadsheetGrid)];
                                    IRange targetCopyRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(targetGridRange, spreadsheetGrid)];
                                    IRange targetCopyRange1 = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(originalGridRange1, spreadsheetGrid)];
                                    if (this.fillOption == "FillFormattingOnly")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        originalRange.CopyTo(originalCopyRange1, ExcelCopyRangeOptions.CopyStyles);
                                        targetCopyRange1.CopyTo(targetCopyRange, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (this.fillOption == "FillWithoutFormatting")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        CopyToRange(originalRange, originalCopyRange1, ExcelCopyRangeOptions.None);
                                        CopyToRange(targetCopyRange1, targetCopyRange, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        originalRange.CopyTo(originalCopyRange1, options);
                                        targetCopyRange1.CopyTo(targetCopyRange, options);
                                    }
                                }
                                else
                                {
                                    // Example: source A2:A4 filled down to row 6 copies A2:A3 into
                                    // A5:A6. As above, the target names hold the source slice.
                                    GridRangeInfo originalGridRange;
                                    GridRangeInfo targetGridRange;
                                    if (MoveDirection == MovingDirection.Down)
                                    {
                                        originalGridRange = GridRangeInfo.Cells(oldRange.Bottom + 1, newRange.Left, newRange.Bottom, newRange.Right);
                                        targetGridRange = GridRangeInfo.Cells(oldRange.Top, oldRange.Left, oldRange.Top + updranghnt - 1, oldRange.Right);
                                    }
                                    else
                                    {
                                        originalGridRange = GridRangeInfo.Cells(newRange.Top, newRange.Left, newRange.Top + updranghnt - 1, newRange.Right);
                                        targetGridRange = GridRangeInfo.Cells(oldRange.Bottom, oldRange.Left, oldRange.Bottom - updranghnt + 1, oldRange.Right);
                                    }
                                    IRange originalCopyRange1 = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(originalGridRange, spreadsheetGrid)];
                                    IRange targetCopyRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(targetGridRange, spreadsheetGrid)];
                                    if (this.fillOption == "FillFormattingOnly")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        targetCopyRange.CopyTo(originalCopyRange1, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (this.fillOption == "FillWithoutFormatting")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        CopyToRange(targetCopyRange, originalCopyRange1, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        targetCopyRange.CopyTo(originalCopyRange1, options);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (MoveDirection == MovingDirection.Right || MoveDirection == MovingDirection.Left)
                {
                    if (!this.SelectionClear)
                    {
                        // Column counterpart of the vertical branch. rightranghnt is the number of
                        // columns added. Example: source columns 2-3 dragged right to column 8
                        // gives 5 added columns and a remainder of 7 % 2 = 1.
                        int originalWidth = oldRange.Right - oldRange.Left + 1;
                        int fillingWidth = newRange.Right - newRange.Left + 1;
                        int rightranghnt;
                        // Both formulas give the number of added columns.
                        if (MoveDirection == MovingDirection.Right)
                            rightranghnt = newRange.Right - oldRange.Right;
                        else
                            rightranghnt = oldRange.Left - newRange.Left;

                        int totalRange = fillingWidth % originalWidth;

                        IRange originalCopyRange = null;
                        if (!this.backup)
                        {
                            // Only the added columns are saved. Example: source columns 2-3
                            // dragged right to column 8 saves columns 4-8.
                            GridRangeInfo tempbackuprange;
                            if (newRange.IsCols)
                            {
                                if (MoveDirection == MovingDirection.Right)
                                {
                                    tempbackuprange = GridRangeInfo.Cols(oldRange.Right + 1, newRange.Right);

                                }
                                else
                                {
                                    tempbackuprange = GridRangeInfo.Cols(newRange.Left, oldRange.Left - 1);
                                }
                            }
                            else
                            {
                                if (MoveDirection == MovingDirection.Right)
                                {
                                    tempbackuprange = GridRangeInfo.Cells(newRange.Top, oldRange.Right + 1, newRange.Bottom, newRange.Right);
                                }
                                else
                                {
                                    tempbackuprange = GridRangeInfo.Cells(newRange.Top, newRange.Left, newRange.Bottom, oldRange.Left - 1);
                                }
                            }
                            this.tempBackUpRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(tempbackuprange, spreadsheetGrid)];
                            this.copyTempRange = GridExcelHelper.Tempsheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(tempbackuprange, spreadsheetGrid)];

                            copyTempRange.Clear();
                            // Unlike the vertical branch, the backup uses CopyTo's default options
                            // in both directions.
                            this.tempBackUpRange.CopyTo(copyTempRange);
                            backup = true;
                        }

                        if (totalRange == 0)
                        {
                            // Styles-only path. The added area is computed again here rather than
                            // taken from the backup range.
                            if (this.fillOption == "FillFormattingOnly")
                            {
                                this.tempBackUpRange.Clear();
                                this.copyTempRange.CopyTo(this.tempBackUpRange);
                                if (newRange.IsCols)
                                {
                                    if (MoveDirection == MovingDirection.Right)
                                    {
                                        originalCopyRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Cols(oldRange.Right + 1, newRange.Right), spreadsheetGrid)];
                                    }
                                    else
                                    {
                                        originalCopyRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Cols(newRange.Left, oldRange.Left - 1), spreadsheetGrid)];
                                    }
                                }
                                else
                                {
                                    if (MoveDirection == MovingDirection.Right)
                                    {
                                        originalCopyRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Cells(newRange.Top, oldRange.Right + 1, newRange.Bottom, newRange.Right), spreadsheetGrid)];
                                    }
                                    else
                                    {
                                        originalCopyRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(GridRangeInfo.Cells(newRange.Top, newRange.Left, newRange.Bottom, oldRange.Left - 1), spreadsheetGrid)];
                                    }
                                }
                                originalRange.CopyTo(originalCopyRange, ExcelCopyRangeOptions.CopyStyles);
                            }
                            else if (this.fillOption == "FillWithoutFormatting")
                            {
                                this.tempBackUpRange.Clear();
                                this.copyTempRange.CopyTo(this.tempBackUpRange);
                                this.CopyToRange(originalRange, fillRange, ExcelCopyRangeOptions.None);
                            }
                            else
                                originalRange.CopyTo(fillRange, options);
                        }
                        else
                        {
                            if (newRange.IsCols)
                            {
                                // More columns are added than one source block, so whole blocks
                                // are copied first and then the leading remainder columns of the
                                // source go into the trailing columns.
                                if (rightranghnt > originalWidth)
                                {
                                    GridRangeInfo range1;
                                    GridRangeInfo targetGridRange;
                                    GridRangeInfo range3;
                                    if (MoveDirection == MovingDirection.Right)
                                    {
                                        // Example: source columns 2-3 filled right to column 8
                                        // leave a remainder of 1. Columns 4-7 take the whole
                                        // source and column 8 takes column 2.
                                        range1 = GridRangeInfo.Cols(oldRange.Right + 1, newRange.Right - totalRange);
                                        targetGridRange = GridRangeInfo.Cols(range1.Right + 1, newRange.Right);
                                        range3 = GridRangeInfo.Cols(oldRange.Left, oldRange.Left + totalRange - 1);
                                    }
                                    else
                                    {
                                        // Going Left, the remainder lies at the far left and comes
                                        // from the rightmost source columns. Example: source
                                        // columns 8-9 filled left to column 3: column 3 takes
                                        // column 9, and columns 4-7 take the source.
                                        targetGridRange = GridRangeInfo.Cols(newRange.Left, newRange.Left + totalRange - 1);
                                        range1 = GridRangeInfo.Cols(targetGridRange.Right + 1, oldRange.Left - 1);
                                        range3 = GridRangeInfo.Cols(oldRange.Right, oldRange.Right - totalRange + 1);
                                    }
                                    IRange originalCopyRange1 = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(range1, spreadsheetGrid)];
                                    IRange targetCopyRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(targetGridRange, spreadsheetGrid)];
                                    IRange targetCopyRange1 = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(range3, spreadsheetGrid)];
                                    if (this.fillOption == "FillFormattingOnly")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        originalRange.CopyTo(originalCopyRange1, ExcelCopyRangeOptions.CopyStyles);
                                        targetCopyRange1.CopyTo(targetCopyRange, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (this.fillOption == "FillWithoutFormatting")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        CopyToRange(originalRange, originalCopyRange1, ExcelCopyRangeOptions.None);
                                        CopyToRange(targetCopyRange1, targetCopyRange, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        originalRange.CopyTo(originalCopyRange1, options);
                                        targetCopyRange1.CopyTo(targetCopyRange, options);
                                    }
                                }
                                else
                                {
                                    GridRangeInfo originalGridRange;
                                    GridRangeInfo targetGridRange;
                                    if (MoveDirection == MovingDirection.Right)
                                    {
                                        // Example: source columns 2-4 filled right to column 6
                                        // copy columns 2-3 into columns 5-6. Again the target
                                        // names hold the source slice.
                                        originalGridRange = GridRangeInfo.Cols(oldRange.Right + 1, newRange.Right);
                                        targetGridRange = GridRangeInfo.Cols(oldRange.Left, oldRange.Left + rightranghnt - 1);
                                    }
                                    else
                                    {
                                        originalGridRange = GridRangeInfo.Cols(newRange.Left, oldRange.Left - 1);
                                        targetGridRange = GridRangeInfo.Cols(oldRange.Right, oldRange.Right - rightranghnt + 1);
                                    }
                                    IRange originalCopyRange1 = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(originalGridRange, spreadsheetGrid)];
                                    IRange targetCopyRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(targetGridRange, spreadsheetGrid)];
                                    if (this.fillOption == "FillFormattingOnly")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        targetCopyRange.CopyTo(originalCopyRange1, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (this.fillOption == "FillWithoutFormatting")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        CopyToRange(targetCopyRange, originalCopyRange1, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        targetCopyRange.CopyTo(originalCopyRange1, options);
                                    }
                                }
                            }
                            else
                            {
                                // Cell-range form of the column plan, limited to the fill's rows.
                                if (rightranghnt > originalWidth)
                                {
                                    GridRangeInfo originalGridRange;
                                    GridRangeInfo targetGridRange;
                                    GridRangeInfo originalGridRange1;
                                    if (MoveDirection == MovingDirection.Right)
                                    {
                                        originalGridRange = GridRangeInfo.Cells(newRange.Top, oldRange.Right + 1, newRange.Bottom, newRange.Right - totalRange);
                                        targetGridRange = GridRangeInfo.Cells(newRange.Top, originalGridRange.Right + 1, newRange.Bottom, newRange.Right);
                                        originalGridRange1 = GridRangeInfo.Cells(oldRange.Top, oldRange.Left, oldRange.Bottom, oldRange.Left + totalRange - 1);
                                    }
                                    else
                                    {
                                        targetGridRange = GridRangeInfo.Cells(newRange.Top, newRange.Left, newRange.Bottom, newRange.Left + totalRange - 1);
                                        originalGridRange = GridRangeInfo.Cells(newRange.Top, targetGridRange.Right + 1, newRange.Bottom, oldRange.Left - 1);
                                        originalGridRange1 = GridRangeInfo.Cells(oldRange.Top, oldRange.Right, oldRange.Bottom, oldRange.Right - totalRange + 1);
                                    }
                                    IRange originalCopyRange1 = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(originalGridRange, spreadsheetGrid)];
                                    IRange targetCopyRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(targetGridRange, spreadsheetGrid)];
                                    IRange targetCopyRange1 = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(originalGridRange1, spreadsheetGrid)];
                                    if (this.fillOption == "FillFormattingOnly")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        originalRange.CopyTo(originalCopyRange1, ExcelCopyRangeOptions.CopyStyles);
                                        targetCopyRange1.CopyTo(targetCopyRange, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (this.fillOption == "FillWithoutFormatting")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        CopyToRange(originalRange, originalCopyRange1, ExcelCopyRangeOptions.None);
                                        CopyToRange(targetCopyRange1, targetCopyRange, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        originalRange.CopyTo(originalCopyRange1, options);
                                        targetCopyRange1.CopyTo(targetCopyRange, options);
                                    }
                                }
                                else
                                {
                                    GridRangeInfo originalGridRange;
                                    GridRangeInfo targetGridRange;
                                    if (MoveDirection == MovingDirection.Right)
                                    {
                                        originalGridRange = GridRangeInfo.Cells(newRange.Top, oldRange.Right + 1, newRange.Bottom, newRange.Right);
                                        targetGridRange = GridRangeInfo.Cells(oldRange.Top, oldRange.Left, oldRange.Bottom, oldRange.Left + rightranghnt - 1);
                                    }
                                    else
                                    {
                                        originalGridRange = GridRangeInfo.Cells(newRange.Top, newRange.Left, newRange.Bottom, newRange.Left + rightranghnt - 1);
                                        targetGridRange = GridRangeInfo.Cells(oldRange.Top, oldRange.Right, oldRange.Bottom, oldRange.Right - rightranghnt + 1);
                                    }
                                    IRange originalCopyRange1 = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(originalGridRange, spreadsheetGrid)];
                                    IRange targetCopyRange = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet.Range[GridExcelHelper.ConvertGridRangeToExcelRange(targetGridRange, spreadsheetGrid)];
                                    if (this.fillOption == "FillFormattingOnly")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        targetCopyRange.CopyTo(originalCopyRange1, ExcelCopyRangeOptions.CopyStyles);
                                    }
                                    else if (this.fillOption == "FillWithoutFormatting")
                                    {
                                        this.tempBackUpRange.Clear();
                                        this.copyTempRange.CopyTo(this.tempBackUpRange);
                                        CopyToRange(targetCopyRange, originalCopyRange1, ExcelCopyRangeOptions.None);
                                    }
                                    else
                                    {
                                        targetCopyRange.CopyTo(originalCopyRange1, options);
                                    }
                                }
                            }
                        }

                    }
                }

                // Merged spans created by the copy exist only in the workbook. Every worksheet
                // merge is pushed into the grid's covered cells so that they render, and spans
                // already known are skipped.
                if (originalRange.IsMerged)
                {
                    // Runs only when the source range reports merged cells, after any copy above.
                    this.AddCoveredCellsIntoGrid();
                }
                // Row heights are recomputed for the fill area because copied content or styles
                // can change them. Whole-column ranges are skipped.
                if (!newRange.IsCols)
                    GridExcelHelper.UpdateRowHeight(spreadsheetGrid, newRange);
                // Opens the options popup after every copy that reaches this point, including
                // reruns from option changes. For a new fill, PointerReleased then decides whether
                // it stays open.
                spreadsheetGrid.FillSeriesController.FillOptionPopup.IsOpen = true;
                // Redraws the whole fill area, which covers cells restored from the backup as well
                // as copied ones.
                this.spreadsheetGrid.InvalidateCell(newRange, true);
            }
        }

        /// <summary>
        /// Reads the Worksheet captured at press. The Row, Column, LastRow and LastColumn of each
        /// merged IRange are used unchanged as grid indices.
        /// </summary>
        private void AddCoveredCellsIntoGrid()
        {
            if (this.Worksheet.MergedCells != null)
            {
                for (int i = 0; i < this.Worksheet.MergedCells.Length; i++)
                {
                    IRange coveredRange = this.Worksheet.MergedCells[i];
                    GridRangeInfo gridCoveredRange = GridRangeInfo.Cells(coveredRange.Row, coveredRange.Column, coveredRange.LastRow, coveredRange.LastColumn);
                    CoveredCellInfo cellInfo = new CoveredCellInfo(gridCoveredRange.Top, gridCoveredRange.Left, gridCoveredRange.Bottom, gridCoveredRange.Right);
                    if (!spreadsheetGrid.CoveredCells.CheckExistCellSpan(cellInfo))
                    {
                        spreadsheetGrid.CoveredCells.Add(cellInfo);
                    }
                }
            }
        }

        private bool IsFillRangeIntersectsMergeCell()
        {
            // With no merged cells, no FillRange or no extension, the fill is allowed.
            if (this.Worksheet.MergedCells != null && this.FillRange != null && this.extendFillRange != null)
            {
                // Only merged spans inside the newly added cells are collected here; spans inside
                // the source range do not count toward the misalignment test below.
                List<CoveredCellInfo> searchMergedRanges = this.spreadsheetGrid.CoveredCells.SearchCellSpan(new CellSpanInfoBase(this.extendFillRange.Top, this.extendFillRange.Left, this.extendFillRange.Bottom, this.extendFillRange.Right));
                // Both conditions are needed: the fill must touch some covered range and the
                // extension must contain at least one. Only then is the alignment rule applied.
                if (this.spreadsheetGrid.CoveredCells.Ranges.AnyRangeIntersects(this.FillRange) && searchMergedRanges.Count > 0)
                {
                    // A merged block in the extension is accepted only if it lines up with the
                    // source. The extension's height and width must each be a whole multiple of
                    // the source's, or a whole part of it, and the first merged span found must
                    // end at the far edge when dragging Right/Down, or start at the near edge when
                    // dragging Left/Up. Any other layout shows the merge error and blocks the fill.
                    if ((this.extendFillRange.Height % this.OriginalRange.Height != 0 && this.OriginalRange.Height % this.extendFillRange.Height != 0) || (this.extendFillRange.Width % this.OriginalRange.Width != 0 && this.OriginalRange.Width % this.extendFillRange.Width != 0) ||
                    ((this.MoveDirection == MovingDirection.Right | this.MoveDirection == MovingDirection.Down) &&
                    (this.extendFillRange.Bottom != searchMergedRanges[0].Bottom || this.extendFillRange.Right != searchMergedRanges[0].Right)) ||
                    ((this.MoveDirection == MovingDirection.Left | this.MoveDirection == MovingDirection.Up) &&
                    (this.extendFillRange.Left != searchMergedRanges[0].Left || this.extendFillRange.Top != searchMergedRanges[0].Top)))
                    {
                        // The message box is not awaited, so the caller gets true and restores the
                        // original selection while the dialog is still showing.
                        this.spreadsheetGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_Fill_MergeError, MessageBoxType.OK);
                        // Example: a source height of 2 with an extension height of 3 makes both 3
                        // % 2 and 2 % 3 nonzero, so this returns true. Extension heights of 4 or 1
                        // pass that part of the test.
                        return true;
                    }
                }
            }
            // No merge conflict was found, so the fill goes ahead.
            return false;
        }

        /// <summary>
        /// To fill the series.
        /// </summary>
        /// <param name="oldRange">original range</param>
        /// <param name="newRange">FillRange range</param>
		protected virtual void FillSeries(GridRangeInfo oldRange, GridRangeInfo newRange)
        {
            // Splits the source into runs of one value kind along each line in the drag direction,
            // then runs ProcessFillSeries on every run against the same fill range. A
            // MoveDirection of None finds no runs and writes nothing.
            IWorksheet sheet = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet;
            List<GridRangeInfo> rangeList = new List<GridRangeInfo>();
            // Consecutive cells of the same kind are merged into one range per column or row. The
            // type resets at each new column or row, so a range never spans two lines.
            string previousRangeType = null;

            if (this.MoveDirection == MovingDirection.Down)
            {
                // Down walks each column from top to bottom. Up walks from bottom to top, so the
                // first run of a column is the one next to the fill.
                for (int left = oldRange.Left; left <= oldRange.Right; left++)
                {
                    for (int top = oldRange.Top; top <= oldRange.Bottom; top++)
                    {
                        // Example: a column holding 1, 2 and "x" gives a Number run over the first
                        // two rows and a String run on the third.
                        SplitRange(sheet, top, left, ref previousRangeType, ref rangeList);
                    }
                    previousRangeType = null;
                }
            }
            else if (this.MoveDirection == MovingDirection.Up)
            {
                for (int left = oldRange.Left; left <= oldRange.Right; left++)
                {
                    for (int top = oldRange.Bottom; top >= oldRange.Top; top--)
                    {
                        SplitRange(sheet, top, left, ref previousRangeType, ref rangeList);
                    }
                    previousRangeType = null;
                }
            }
            else if (this.MoveDirection == MovingDirection.Right)
            {
                // Right and Left walk each row across its columns in the same way.
                for (int top = oldRange.Top; top <= oldRange.Bottom; top++)
                {
                    for (int left = oldRange.Left; left <= oldRange.Right; left++)
                    {
                        SplitRange(sheet, top, left, ref previousRangeType, ref rangeList);
                    }
                    previousRangeType = null;
                }
            }
            else if (this.MoveDirection == MovingDirection.Left)
            {
                for (int top = oldRange.Top; top <= oldRange.Bottom; top++)
                {
                    for (int left = oldRange.Right; left >= oldRange.Left; left--)
                    {
                        SplitRange(sheet, top, left, ref previousRangeType, ref rangeList);
                    }
                    previousRangeType = null;
                }
            }

            // More than one range means the source mixes value kinds. ProcessFillSeries then uses
            // a step equal to the whole source size.
            if (rangeList.Count > 1)
                this.HasCombination = true;
            else
                this.HasCombination = false;

            foreach (var range in rangeList)
            {
                // Runs are processed in the order they were found.
                this.ProcessFillSeries(range, newRange);
            }
        }

        /// <summary>
        /// Adds the cell at top/left to rangeList. If the previous cell had the same kind (date,
        /// number, digit-edged text or plain text), the last range is extended; otherwise a new
        /// one-cell range starts. previousRangeType is updated for the next call.
        /// </summary>
        private void SplitRange(IWorksheet sheet, int top, int left, ref string previousRangeType, ref List<GridRangeInfo> rangeList)
        {
            IRange range = sheet[top, left];
            GridRangeInfo _range = new GridRangeInfo(top, left, top, left);
            string cellValue = range.Value;
            // Kinds are tested in this order, so a cell that reports both HasDateTime and
            // HasNumber counts as a date.
            if (range.HasDateTime)
            {
                if (previousRangeType == "DateTime" && rangeList.Count > 0)
                    rangeList[rangeList.Count - 1] = rangeList[rangeList.Count - 1].UnionRange(_range);
                else
                    rangeList.Add(_range);
                previousRangeType = "DateTime";
            }
            else if (range.HasNumber)
            {
                if (previousRangeType == "Number" && rangeList.Count > 0)
                    rangeList[rangeList.Count - 1] = rangeList[rangeList.Count - 1].UnionRange(_range);
                else
                    rangeList.Add(_range);
                previousRangeType = "Number";
            }
            else if (!string.IsNullOrEmpty(cellValue) && (char.IsDigit(cellValue[cellValue.Length - 1]) || char.IsDigit(cellValue.First())))
            {
                // Example: "Q4" and "2x" are AlphaNumeric, while "abc" and an empty cell fall
                // through to String.
                if (previousRangeType == "AlphaNumeric" && rangeList.Count > 0)
                    rangeList[rangeList.Count - 1] = rangeList[rangeList.Count - 1].UnionRange(_range);
                else
                    rangeList.Add(_range);
                previousRangeType = "AlphaNumeric";
            }
            else
            {
                if (previousRangeType == "String" && rangeList.Count > 0)
                    rangeList[rangeList.Count - 1] = rangeList[rangeList.Count - 1].UnionRange(_range);
                else
                    rangeList.Add(_range);
                previousRangeType = "String";
            }
        }

        /// <summary>
        /// Fills one run of same-kind cells into newRange. A run longer than one cell along the
        /// drag axis goes to FillSeriesHelper, which computes the step. A single cell is stepped by
        /// one per target cell, and numbers follow extra rules for sign and zero padding.
        /// </summary>
        private void ProcessFillSeries(GridRangeInfo oldRange, GridRangeInfo newRange)
        {
            IWorksheet sheet = this.spreadsheetGrid.Spreadsheet.Workbook.ActiveSheet;
            bool hasString = false;
            // Accumulators that CalculateValues fills by reference and SetValue reads. They carry
            // over from one column or row to the next without a reset.
            double increment = default(double), movingValue = default(double), diffValue = default(double), valueInt = 0;

            if (oldRange.RangeType == GridRangeInfoType.Rows || oldRange.RangeType == GridRangeInfoType.Table)
            {
                ////Change the old range to the expandrange if the fill paste in a row range or a table range.
                oldRange = GridExcelHelper.GetExpandRange(oldRange, spreadsheetGrid);
            }
            // With mixed value types (several split ranges), each range repeats every
            // source-height rows or columns. The loop therefore jumps by the whole source size so
            // that each type continues its own series.
            int step = 1;
            if (HasCombination)
            {
                if (MoveDirection == MovingDirection.Down || MoveDirection == MovingDirection.Up)
                {
                    // Example: a mixed 3-row source gives step 3. In a fill reaching row 8, a
                    // single-cell run in row 2 then writes row 5 from row 2 and row 8 from row 5.
                    step = TempOriginalRange.Height;
                }
                else
                {
                    step = TempOriginalRange.Width;
                }
            }
            if (MoveDirection == MovingDirection.Down)
            {
                for (int i = oldRange.Left; i <= oldRange.Right; i++)
                {
                    if (oldRange.Height != 1)
                    {
                        // A multi-cell source per column has a step computed from its values, and
                        // the helper writes the continued series. A single cell falls through to
                        // the loop below, which adds or subtracts one per cell.
                        this.FillSeriesHelper.CalculateValues(i, oldRange, newRange, sheet, ref increment, ref diffValue, ref movingValue, ref valueInt);
                        this.FillSeriesHelper.SetValue(oldRange, newRange, sheet, i, increment, diffValue, movingValue, valueInt);
                    }
                    else
                    {
                        // The seed text is read once, before any write, and drives the sign test
                        // for the whole column.
                        int rowIndex = oldRange.Top;
                        string value = sheet[rowIndex, i].Value;
                        movingValue = 1;
                        // Each pass reads the seed or the cell just written and writes the cell
                        // step rows further down. Example: seed 5 in row 2, step 1, fill to row 5:
                        // rows 3-5 get 6, 7 and 8.
                        for (int j = oldRange.Top; j < newRange.Bottom; j += step)
                        {
                            IRange range = sheet[j, i];
                            double dateValue = 0;
                            // TryParse accepts numeric text, so a value like "007" takes the
                            // numeric path and keeps its zero padding.
                            bool checkNumeric = double.TryParse(sheet[j, i].Value, out dateValue);
                            if (range.HasNumber || checkNumeric)
                            {
                                string zeroVal = string.Empty;
                                if (checkNumeric)
                                {
                                    // Builds a format of zeros as long as the digits, ignoring a
                                    // leading minus, so leading zeros survive the increment.
                                    // Example: "007" gives the format "000", and 7 + 1 prints as
                                    // "008".
                                    for (int zeroIndex = 0; zeroIndex < (range.Value.ToString().StartsWith("-") ? (range.Value.ToString().Length - 1) : range.Value.ToString().Length); zeroIndex++)
                                    {
                                        zeroVal += "0";
                                    }
                                }
                                // A negative seed counts down while filling Down, so "-3" is
                                // followed by "-4".
                                if (value.ToString().Contains("-") && (j + step) <= newRange.Bottom)
                                    spreadsheetGrid.SetCellValue(sheet[j + step, i], (System.Convert.ToDouble(range.Value) - 1).ToString(zeroVal));
                                else if ((j + step) <= newRange.Bottom)
                                    spreadsheetGrid.SetCellValue(sheet[j + step, i], (System.Convert.ToDouble(range.Value) + 1).ToString(zeroVal));
                            }
                            else if (range.HasString)
                            {
                                // Strings are handed to FillSeriesHelper with the current position
                                // and run.
                                this.FillSeriesHelper.StringValueCalculation(j, i, sheet, oldRange, newRange, hasString);
                            }
                            else if (range.HasDateTime)
                            {
                                string outputString = string.Empty;
                                // movingValue 1 is the forward step passed for dates when filling
                                // Down.
                                outputString = this.FillSeriesHelper.DateTimeCalculation(j, i, sheet, outputString, movingValue);
                                this.FillSeriesHelper.PrintStringValue(j, i, sheet, outputString, this.TempOriginalRange, newRange);
                            }
                        }
                    }
                }
            }
            else if (MoveDirection == MovingDirection.Right)
            {
                // Single-cell Right fills use only HasNumber, without the numeric-text and padding
                // handling of Down. Example: 5 in column 2 filled to column 4 writes 6 and 7.
                for (int i = oldRange.Top; i <= oldRange.Bottom; i++)
                {
                    if (oldRange.Width != 1)
                    {
                        this.FillSeriesHelper.CalculateValues(i, oldRange, newRange, sheet, ref increment, ref diffValue, ref movingValue, ref valueInt);
                        this.FillSeriesHelper.SetValue(oldRange, newRange, sheet, i, increment, diffValue, movingValue, valueInt);
                    }
                    else
                    {
                        movingValue = 1;
                        for (int j = oldRange.Left; j < newRange.Right; j += step)
                        {
                            IRange range = sheet[i, j];
                            if (range.HasNumber)
                            {
                                if ((j + step) <= newRange.Right)
                                    spreadsheetGrid.SetCellValue(sheet[i, j + step], (System.Convert.ToDouble(range.Value) + 1).ToString());
                            }
                            else if (range.HasString)
                            {
                                this.FillSeriesHelper.StringValueCalculation(i, j, sheet, oldRange, newRange, hasString);
                            }
                            else if (range.HasDateTime)
                            {
                                string outputString = string.Empty;
                                outputString = this.FillSeriesHelper.DateTimeCalculation(i, j, sheet, outputString, movingValue);
                                this.FillSeriesHelper.PrintStringValue(i, j, sheet, outputString, this.TempOriginalRange, newRange);
                            }
                        }
                    }
                }
            }
            else if (MoveDirection == MovingDirection.Up)
            {
                for (int i = oldRange.Left; i <= oldRange.Right; i += step)
                {
                    if (oldRange.Height != 1)
                    {
                        this.FillSeriesHelper.CalculateValues(i, oldRange, newRange, sheet, ref increment, ref diffValue, ref movingValue, ref valueInt);
                        this.FillSeriesHelper.SetValue(oldRange, newRange, sheet, i, increment, diffValue, movingValue, valueInt);
                    }
                    else
                    {
                        // movingValue -1 is the backward step passed for dates when filling Up.
                        movingValue = -1;
                        // hasTens and isValCtrl carry state from one written cell to the next and
                        // start over for each column.
                        bool hasTens = false;
                        int rowIndex = oldRange.Bottom;
                        string value = sheet[rowIndex, i].Value;
                        bool isValCtrl = false;

                        // Walks upward from the bottom of the source, writing each cell above from
                        // the one below it. A stop above newRange.Top keeps the write from leaving
                        // the fill area.
                        for (int j = oldRange.Bottom; j > newRange.Top; j -= step)
                        {
                            // Example: seed 5 in row 8 filled up to row 5 writes 4, 3 and 2 into
                            // rows 7, 6 and 5.
                            IRange range = sheet[j, i];
                            double dateValue = 0;
                            bool checkNumeric = double.TryParse(sheet[j, i].Value, out dateValue);
                            if (range.HasNumber | checkNumeric)
                            {
                                string zeroVal = string.Empty;
                                if (checkNumeric)
                                {
                                    for (int zeroIndex = 0; zeroIndex < (range.Value.ToString().StartsWith("-") ? (range.Value.ToString().Length - 1) : range.Value.ToString().Length); zeroIndex++)
                                    {
                                        zeroVal += "0";
                                    }
                                }
                                // Zero reached from a negative seed is rewritten with a leading
                                // minus, and isValCtrl records the sign crossing so the following
                                // cells keep stepping the same way.
                                if (Convert.ToDouble(range.Value) == 0 && value.ToString().StartsWith("-"))
                                {
                                    isValCtrl = true;
                                    range.Value = Convert.ToDouble(range.Value).ToString("-" + zeroVal);
                                }
                                // Negative seed. Example: -3 in the bottom row writes -2 and then
                                // -1 into the cells above it.
                                if (value.ToString().Contains("-") && (j - step) >= newRange.Top)
                                {
                                    // Negative multiples of ten starting with "-1", such as -10,
                                    // step by +1 and drop the zero-padding format.
                                    if (range.Value.StartsWith("-1") && Convert.ToDouble(range.Value) % 10 == 0)
                                    {
                                        spreadsheetGrid.SetCellValue(sheet[j - step, i], (Convert.ToDouble(range.Value) + 1).ToString());
                                    }
                                    else if ((value.ToString().EndsWith("0") || hasTens) && !isValCtrl)
                                    {
                                        hasTens = true;
                                        spreadsheetGrid.SetCellValue(sheet[j - step, i], (Convert.ToDouble(range.Value) + 1).ToString(zeroVal));
                                    }
                                    else if (isValCtrl)
                                    {
                                        spreadsheetGrid.SetCellValue(sheet[j - step, i], (Convert.ToDouble(range.Value) - 1).ToString(zeroVal));
                                    }
                                    else
                                        spreadsheetGrid.SetCellValue(sheet[j - step, i], (Convert.ToDouble(range.Value) + 1).ToString(zeroVal));
                                }
                                else if (range.Value.StartsWith("1") && Convert.ToDouble(range.Value) % 10 == 0)
                                {
                                    // Positive multiples of ten starting with 1 count down without
                                    // padding. Example: seed 10 writes 9 into the cell above it.
                                    spreadsheetGrid.SetCellValue(sheet[j - step, i], (Convert.ToDouble(range.Value) - 1).ToString());
                                }
                                else if ((range.Value.StartsWith("0") && range.Value.EndsWith("0") && range.Value != value) || isValCtrl || Convert.ToDouble(range.Value) == 0)
                                {
                                    // Reaching 0 turns the count around. Example: seed 2 filled up
                                    // writes 1 and then 0, after which isValCtrl makes the cells
                                    // above get 1, 2 and 3.
                                    isValCtrl = true;
                                    spreadsheetGrid.SetCellValue(sheet[j - step, i], (Convert.ToDouble(range.Value) + 1).ToString(zeroVal));
                                }
                                else
                                    spreadsheetGrid.SetCellValue(sheet[j - step, i], (Convert.ToDouble(range.Value) - 1).ToString(zeroVal));
                            }
                            else if (range.HasString)
                            {
                                hasString = this.FillSeriesHelper.StringValueCalculation(j, i, sheet, oldRange, newRange, hasString);
                            }
                            else if (range.HasDateTime)
                            {
                                string outputString = string.Empty;
                                outputString = this.FillSeriesHelper.DateTimeCalculation(j, i, sheet, outputString, movingValue);
                                this.FillSeriesHelper.PrintStringValue(j, i, sheet, outputString, this.TempOriginalRange, newRange);
                            }
                        }
                    }
                    // Reset per column, so a value the helper returned for one column is not
                    // carried into the next.
                    hasString = false;
                }
            }
            else if (MoveDirection == MovingDirection.Left)
            {
                for (int i = oldRange.Top; i <= oldRange.Bottom; i++)
                {
                    if (oldRange.Width != 1)
                    {
                        this.FillSeriesHelper.CalculateValues(i, oldRange, newRange, sheet, ref increment, ref diffValue, ref movingValue, ref valueInt);
                        this.FillSeriesHelper.SetValue(oldRange, newRange, sheet, i, increment, diffValue, movingValue, valueInt);
                    }
                    else
                    {
                        movingValue = -1;
                        // Single-cell Left fills, like Right fills, handle only HasNumber values,
                        // here counting down. Example: 5 in column 6 filled to column 4 writes 4
                        // and 3 into columns 5 and 4.
                        for (int j = oldRange.Right; j > newRange.Left; j -= step)
                        {
                            IRange range = sheet[i, j];
                            if (range.HasNumber)
                            {
                                if ((j - step) >= newRange.Left)
                                    spreadsheetGrid.SetCellValue(sheet[i, j - step], (System.Convert.ToDouble(range.Value) - 1).ToString());
                            }
                            else if (range.HasString)
                            {
                                hasString = this.FillSeriesHelper.StringValueCalculation(i, j, sheet, oldRange, newRange, hasString);
                            }
                            else if (range.HasDateTime)
                            {
                                string outputString = string.Empty;
                                outputString = this.FillSeriesHelper.DateTimeCalculation(i, j, sheet, outputString, movingValue);
                                this.FillSeriesHelper.PrintStringValue(i, j, sheet, outputString, this.TempOriginalRange, newRange);
                            }
                        }
                    }
                    // Reset per row, as in the Up branch.
                    hasString = false;
                }
            }
        }

        /// <summary>
        /// To copy range to another range.
        /// </summary>
        /// <param name="source">source range</param>
        /// <param name="target">target range</param>
        /// <param name="option">excel copy range option</param>
        private void CopyToRange(IRange source, IRange target, ExcelCopyRangeOptions option)
        {
            // Formulas are copied with references adjusted; plain values are copied without
            // styles.
            if (source.HasFormula)
            {
                source.CopyTo(target, ExcelCopyRangeOptions.UpdateFormulas);
            }
            else
                source.CopyTo(target, ExcelCopyRangeOptions.None);
        }

        /// <summary>
        /// To process the drag selection of fill series.
        /// </summary>
        /// <param name="e">PointerRoutedEventArgs</param>
		public virtual bool ProcessFillSeriesDragSelection(PointerRoutedEventArgs e)
        {
            if (e.Pointer.PointerDeviceType == PointerDeviceType.Mouse)
                return false;
            // HitTest skips its corner test during an active drag, so the pointer need not stay on
            // the grip. IsInSelection must be false and AllowFillSeries true.
            if (this.HitTest(e) && !spreadsheetGrid.SelectionController.IsInSelection && AllowFillSeries)
            {
                // The cross cursor marks the grip or an active fill drag. It goes back to the
                // arrow at the end once the pointer no longer qualifies.
                Window.Current.CoreWindow.PointerCursor = new Windows.UI.Core.CoreCursor(Windows.UI.Core.CoreCursorType.Cross, 2);
                Point mousePoint = e.GetCurrentPoint(this.spreadsheetGrid).Position;

                // Pixel distance from the press point on each axis.
                double xDiff = Math.Abs((mousePoint.X) - (this.initialPoint.X));
                double yDiff = Math.Abs((mousePoint.Y) - (this.initialPoint.Y));

                // Movements under 10 pixels in both directions from the press point are ignored,
                // so a tap on the grip does not start a fill.
                if (xDiff < 10 && yDiff < 10)
                    return false;

                // cell and changedCell are the same cell. cell drives the direction and range
                // choices; changedCell drives the off-grid test and the distance from the grip.
                RowColumnIndex cell = spreadsheetGrid.PointToCellRowColumnIndex(mousePoint);

                this.changedCell = spreadsheetGrid.PointToCellRowColumnIndex(mousePoint);

                // Kept for auto-scroll updates and for CheckClearHeader at release.
                this.MouseMovePoint = mousePoint;

                var point = e.GetCurrentPoint(this.spreadsheetGrid.Container);

                // With no source from a press, or with the contact lifted, the move is reported as
                // handled without changing the fill.
                if (this.OriginalRange != null && point.Properties.IsLeftButtonPressed)
                {
                    this.IsFillSelection = true;
                    // Each active move closes both fill popups and the paste options popup, and
                    // clears TempFillRange from the previous fill.
                    this.FillOptionListPopup.IsOpen = false;
                    this.FillOptionPopup.IsOpen = false;
                    this.IsReverseFill = false;
                    this.TempFillRange = null;
                    if (this.spreadsheetGrid.Spreadsheet.CopyPaste.PasteOptionPopup != null && this.spreadsheetGrid.Spreadsheet.CopyPaste.PasteOptionPopup.IsOpen)
                    {
                        this.spreadsheetGrid.Spreadsheet.CopyPaste.PasteOptionPopup.IsOpen = false;
                    }

                    // Whole-row or whole-column sources go through the header-specific path, which
                    // extends by whole rows or columns.
                    if (OriginalRange.IsCols || OriginalRange.IsRows)
                    {
                        // The header path sets FillRange, the direction and the extension, and
                        // returns before any merge or block logic.
                        this.FillHeaderSelection(cell, OriginalRange);
                        return true;
                    }

                    int coveredHeight = 0;
                    int coveredWidth = 0;
                    // Any covered (merged) cell in the source makes the fill advance in jumps of
                    // the full source height or width, so merged blocks are copied whole.
                    for (int i = OriginalRange.Top; i <= OriginalRange.Bottom; i++)
                    {
                        for (int j = OriginalRange.Left; j <= OriginalRange.Right; j++)
                        {
                            if (this.spreadsheetGrid.CoveredCells.IsCoveredCell(i, j))
                            {
                                // Example: a 2x3 source containing one covered cell gives
                                // coveredHeight 2 and coveredWidth 3.
                                coveredHeight = OriginalRange.Bottom - OriginalRange.Top + 1;
                                coveredWidth = OriginalRange.Right - OriginalRange.Left + 1;
                                break;
                            }
                        }
                    }
                    // Pointing at a merged cell while the source is still the active selection
                    // keeps FillRange equal to the source.
                    if (this.spreadsheetGrid.CoveredCells.IsCoveredCell(cell.RowIndex, cell.ColumnIndex) && (this.OriginalRange == this.spreadsheetGrid.SelectedRanges.ActiveRange))
                    {
                        // Keeps the fill at the source while the pointer is on a merged cell and
                        // the active selection is still the source.
                        this.FillRange = this.OriginalRange;
                        return true;
                    }

                    // Negative indices mean the pointer is off the cells; the current FillRange is
                    // kept.
                    if (this.changedCell.RowIndex < 0 || this.changedCell.ColumnIndex < 0)
                        return true;

                    // Example: grip at row 4, column 2 and pointer at row 9, column 3 give 5 rows
                    // against 1 column, so the vertical branch runs. Despite their names, both
                    // variables are cell counts.
                    int xdiff = Math.Abs(this.changedCell.RowIndex - this.initialCell.RowIndex);
                    int ydiff = Math.Abs(this.changedCell.ColumnIndex - this.initialCell.ColumnIndex);

                    // The axis with the larger cell offset from the grip corner decides whether
                    // the drag runs vertically or horizontally.
                    if (xdiff > ydiff)
                    {
                        // A pointer row between the source top and bottom matches neither case,
                        // and MoveDirection keeps its last value.
                        if (cell.RowIndex < OriginalRange.Top)
                        {
                            MoveDirection = MovingDirection.Up;
						}
                        else if (cell.RowIndex > OriginalRange.Bottom)
                        {
                            MoveDirection = MovingDirection.Down;
						}
                        // The horizontal branch tests coveredHeight too; it is nonzero exactly
                        // when coveredWidth is.
                        if (coveredHeight != 0)
                        {
                            // coveredRange starts from the source at the first block step of a
                            // drag and then carries each step forward.
                            if (!this.keepCoveredRange)
                            {
                                this.coveredRange = OriginalRange;
                            }
                            if (cell.RowIndex > OriginalRange.Bottom)
                            {
                                if (cell.RowIndex > this.coveredRange.Bottom)
                                {
                                    // Advances one block past the last covered extent. Example: a
                                    // merged source of height 2 whose covered range ends at row 5
                                    // grows to row 7.
                                    this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Cell(this.coveredRange.Bottom + coveredHeight, OriginalRange.Left));
                                    this.coveredRange = this.FillRange;
                                    this.keepCoveredRange = true;
                                    return true;
                                }
                                else if (cell.RowIndex < this.coveredRange.Bottom)
                                {
                                    // A pointer back above the covered bottom steps one block
                                    // back. Example: a covered range ending at row 7 with height 2
                                    // shrinks the fill to row 5.
                                    this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Cell(this.coveredRange.Bottom - coveredHeight, OriginalRange.Left));
                                    this.coveredRange = this.FillRange;
                                    this.keepCoveredRange = true;
                                    return true;
                                }
                                // Pointer exactly on the covered bottom: FillRange is kept and
                                // only the extension is recomputed from it.
                                this.extendFillRange = GridRangeInfo.Cells(OriginalRange.Bottom + 1, FillRange.Left, FillRange.Bottom, FillRange.Right);
                            }
                            else if (cell.RowIndex < OriginalRange.Top)
                            {
                                if (cell.RowIndex < this.coveredRange.Top)
                                {
                                    // Upward counterpart: one block above the covered top.
                                    // Example: covered top row 10 with height 2 extends the fill
                                    // to row 8.
                                    this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Cell(this.coveredRange.Top - coveredHeight, OriginalRange.Left));
                                    this.coveredRange = this.FillRange;
                                    this.keepCoveredRange = true;
                                    return true;
                                }
                                else if (cell.RowIndex > this.coveredRange.Top)
                                {
                                    this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Cell(this.coveredRange.Top + coveredHeight, OriginalRange.Left));
                                    this.coveredRange = this.FillRange;
                                    this.keepCoveredRange = true;
                                    return true;
                                }
                                this.extendFillRange = GridRangeInfo.Cells(FillRange.Top, FillRange.Left, OriginalRange.Top - 1, FillRange.Right);
                            }
                        }
                        else
                        {
                            // Plain sources extend only within the header rows and the last
                            // visible row, so dragging off-screen relies on auto-scroll.
                            if ((cell.RowIndex > spreadsheetGrid.HeaderRows - 1) && (cell.RowIndex <= spreadsheetGrid.ScrollRows.LastBodyVisibleLineIndex))
                            {
                                // Example: source B3:C4 with the pointer on row 8 gives FillRange
                                // B3:C8 and extension B5:C8.
                                this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Cell(cell.RowIndex, OriginalRange.Right));
                                this.extendFillRange = GridRangeInfo.Cells(OriginalRange.Bottom + 1, FillRange.Left, FillRange.Bottom, FillRange.Right);
                                this.SelectionClear = false;
                            }
                        }
                    }
                    else
                    {
                        if (cell.ColumnIndex < OriginalRange.Left)
                        {
                            MoveDirection = MovingDirection.Left;
						}
                        else if (cell.ColumnIndex > OriginalRange.Right)
                        {
                            MoveDirection = MovingDirection.Right;
						}
                        if (coveredHeight != 0)
                        {
                            if (!this.keepCoveredRange)
                            {
                                this.coveredRange = OriginalRange;
                            }
                            if (cell.ColumnIndex > OriginalRange.Right)
                            {
                                // Column form of the block steps, using coveredWidth. Example: a
                                // covered range ending at column 6, width 3, with the pointer
                                // beyond it extends the fill to column 9.
                                if (cell.ColumnIndex > this.coveredRange.Right)
                                {
                                    this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, OriginalRange.Left, OriginalRange.Bottom, this.coveredRange.Right + coveredWidth);
                                    this.coveredRange = this.FillRange;
                                    this.keepCoveredRange = true;
                                    return true;
                                }
                                else if (cell.ColumnIndex < this.coveredRange.Right)
                                {
                                    this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, OriginalRange.Left, OriginalRange.Bottom, this.coveredRange.Right - coveredWidth);
                                    this.coveredRange = this.FillRange;
                                    this.keepCoveredRange = true;
                                    return true;
                                }
                                this.extendFillRange = GridRangeInfo.Cells(FillRange.Top, OriginalRange.Right + 1, FillRange.Bottom, FillRange.Right);
                            }
                            else if (cell.ColumnIndex < OriginalRange.Left)
                            {
                                if (cell.ColumnIndex < this.coveredRange.Left)
                                {
                                    this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, this.coveredRange.Left - coveredWidth, OriginalRange.Bottom, OriginalRange.Right);
                                    this.coveredRange = this.FillRange;
                                    this.keepCoveredRange = true;
                                    return true;
                                }
                                else if (cell.ColumnIndex > this.coveredRange.Left)
                                {
                                    this.FillRange = GridRangeInfo.Cells(OriginalRange.Top, this.coveredRange.Left + coveredWidth, OriginalRange.Bottom, OriginalRange.Right);
                                    this.coveredRange = this.FillRange;
                                    this.keepCoveredRange = true;
                                    return true;
                                }
                                this.extendFillRange = GridRangeInfo.Cells(FillRange.Top, FillRange.Left, FillRange.Bottom, OriginalRange.Left - 1);
                            }
                        }
                        else
                        {
                            // Same visibility limit as for rows. Example: source B3:C4 with the
                            // pointer in column F gives B3:F4.
                            if ((cell.ColumnIndex > spreadsheetGrid.HeaderColumns - 1) && (cell.ColumnIndex <= spreadsheetGrid.ScrollColumns.LastBodyVisibleLineIndex))
                            {
                                this.FillRange = OriginalRange.UnionRange(GridRangeInfo.Cell(OriginalRange.Top, cell.ColumnIndex));
                                this.extendFillRange = GridRangeInfo.Cells(FillRange.Top, OriginalRange.Right + 1, FillRange.Bottom, FillRange.Right);
                                this.SelectionClear = false;
                            }
                        }
                    }

                    // A pointer back inside the source shrinks the selection. It is handled as a
                    // reverse fill whose leftover cells are cleared when the copy is made.
                    if (cell.RowIndex >= OriginalRange.Top && cell.RowIndex <= OriginalRange.Bottom && cell.ColumnIndex >= OriginalRange.Left && cell.ColumnIndex <= OriginalRange.Right)
                    {
                        // Here the direction is chosen by pixel distance from the press point, not
                        // by cells. Example: a move of 40 pixels up and 5 left is a vertical
                        // shrink.
                        if (Math.Abs(this.initialPoint.Y - mousePoint.Y) > Math.Abs(this.initialPoint.X - mousePoint.X))
                        {
                            MoveDirection = MovingDirection.Up;
                            // The shrunk range keeps the top-left corner of the source and ends at
                            // the pointer row.
                            GridRangeInfo verticalRange = this.OriginalRange.IntersectRange(GridRangeInfo.Cell(cell.RowIndex, OriginalRange.Right));
                            // Example: source B2:D6 with the pointer on row 4: IntersectRange
                            // gives D4, and its union with B2 is B2:D4.
                            this.FillRange = verticalRange.UnionRange(GridRangeInfo.Cell(OriginalRange.Top, OriginalRange.Left));
                            this.extendFillRange = GridRangeInfo.Cells(FillRange.Top, FillRange.Left, OriginalRange.Top - 1, FillRange.Right);
                            this.IsReverseFill = true;
                            this.SelectionClear = true;
                        }
                        else
                        {
                            MoveDirection = MovingDirection.Left;
                            // Example: source B2:D6 with the pointer in column C gives B2:C6.
                            GridRangeInfo horizontalRange = this.OriginalRange.IntersectRange(GridRangeInfo.Cell(OriginalRange.Bottom, cell.ColumnIndex));
                            this.FillRange = horizontalRange.UnionRange(GridRangeInfo.Cell(OriginalRange.Top, OriginalRange.Left));
                            this.extendFillRange = GridRangeInfo.Cells(FillRange.Top, FillRange.Left, FillRange.Bottom, OriginalRange.Left - 1);
                            this.IsReverseFill = true;
                            this.SelectionClear = true;
                        }
                    }
                    // Redraws so the new fill outline shows while dragging.
                    this.spreadsheetGrid.InvalidateVisual();
                    return true;
                }
                // A grip move without an active left-button drag is still reported as handled.
                return true;
            }
            // Leaving the grip restores the arrow only when the cross is showing, so other cursors
            // are not replaced.
            if (Window.Current.CoreWindow.PointerCursor.Type == Windows.UI.Core.CoreCursorType.Cross)
                Window.Current.CoreWindow.PointerCursor = new Windows.UI.Core.CoreCursor(Windows.UI.Core.CoreCursorType.Arrow, 1);
            return false;
        }

        /// <summary>
        /// Event handler for FillOptionChanged. 
        /// </summary>
        /// <param name="Content">string value</param>
        public void FillOptionChanged(string Content)
        {
            // Picking the option that is already applied does nothing, which avoids rewriting the
            // fill area again.
            if (Content == this.fillOption)
                return;
            // Stored before the rerun, because CopyCells reads fillOption to pick its branch.
            this.fillOption = Content;
            // Every option reruns a copy or series over the ranges stored at release. FillCells
            // paths reuse the saved backup, so the options can be switched back and forth.
            switch (Content)
            {
                // The copy options rerun CopyCells, which branches on fillOption. The series, day,
                // weekday, month and year options rerun FillSeries. An unknown name only updates
                // fillOption and triggers the formula refresh.
                case "CopyCells":
                    CopyCells(this.TempOriginalRange, this.TempFillRange);
                    break;
                case "FillSeries":
                    // FillSeries writes over whatever the previous option left, without first
                    // restoring the backup as the formatting branches of CopyCells do.
                    FillSeries(this.TempOriginalRange, this.TempFillRange);
                    break;
                case "FillFormattingOnly":
                    this.CopyCells(this.TempOriginalRange, this.TempFillRange);
                    break;
                case "FillWithoutFormatting":
                    this.CopyCells(this.TempOriginalRange, this.TempFillRange);
                    break;
                case "FillDays":
                    this.FillSeries(this.TempOriginalRange, this.TempFillRange);
                    break;
                case "FillWeekDays":
                    this.FillSeries(this.TempOriginalRange, this.TempFillRange);
                    break;
                case "FillMonths":
                    this.FillSeries(this.TempOriginalRange, this.TempFillRange);
                    break;
                case "FillYears":
                    this.FillSeries(this.TempOriginalRange, this.TempFillRange);
                    break;
            }
            // Formulas in the overwritten area are refreshed after any option change.
            if (this.tempBackUpRange != null)
            {
                FormulaHelper.OnFillSeries(spreadsheetGrid, GridExcelHelper.ConvertExcelRangeToGridRange(this.tempBackUpRange));
            }
        }

        internal bool HitTest(PointerRoutedEventArgs e)
        {
            // Fill is not offered for multiple selections or tables.
            if (this.spreadsheetGrid.SelectedRanges.Count > 1)
                return false;

            // Two positions are read: the grid-relative point for the line lookups and the
            // container point for the button state.
            Point mousePoint = e.GetCurrentPoint(this.spreadsheetGrid).Position;
            GridRangeInfo activeRange = spreadsheetGrid.SelectedRanges.ActiveRange;

            ////Not allow fill operation for the Table range 
            if (activeRange.IsTable)
                return false;
            PointerPoint point = e.GetCurrentPoint(this.spreadsheetGrid.Container);
            ////A fix for grip disappearing while Drag-selecting
            if (this.OriginalRange != null && point.Properties.IsLeftButtonPressed)
            {
                // Once a drag is under way the corner test is skipped, so the pointer may move
                // anywhere and still count as on the grip.
                return true;
            }
            // The pointer must be within 4 pixels of the bottom-right corner of the active range.
            // On a header line it must also be past that line's far edge.
            VisibleLineInfo row = spreadsheetGrid.ScrollRows.GetLineNearCorner(mousePoint.Y, this.hitTestPrecision);

            // The row line near the pointer must be the active range's bottom row, and the column
            // line its right column.
            if ((row != null) && (activeRange.Bottom == row.LineIndex))
            {
                VisibleLineInfo line = spreadsheetGrid.ScrollColumns.GetLineNearCorner(mousePoint.X, this.hitTestPrecision);

                if ((line != null) && (activeRange.Right == line.LineIndex))
                {
                    // Far edges of the matched lines: origin plus size.
                    double rowhitcondition = row.Size + row.Origin;
                    double linehitcondition = line.Size + line.Origin;
                    // Example: on a body corner neither line is a header, so the result is true.
                    // On a header row, the pointer's Y must be past that row's far edge.
                    if (!row.IsHeader && !line.IsHeader)
                    {
                        return true;
                    }
                    else if (row.IsHeader && mousePoint.Y > rowhitcondition)
                    {
                        return true;
                    }
                    else if (line.IsHeader && mousePoint.X > linehitcondition)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        internal bool CheckClearHeader(GridRangeInfo range)
        {
            // Uses the last drag position rather than the release position.
            Point point = this.MouseMovePoint;
            double height = 7;
            double width = 25;
            VisibleLineInfo rowHit = spreadsheetGrid.ScrollRows.GetLineNearCorner(point.Y, height);

            VisibleLineInfo colHit = spreadsheetGrid.ScrollColumns.GetLineNearCorner(point.X, width);
            // Returns true when the fill collapses onto the source's edge line and the pointer is
            // over the header just before the source (7 px row and 25 px column tolerance).
            if (range.Right == this.FillRange.Left && rowHit != null && range.Top - 1 == rowHit.LineIndex && range.Right == this.FillRange.Right)
            {
                // Example: source C5:C8, fill collapsed to column C, and the pointer near row 4,
                // the line just above the source: the first case matches.
                return true;
            }
            else if (range.Left == this.FillRange.Right && rowHit != null && range.Top - 1 == rowHit.LineIndex && range.Left == this.FillRange.Left)
            {
                return true;
            }
            else if (range.Bottom == this.FillRange.Top && colHit != null && range.Left - 1 == colHit.LineIndex && range.Bottom == this.FillRange.Bottom)
            {
                return true;
            }
            else if (range.Top == this.FillRange.Bottom && colHit != null && range.Left - 1 == colHit.LineIndex && range.Top == this.FillRange.Top)
            {
                return true;
            }
            // Any other layout keeps the fill as dragged.
            return false;
        }

        #region Wire Unwire events for grid

        /// <summary>
        /// Subscribes to the grid's current-cell and selection events and to pointer moves over the
        /// options popup; UnWireEvents removes the same handlers. The auto-scroll handler is
        /// managed separately by the pointer methods.
        /// </summary>
        void WireEvents()
        {
            this.spreadsheetGrid.CurrentCellActivated += this.spreadsheetGrid_CurrentCellActivated;
            this.spreadsheetGrid.SelectionChanged += this.spreadsheetGrid_SelectionChanged;
            this.FillOptionPopup.PointerMoved += this.FillOptionPopup_PointerMoved;
        }

        void UnWireEvents()
        {
            this.spreadsheetGrid.CurrentCellActivated -= this.spreadsheetGrid_CurrentCellActivated;
            this.spreadsheetGrid.SelectionChanged -= this.spreadsheetGrid_SelectionChanged;
            if (this.FillOptionPopup != null)
                this.FillOptionPopup.PointerMoved -= this.FillOptionPopup_PointerMoved;
        }

        #endregion WireEvents

        #region IDisposable implementation

        /// <summary>
        /// Dispose the object
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose the object
        /// </summary>
        /// <param name="disposing">specify value for dispose is going on or not</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the managed path does anything; a call with false returns at once.
            if (!disposing)
                return;

            // Unhooked first, so no handler runs against the fields cleared below.
            this.UnWireEvents();
            if (this.FillSeriesHelper != null)
            {
                this.FillSeriesHelper.Dispose();
            }
            // Popups are only released here. They are not closed first.
            if (this.FillOptionPopup != null)
                this.FillOptionPopup = null;
            // Nulling drops only this controller's references; this method leaves
            // GridExcelHelper.Tempsheet untouched.
            this.FillOptionListPopup = null;
            this.FillRange = null;
            this.TempFillRange = null;
            this.tempBackUpRange = null;
            this.TempOriginalRange = null;
            this.ClearedRange = null;
            this.copyTempRange = null;
            this.OriginalRange = null;
            this.Worksheet = null;
        }

        #endregion IDisposable implementation
    }
}
