/*
 * Copies, cuts and pastes cell content of a spreadsheet grid through the system clipboard, and
 * links the grid's selected ranges to the matching workbook ranges. Copy and Cut check the
 * selection, record SourceRange and SourceWorkbookRange, and write tab- and CRLF-separated text to
 * the clipboard, keeping that text in SourceRangeText. Paste compares the clipboard text with
 * SourceRangeText. When they match, it copies or moves workbook ranges directly, which keeps
 * formats, formulas and merges. When they differ, it parses the text into plain cell values. For a
 * normal copy, the target's earlier content is first saved to a hidden "Copy$Temp" sheet, so a
 * later paste-option change can rebuild the result from it. Copying and Pasting handlers can
 * cancel the operation or replace the range, cut flag and option before any cells change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Windows.ApplicationModel.DataTransfer;
using Syncfusion.XlsIO;
using System.ComponentModel;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Windows.UI.Popups;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Windows.Foundation;
using Windows.System.Profile;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Provides support to perform copy and paste operations. 
    /// </summary>
    /// <exclude/>
    public class SpreadsheetCopyPaste : GridCopyPaste, IPasteOptionChanged
    {
        /// <summary>
        /// Stores the bool value of activate options.
        /// </summary>
        bool isActivated;
        /// <summary>
        /// To check whether the option is changed or not.
        /// </summary>
        bool isOptionChanged;
        /// <summary>
        /// To assign default paste option.
        /// </summary>
        PasteOptions option;
        /// <summary>
        /// To store whether copied content is Row/Column/Table
        /// </summary>
        bool isCopiedRangeRowCol = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetCopyPaste"/> class. 
        /// </summary>
        public SpreadsheetCopyPaste()
        {
            // Plain Paste is the starting option, so a paste that names no option copies
            // everything from the source. The option popup is allowed unless a caller turns it
            // off.
            this.DefaultPasteOption = PasteOptions.Paste;
            this.AllowPasteOptionPopup = true;
        }
        /// <summary>
        /// Gets or sets the default paste option.
        /// </summary>
        public PasteOptions DefaultPasteOption
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether paste option visibility.
        /// </summary>
        public bool AllowPasteOptionPopup
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the source owner grid.
        /// </summary>
        protected SpreadsheetGrid SourceGrid { get; set; }

        /// <summary>
        /// Gets the source range.
        /// </summary>
        protected internal GridRangeInfo SourceRange { get; set; }

        /// <summary>
        /// Gets the target range.
        /// </summary>
        protected GridRangeInfo TargetRange { get; set; }

        /// <summary>
        /// Gets the paste range list.
        /// </summary>
        protected GridRangeInfoList PasteRangeList { get; set; }

        /// <summary>
        /// Gets or sets the clipboard text.
        /// </summary>
        protected internal string ClipboardText { get; set; }

        /// <summary>
        /// Gets or sets the source range text.
        /// </summary>
        private string SourceRangeText { get; set; }

        /// <summary>
        /// Gets the source workbook range.
        /// </summary>
        protected IRange SourceWorkbookRange { get;set; }

        /// <summary>
        /// Gets the target workbook range.
        /// </summary>
        protected IRange TargetWorkbookRange { get; set; }

        /// <summary>
        /// Gets the temp workbook range.
        /// </summary>
        protected IRange TempWorkbookRange { get; set; }

        /// <summary>
        /// Stores the Paste drop down item
        /// </summary>
        protected PasteDropDownItem PasteDropdownItem { get; set; }

        /// <summary>
        /// Gets the active work sheet.
        /// </summary>
        internal IWorksheet ActiveWorksheet { get; set; }

        /// <summary>
        /// Gets the active grid.
        /// </summary>
        internal SpreadsheetGrid ActiveGrid {get;set;}

        /// <summary>
        /// Gets the paste option popup.
        /// </summary>
        protected internal Popup PasteOptionPopup { get; set; }

        /// <summary>
        /// Gets the paste option popup.
        /// </summary>
        internal Popup PasteOptionListPopup { get; set; }

        /// <summary>
        /// Fires when the content of the active sheet is being copied.
        /// </summary>
        public event SpreadsheetCopyingEventHandler Copying;

        /// <summary>
        /// Fires when the activeSheet is copied.
        /// </summary>
        public event SpreadsheetCopiedEventHandler Copied;

        /// <summary>
        /// Fires when the activeSheet is Pasting.
        /// </summary>
        public event SpreadsheetPastingEventHandler Pasting;

        /// <summary>
        /// Fires when the activeSheet is Pasted.
        /// </summary>
        public event SpreadsheetPastedEventHandler Pasted;

        /// <summary>
        /// Gets the copied sheetname.
        /// </summary>
        /// <returns>sheet name</returns>
        internal string CopiedSheetName()
        {
            // SourceGrid is assigned when Copy(range, needToCut) completes and cleared in Dispose,
            // so this returns the sheet name of the grid the last copy came from.
            return this.SourceGrid.SheetName;
        }

        /// <summary>
        /// Clear source range.
        /// </summary>
        internal void ClearSourceRange()
        {
            // Once SourceRange is null, CanPaste can no longer take its in-sheet branch, which
            // requires a non-null SourceRange. A later paste is then treated as external clipboard
            // text, or as nothing to paste.
            SourceRange = null;
        }

        internal void OnIntializePasteItems()
        {
            // The popup, the list popup and the dropdown are created together on the first paste.
            // If either the popup or the dropdown is missing, all three are built again, so the
            // list popup is replaced as well.
            if (PasteOptionPopup == null || this.PasteDropdownItem == null)
            {
                PasteOptionPopup = new Popup();
                PasteOptionListPopup = new Popup();
                // GetPasteDropDownItem is virtual, so a derived class can supply its own dropdown
                // content here.
                PasteDropdownItem = GetPasteDropDownItem();
            }
        }

        /// <summary>
        /// Triggers whenever the grid loaded.
        /// </summary>
        internal void OnGridLoaded()
        {
            // While a cut is pending, every cell of the newly loaded grid is invalidated so that
            // it redraws.
            if (this.NeedToCut)
            {
                this.ActiveGrid.InvalidateCells(true);
            }

            if (PasteOptionPopup != null && this.PasteOptionPopup.IsOpen)
            {
                this.PasteOptionPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Triggers whenever the current cell is activated.
        /// </summary>
        internal void OnCurrentCellActivated()
        {
            // Activating another cell ends the current paste-option session. The hidden Copy$Temp
            // sheet, which holds the target's earlier content for option changes, is removed from
            // the workbook and the shared Tempsheet reference is cleared.
            if (GridExcelHelper.Tempsheet != null)
            {
                // The sheet is looked up by name and removed only if it is still in the workbook.
                // Tempsheet is set to null in either case.
                if (this.ActiveGrid.Spreadsheet.Workbook.Worksheets["Copy$Temp"] != null)
                {
                    this.ActiveGrid.Spreadsheet.Workbook.Worksheets["Copy$Temp"].Remove();
                }

                GridExcelHelper.Tempsheet = null;
            }

            // Any open option popup is closed, because its position belongs to the previous
            // target.
            if (this.PasteOptionPopup != null && this.PasteOptionPopup.IsOpen)
            {
                this.PasteOptionPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Triggers whenever begin edit current cell.
        /// </summary>
        internal void OnCurrentCellBeginEdit()
        {
            // Starting an edit calls ClearClipboard with clear set to true. The system clipboard
            // is emptied only when it still holds this control's own copied text.
            this.ClearClipboard(true);
        }

        /// <summary>
        /// Determines whether the copied content.
        /// </summary>
        /// <param name="hasSourceRangeContent">has matched content or not.</param>
        /// <param name="isCutContent">has cut content or not.</param>
        /// <returns>true or false</returns>
        internal bool HasCopiedContent(out bool hasSourceRangeContent, out bool isCutContent)
        {
            GetClipboardText();
            isCutContent = false;
            hasSourceRangeContent = false;
            // An empty clipboard means there is nothing to paste, so the remembered copy text and
            // the pending cut are both dropped.
            if (string.IsNullOrEmpty(ClipboardText))
            {
                this.SourceRangeText = null;
                this.NeedToCut = false;
                return false;
            }

            // Equal text means the clipboard still holds what CopyToClipboard put there, so a
            // paste can use the source workbook range. Different text came from elsewhere, so the
            // remembered copy and the cut state no longer apply.
            if (this.SourceRangeText == ClipboardText)
            {
                hasSourceRangeContent = true;
            }
            else
            {
                this.SourceRangeText = null;
                this.NeedToCut = false;
            }

            // isCutContent can be true only when the clipboard still matches the copied source,
            // since the other branches reset NeedToCut to false.
            isCutContent = this.NeedToCut;
            return true;
        }

        /// <summary>
        /// Shows the paste option pop up.
        /// </summary>
        /// <param name="vOffset">Vertical offset for PasteOptionPopup.</param>
        /// <param name="hOffset">Horizontal offset for PasteOptionPopup.</param>
        internal void ShowPasteOptionPopup(double vOffset, double hOffset)
        {
            // This only sets the offsets. Opening the popup is done elsewhere, through IsOpen.
            this.PasteOptionPopup.VerticalOffset = vOffset;
            this.PasteOptionPopup.HorizontalOffset = hOffset;
        }

        /// <summary>
        /// Shows the paste option pop up.
        /// </summary>
        /// <param name="vOffset">Vertical offset for PasteOptionPopup.</param>
        /// <param name="hOffset">Horizontal offset for PasteOptionPopup.</param>
        internal void ShowPasteOptionListPopup(double vOffset, double hOffset)
        {
            // The list popup exists only after OnIntializePasteItems has run, so calls made before
            // the first paste are ignored.
            if (this.PasteOptionListPopup == null)
            {
                return;
            }

            this.PasteOptionListPopup.VerticalOffset = vOffset;
            this.PasteOptionListPopup.HorizontalOffset = hOffset;
        }

        /// <summary>
        /// Hides the popup.
        /// </summary>
        internal void HidePopup()
        {
            if (this.PasteOptionPopup != null)
            {
                this.PasteOptionPopup.IsOpen = false;
            }
        }

        /// <summary>
        /// Shows the hide paste popup.
        /// </summary>
        /// <param name="show">if set to <c>true</c> [show].</param>
        internal void ShowHidePastePopup(bool show)
        {
            // On the mobile device family this method neither shows nor hides anything.
            if (AnalyticsInfo.VersionInfo.DeviceFamily == "Windows.Mobile")
            {
                return;
            }

            // isActivated records that this method hid an open popup, and show reopens the popup
            // only in that case. For example, a hide while the popup is open sets isActivated to
            // true. The next show reopens the popup and sets it back to false. A second show then
            // does nothing.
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

                // The option list popup is closed on hide, but show never reopens it.
                if (this.PasteOptionListPopup != null && this.PasteOptionListPopup.IsOpen)
                {
                    this.PasteOptionListPopup.IsOpen = false;
                }
            }
        }

        /// <summary>
        /// Resets the paste option popup.
        /// </summary>
        /// <param name="xPos">The selected range's x position.</param>
        /// <param name="yPos">The selected range's y position.</param>
        /// <param name="Grid">The active grid.</param>
        internal void ResetPastePopupPosition(double xPos, double yPos, SpreadsheetGrid Grid)
        {
            // The container's current scroll offsets are subtracted from every position below,
            // together with the xPos/yPos origin passed in by the caller.
            double vPos = 0.0, hPos = 0.0;
            vPos = Grid.Container.VerticalOffset;
            hPos = Grid.Container.HorizontalOffset;
            GridRangeInfo range = Grid.SelectedRanges.ActiveRange;

            // The pixel bounds of the selected cells are the anchor for both popups. Each branch
            // places the popup at a corner of this rectangle and places the list popup near it.
            Rect rect = Grid.SelectionController.SelectedCellsRect;

            // The open state is read before repositioning and restored at the end, so a popup that
            // was closed when this method started stays closed.
            bool isPopupOpen = this.PasteOptionPopup.IsOpen;

            // These are fixed pixel sizes used in the offsets. listHeight (plus 28) lifts the list
            // above the selection's bottom. popupHeight minus 20 moves the list 200 px to the left
            // near the right edge. spaceFromright is a 30 px gap.
            int popupHeight = 220;
            int listHeight = 270;
            int spaceFromright = 30;

            // Each branch chooses an anchor from where the target and the active range sit
            // relative to the last visible body row and column. Where needed, it first scrolls so
            // the anchor cell is on screen.
            if (this.PasteOptionPopup != null)
            {
                // This branch handles a target that spans the last visible body row.
                if ((this.TargetRange.Top < Grid.ScrollRows.LastBodyVisibleLineIndex) &&
                    (this.TargetRange.Bottom >= Grid.ScrollRows.LastBodyVisibleLineIndex))
                {
                    // For a column selection, or when the target ends on the selection's bottom,
                    // the list opens 30 px below the rectangle's top and the popup sits at the
                    // top-right corner.
                    if (range.IsCols || this.TargetRange.Bottom == range.Bottom)
                    {
                        // ViewSize / 200 gives a small column lookahead. For example, a column
                        // view size of 1000 gives right = range.Right + 5. The grid scrolls only
                        // if that column is not already visible.
                        var right = range.Right + ((int)Grid.ScrollColumns.ViewSize / 200);
                        if (Grid.ScrollColumns.GetVisibleLineAtLineIndex(right) == null)
                        {
                            Grid.ScrollInView(new RowColumnIndex(range.Top, right));
                        }

                        ShowPasteOptionListPopup(rect.Top + yPos + spaceFromright - vPos, rect.Right + xPos - hPos);
                        ShowPasteOptionPopup(rect.Top + yPos - vPos, rect.Right + xPos - hPos);
                    }
                    else
                    {
                        // Two scrolls are made: one reveals ViewSize/100 columns to the right, and
                        // one reveals ViewSize/40 rows below. For example, a row view size of 800
                        // scrolls to range.Top + 20.
                        Grid.ScrollInView(new RowColumnIndex(range.Top, range.Right + ((int)Grid.ScrollColumns.ViewSize / 100)));
                        Grid.ScrollInView(new RowColumnIndex(range.Top + ((int)Grid.ScrollRows.ViewSize / 40), range.Right));

                        // The list is placed listHeight + 28 pixels above the selection's bottom,
                        // so it opens upward.
                        ShowPasteOptionListPopup(rect.Bottom + yPos - listHeight - 28 - vPos, rect.Right + xPos - hPos);
                        ShowPasteOptionPopup(rect.Bottom + yPos - vPos, rect.Right + xPos - hPos);
                    }
                }
                else if ((this.TargetRange.Left < Grid.ScrollColumns.LastBodyVisibleLineIndex) && (this.TargetRange.Right >= Grid.ScrollColumns.LastBodyVisibleLineIndex))
                {
                    if (range.IsRows || this.TargetRange.Right == range.Right)
                    {
                        // ViewSize / 100 rows of lookahead. For example, a row view size of 600
                        // checks range.Bottom + 6 and scrolls there if that row is not visible.
                        var bottom = range.Bottom + ((int)Grid.ScrollRows.ViewSize / 100);
                        if (Grid.ScrollRows.GetVisibleLineAtLineIndex(bottom) == null)
                        {
                            Grid.ScrollInView(new RowColumnIndex(range.Bottom + ((int)Grid.ScrollRows.ViewSize / 100), range.Left));
                        }

                        // When the selection's bottom is past the middle of the row view, the list
                        // opens upward (bottom minus listHeight). Otherwise it opens 30 px below
                        // the bottom. Both are aligned to the rectangle's left edge.
                        if ((int)Grid.ScrollRows.ViewSize / 2 < rect.Bottom)
                        {
                            ShowPasteOptionListPopup(rect.Bottom + yPos - listHeight - vPos, rect.Left + xPos - hPos);
                        }
                        else
                        {
                            ShowPasteOptionListPopup(rect.Bottom + yPos + spaceFromright - vPos, rect.Left + xPos - hPos);
                        }

                        ShowPasteOptionPopup(rect.Bottom + yPos - vPos, rect.Left + xPos - hPos);
                    }
                    else
                    {
                        Grid.ScrollInView(new RowColumnIndex(range.Top, range.Right + ((int)Grid.ScrollColumns.ViewSize / 100)));

                        // spaceFromright is added and then subtracted, so it cancels out. The list
                        // ends up 37 px below the selection's bottom.
                        ShowPasteOptionListPopup((rect.Bottom + yPos + spaceFromright - spaceFromright + 37) - vPos, rect.Right + xPos - hPos);
                        ShowPasteOptionPopup(rect.Bottom + yPos - vPos, rect.Right + xPos - hPos);
                    }
                }
                else if (range.Bottom == Grid.ScrollRows.LastBodyVisibleLineIndex - 1 && range.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex - 1)
                {
                    Grid.ScrollInView(new RowColumnIndex(range.Top, range.Right + ((int)Grid.ScrollColumns.ViewSize / 100)));

                    // The list is placed 85 px above the rectangle's top and 10 px left of its
                    // right edge.
                    ShowPasteOptionListPopup(rect.Top + yPos - 85 - vPos, rect.Right + xPos - 10 - hPos);
                    ShowPasteOptionPopup(rect.Top + yPos - vPos, rect.Right + xPos - hPos);
                }
                else if (range.Bottom < Grid.ScrollRows.LastBodyVisibleLineIndex - 1 && range.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex - 1)
                {
                    Grid.ScrollInView(new RowColumnIndex(range.Top, range.Right + ((int)Grid.ScrollColumns.ViewSize / 100)));

                    // The list opens upward when the selection's bottom, less 85 px, is past the
                    // middle of the row view.
                    if ((int)Grid.ScrollRows.ViewSize / 2 < (rect.Bottom + yPos - 85))
                    {
                        // Within two or three columns of the last visible column, the list is
                        // moved popupHeight - 20 = 200 px to the left.
                        if ((range.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex - 2) || (range.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex - 3))
                        {
                            ShowPasteOptionListPopup(rect.Bottom + yPos - listHeight - 28 - vPos, rect.Right + xPos - hPos - popupHeight + 20);
                        }
                        else
                        {
                            ShowPasteOptionListPopup(rect.Bottom + yPos - listHeight - 28, rect.Right + xPos);
                        }
                    }
                    else if ((range.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex - 2) || (range.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex - 3))
                    {
                        ShowPasteOptionListPopup((rect.Bottom + yPos + spaceFromright - spaceFromright + 37) - vPos, rect.Right + xPos - hPos - popupHeight + 20);
                    }
                    else
                    {
                        ShowPasteOptionListPopup((rect.Bottom + yPos + spaceFromright - spaceFromright + 37) - vPos, rect.Right + xPos - hPos);
                    }

                    ShowPasteOptionPopup(rect.Bottom + yPos - vPos, rect.Right + xPos - hPos);
                }
                else if (range.Bottom == Grid.ScrollRows.LastBodyVisibleLineIndex - 1 && range.Right < Grid.ScrollColumns.LastBodyVisibleLineIndex)
                {
                    Grid.ScrollInView(new RowColumnIndex(range.Top + ((int)Grid.ScrollRows.ViewSize / 40), range.Right));
                    ShowPasteOptionListPopup((rect.Bottom + yPos + spaceFromright - spaceFromright + 37), rect.Right + xPos);
                    ShowPasteOptionPopup(rect.Top + yPos - vPos, rect.Right + xPos - hPos);
                }
                else if (range.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex)
                {
                    Grid.ScrollInView(new RowColumnIndex(range.Top, range.Right + ((int)Grid.ScrollColumns.ViewSize / 100)));

                    ShowPasteOptionListPopup((rect.Bottom + yPos + spaceFromright - spaceFromright + 37) - vPos, rect.Right + xPos - hPos);
                    ShowPasteOptionPopup(rect.Bottom + yPos - vPos, rect.Right + xPos - hPos);
                }
                else if (range.Bottom == Grid.ScrollRows.LastBodyVisibleLineIndex)
                {
                    Grid.ScrollInView(new RowColumnIndex(range.Top + ((int)Grid.ScrollRows.ViewSize / 40), range.Right));

                    ShowPasteOptionListPopup(rect.Bottom + yPos - listHeight - 28 - vPos, rect.Right + xPos - hPos);
                    ShowPasteOptionPopup(rect.Bottom + yPos - vPos, rect.Right + xPos - hPos);
                }
                else
                {
                    if ((int)Grid.ScrollRows.ViewSize / 2 < (rect.Bottom + yPos - 85))
                    {
                        if ((range.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex - 2) || (range.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex - 3))
                        {
                            ShowPasteOptionListPopup(rect.Bottom + yPos - listHeight - 28 - vPos, rect.Right + xPos - hPos - popupHeight + 20);
                        }
                        else
                        {
                            ShowPasteOptionListPopup(rect.Bottom + yPos - listHeight - 28 - vPos, rect.Right + xPos - hPos);
                        }
                    }
                    else if ((range.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex - 2) || (range.Right == Grid.ScrollColumns.LastBodyVisibleLineIndex - 3))
                    {
                        ShowPasteOptionListPopup((rect.Bottom + yPos + spaceFromright - spaceFromright + 37) - vPos, rect.Right + xPos - hPos - popupHeight + 20);
                    }
                    else
                    {
                        ShowPasteOptionListPopup((rect.Bottom + yPos + spaceFromright - spaceFromright + 37) - vPos, rect.Right + xPos - hPos);
                    }

                    ShowPasteOptionPopup(rect.Bottom + yPos - vPos, rect.Right + xPos - hPos);
                }
            }
            else
            {
                return;
            }
            // Reopening is needed because moving the popup does not show it. It happens only if
            // the popup was open on entry and popups are allowed.
            if (isPopupOpen && this.AllowPasteOptionPopup)
            {
                this.PasteOptionPopup.IsOpen = true;
            }
        }

        /// <summary>
        /// Activates the grid.
        /// </summary>
        /// <param name="grid">The active grid.</param>
        internal void ActivateGrid(SpreadsheetGrid grid)
        {
            // Copy, Cut and Paste read ActiveGrid and ActiveWorksheet, so this must run for a grid
            // before any clipboard work on it.
            this.ActiveGrid = grid;
            this.ActiveWorksheet = grid.Worksheet;
        }


        /// <summary>
        /// Copy the current active cell or Range to clipboard
        /// </summary>
        /// <param name="range">Current Active range</param>
        /// <param name="needToCut">check cut or not</param>
        public override void Copy(GridRangeInfo range, bool needToCut)
        {
            // If a Copying handler cancels, SourceRange, the clipboard and the cut flag stay as
            // they were, and Copied does not fire.
            var args = new SpreadsheetCopyingEventArgs(range, needToCut, this.ActiveGrid);
            if (OnCopying(args))
            {
                // The handler may replace the range and the cut flag, so the args are read back.
                // The clipboard text is addressed from the handler's range as well.
                this.SourceRange = args.Range;
                this.NeedToCut = args.IsCut;
                // The workbook range is built from the handler's range, so CopyToClipboard reads
                // values from the same cells it walks over.
                string copiedRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.SourceRange, this.ActiveGrid);
                this.SourceWorkbookRange = this.ActiveWorksheet.Range[copiedRange];
                // Besides filling the clipboard, this stores SourceRangeText. Later pastes compare
                // it with the clipboard to recognise a copy made by this control.
                this.CopyToClipboard(this.SourceRange);
                this.SourceGrid = this.ActiveGrid;
                // Lets the spreadsheet's command layer react to the new clipboard content.
                this.ActiveGrid.Spreadsheet.Commands.OnClipboardCopy();
                var copiedEvent = new SpreadsheetCopiedEventArgs(this.SourceRange, this.NeedToCut, this.ActiveGrid);
                this.OnCopied(copiedEvent);
            }
        }

        /// <summary>
        /// CanCut checks the selection and sets SourceRange and SourceWorkbookRange, which are then
        /// passed into Copy. Because the method is async void, callers return before the clipboard
        /// is written.
        /// </summary>
        public async override void Cut()
        {
            if (await this.CanCut())
            {
                this.NeedToCut = true;
                this.Copy(this.SourceRange, this.NeedToCut);
                // Copied shapes are discarded so that this cell cut replaces any earlier shape
                // copy.
                this.ActiveGrid.Spreadsheet.GraphicCopyPaste.CopiedShapes.Clear();
            }
        }

        /// <summary>
        /// CanCopy only sets SourceRange. SourceWorkbookRange is built afterwards inside
        /// Copy(range, needToCut).
        /// </summary>
        public async override void Copy()
        {
            if (await this.CanCopy())
            {
                this.NeedToCut = false;
                this.Copy(this.SourceRange, this.NeedToCut);
                this.ActiveGrid.Spreadsheet.GraphicCopyPaste.CopiedShapes.Clear();
            }
        }

        /// <summary>
        /// Disposes the active resources.
        /// </summary>
        /// <param name="disposing">Releases Locked resources</param>
        protected override void Dispose(bool disposing)
        {
            // The base class is disposed first. The dropdown is disposed because this instance
            // created it. The other members are only released.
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
                this.PasteOptionPopup = null;
            }

            this.SourceGrid = null;
            this.ActiveGrid = null;
        }

        /// <summary>
        /// To paste the Clipboard content
        /// </summary>
        public override void Paste()
        {
            // Shape content on the graphic clipboard takes priority over cell content.
            if (this.ActiveGrid.Spreadsheet.GraphicCopyPaste.CanPaste())
            {
                this.ActiveGrid.Spreadsheet.GraphicCopyPaste.Paste();
            }
            else
            {
                // The selection is cloned because the paste runs asynchronously and the live
                // selection is changed during it.
                var selected = this.ActiveGrid.SelectedRanges.Clone();
                this.Paste(selected);
                this.ActiveGrid.Spreadsheet.GraphicCopyPaste.CopiedShapes.Clear();
            }
        }

        /// <summary>
        /// Paste the specified range.
        /// </summary>
        /// <param name="range">The current Active range</param>
        protected async override void PasteFromClipboard(GridRangeInfo range)
        {
            // Writes external clipboard text as plain values, starting at the range's top-left
            // cell. topidx is the row currently being written.
            var topidx = range.Top;
            bool isTableCovered = false;
            //To handles cell navigation for multiple line text
            string[] rows = this.ClipboardText.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            int count = 0;
            int multilinerange = 0;

            // A trailing CRLF produces an empty last element that is not a data row. For example,
            // "a\tb\r\nc\r\n" splits into three elements, so multilinerange is 2.
            if (this.ClipboardText.EndsWith("\r\n"))
            {
                multilinerange = rows.Count() - 1;
            }
            else
            {
                multilinerange = rows.Count();
            }

            // count ends up as the widest row's cell count. For example, rows "a\tb\tc" and "d"
            // give count 3.
            foreach (var row in rows)
            {
                string[] cols = row.Split(new string[] { "\t" }, StringSplitOptions.None);
                if (cols.Count() > count)
                {
                    count = cols.Count();
                }
            }

            // The target is checked for locked cells before anything is written.
            // TargetWorkbookRange must already have been set by the paste loop.
            if (await this.CheckPasswordProtected(this.TargetWorkbookRange))
            {
                return;
            }

            // CR Issue - 865078
            if (range.Height > rows.Count() || range.Width > count)
            {
                // The selection is larger than the data in at least one direction. Cancel (Id 1)
                // aborts the paste. OK sets isTableCovered, so the full data is written from the
                // top-left whatever the selection's shape.
                var message = new MessageDialog(GridResourceWrapper.ValidationMessage_ClipboardPaste);
                message.DefaultCommandIndex = 1;
                message.Commands.Add(new UICommand { Label = GridResourceWrapper.Ok, Id = 0 });
                message.Commands.Add(new UICommand { Label = GridResourceWrapper.Cancel, Id = 1 });
                var response = await message.ShowAsync();
                if ((int)response.Id == 1)
                {
                    return;
                }
                else
                {
                    isTableCovered = true;
                }
            }

            // pasteRange covers exactly the data. For example, top-left (3,2) with 2 data rows and
            // 3 columns gives rows 3–4 and columns 2–4. It is recorded for undo before any cell
            // changes.
            GridRangeInfo pasteRange = GridRangeInfo.Cells(range.Top, range.Left, range.Top + multilinerange - 1, range.Left + count - 1);
            if (this.ActiveGrid.Spreadsheet.HistoryManager.Enabled)
            {
                this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryClipBoardCommand(this.ActiveGrid.Worksheet[GridExcelHelper.ConvertGridRangeToExcelRange(pasteRange, this.ActiveGrid)], this.ActiveGrid.Spreadsheet));
            }

            // Merged cells in the way are handled here. A merge that starts anywhere other than
            // the paste's top-left cell aborts with a message. A merge anchored at the top-left is
            // removed, but only when the selection is not larger than the data.
            if (this.TargetWorkbookRange.IsMerged || this.ActiveGrid.CoveredCells.Ranges.AnyRangeIntersects(pasteRange))
            {
                var coveredCellRanges = this.ActiveGrid.CoveredCells.Ranges;
                var intersected = coveredCellRanges.GetEnumerator();
                while (intersected.MoveNext())
                {
                    var cellInfo = intersected.Current;
                    if (cellInfo.IntersectsWith(pasteRange))
                    {
                        // 861244 - CellGrid - Merge issue.
                        if (!(cellInfo.Top == range.Top && cellInfo.Left == range.Left))
                        {
                            await this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MergeCells, MessageBoxType.OK);
                            return;
                        }
                        else
                        {
                            if (!(range.Height > multilinerange || range.Width > count))
                            {
                                this.ActiveGrid.CoveredCells.Clear(cellInfo);
                                // The loop stops after the first anchored merge is cleared.
                                break;
                            }
                            else
                            {
                                await this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MergeCells, MessageBoxType.OK);
                                return;
                            }
                        }
                    }
                }
            }

            // The target block is emptied row by row before writing. A row whose text is empty,
            // such as the trailing element after a final CRLF, is left untouched.
            int i = range.Top;
            foreach (var item in rows)
            {
                for (int j = range.Left; j < range.Left + count; j++)
                {
                    if (item.Length != 0)
                    {
                        this.TargetWorkbookRange[i, j].Value = string.Empty;
                    }
                }

                i++;
            }

            //To check whether the copied content count and current selection is equal. EXCEL-22096
            if ((range.Height == 1 && range.Width == 1) || isTableCovered)
            {
                // Single-cell selection or confirmed oversize selection: every data row is written
                // in full, and empty fields are skipped rather than written. The selection is then
                // reset to the data's size.
                foreach (var row in rows)
                {
                    var coumnnumber = range.Left;
                    var cols = row.Split(new string[] { "\t" }, StringSplitOptions.None);
                    foreach (var col in cols)
                    {
                        if (col.Length == 0)
                        {
                            coumnnumber++;
                            continue;
                        }

                        this.TargetWorkbookRange[topidx, coumnnumber].Value = col;
                        coumnnumber++;
                    }

                    topidx++;
                }

                this.ActiveGrid.SelectionController.ClearSelection();
                this.ActiveGrid.SelectionController.AddSelection(GridRangeInfo.Cells(range.Top, range.Left, range.Top + multilinerange - 1, range.Left + count - 1));
            }
            else if (range.Height > 1 && range.Width > 1)
            {
                // Both dimensions are larger than one. The data is clipped to the selection:
                // fields past range.Right are dropped, and rows past range.Bottom write nothing.
                foreach (var row in rows)
                {
                    var coumnnumber = range.Left;
                    var cols = row.Split(new string[] { "\t" }, StringSplitOptions.None);
                    foreach (var col in cols)
                    {
                        if (topidx > range.Bottom || coumnnumber > range.Right)
                        {
                            break;
                        }

                        this.TargetWorkbookRange[topidx, coumnnumber].Value = col;
                        coumnnumber++;
                    }

                    topidx++;
                }
            }
            else if (range.Height > 1)
            {
                // Only the height is larger than one. Rows past the selection's bottom are
                // dropped, and the new selection is the selection's height by the data's width.
                foreach (var row in rows)
                {
                    var coumnnumber = range.Left;
                    var cols = row.Split(new string[] { "\t" }, StringSplitOptions.None);
                    foreach (var col in cols)
                    {
                        if (topidx > range.Bottom)
                        {
                            break;
                        }

                        this.TargetWorkbookRange[topidx, coumnnumber].Value = col;
                        coumnnumber++;
                    }

                    topidx++;
                }

                this.ActiveGrid.SelectionController.ClearSelection();
                this.ActiveGrid.SelectionController.AddSelection(GridRangeInfo.Cells(range.Top, range.Left, range.Top + range.Height - 1, range.Left + count - 1));
            }
            else if (range.Width > 1)
            {
                // Only the width is larger than one. Fields past the selection's right edge are
                // dropped, and the new selection is the data's height by the selection's width.
                foreach (var row in rows)
                {
                    var coumnnumber = range.Left;
                    var cols = row.Split(new string[] { "\t" }, StringSplitOptions.None);
                    foreach (var col in cols)
                    {
                        if (coumnnumber > range.Right)
                        {
                            break;
                        }

                        this.TargetWorkbookRange[topidx, coumnnumber].Value = col;
                        coumnnumber++;
                    }

                    topidx++;
                }

                this.ActiveGrid.SelectionController.ClearSelection();
                this.ActiveGrid.SelectionController.AddSelection(GridRangeInfo.Cells(range.Top, range.Left, range.Top + multilinerange - 1, range.Left + (range.Width - 1)));
            }

            // TargetRange takes the selection that was just set, so the caller's later steps work
            // on the pasted area.
            this.TargetRange = this.ActiveGrid.SelectedRanges.ActiveRange;
            //// Update clipboard UI            
            this.ActiveGrid.InvalidateCell(GridRangeInfo.Cells(range.Top, range.Left, range.Top + multilinerange, range.Left + count), true);
        }

        /// <summary>
        /// Triggers whenever the paste option changed.
        /// </summary>
        /// <param name="e">The PasteOptions.</param>
        public void PasteOptionChanged(PasteOptions e)
        {
            // isOptionChanged makes the repeat paste reuse the open history transaction and the
            // existing Copy$Temp snapshot instead of taking a new one. The flag is reset when the
            // paste finishes or is cancelled.
            this.isOptionChanged = true;
            if (this.TargetWorkbookRange != null)
            {
                // The previous result is removed (contents, data validations, everything, and
                // comments) before the paste runs again with the new option.
                this.TargetWorkbookRange.Clear(true);
                this.TargetWorkbookRange.Clear(ExcelClearOptions.ClearDataValidations);
                this.TargetWorkbookRange.Clear(ExcelClearOptions.ClearAll);
                this.TargetWorkbookRange.Clear(ExcelClearOptions.ClearComments);
            }

            GridRangeInfoList selected = this.ActiveGrid.SelectedRanges.Clone();
            this.Paste(selected, e);
            // Paste is async void, so focus goes back to the grid as soon as the repeat paste
            // reaches its first await.
            this.ActiveGrid.Focus(FocusState.Programmatic);
        }

        /// <summary>
        /// Paste the specified row.
        /// </summary>
        /// <param name="range">The current Active range</param>
        public void Paste(GridRangeInfoList range)
        {
            // Every new paste request starts again from DefaultPasteOption.
            this.option = this.DefaultPasteOption;
            if (this.ActiveGrid.Spreadsheet.GraphicCopyPaste.CanPaste())
            {
                this.ActiveGrid.Spreadsheet.GraphicCopyPaste.Paste();
            }
            else
            {
                this.Paste(range, this.option);
            }
        }

        /// <summary>
        /// Paste the specified range.
        /// </summary>
        /// <param name="range">The current Active range</param>
        /// <param name="e">The Paste Option</param>
        public async void Paste(GridRangeInfoList range, PasteOptions e)
        {
            if (this.ActiveGrid.Spreadsheet.GraphicCopyPaste.CanPaste())
            {
                this.ActiveGrid.Spreadsheet.GraphicCopyPaste.Paste();
            }
            else
            {
                this.option = e;
                // The popups and dropdown must exist before the loop below assigns
                // PasteOptionPopup.Child.
                OnIntializePasteItems();
                //// 863120 - [CellGrid/Issue]Paste All not working when paste several times with border around the copied data. 
                if (!this.isOptionChanged)
                {
                    // A transaction is begun only for a fresh paste. An option change keeps adding
                    // to the transaction opened by the earlier paste.
                    this.ActiveGrid.Spreadsheet.HistoryManager.BeginTransaction("CopyPaste");
                }

                //// Checks only rows or columns or table is copied.
                //// Row/Column/Table should contain formulas only if 'Paste' or 'Formula' option is selected.
                //// This checks handles window clipboard but not activesheet's.
                if (await this.CanPaste(range))
                {
                    // Copy$Temp holds the target's content from before the paste. The Value,
                    // Format and Formula options restore it first, and later option changes
                    // rebuild from it. An existing sheet is reused.
                    GridExcelHelper.Tempsheet = this.ActiveGrid.Spreadsheet.Workbook.Worksheets["Copy$Temp"];
                    if (GridExcelHelper.Tempsheet == null)
                    {
                        GridExcelHelper.Tempsheet = this.ActiveGrid.Spreadsheet.Workbook.Worksheets.Create("Copy$Temp");
                    }

                    var count = 0;
                    // PasteRangeList was filled by CanPaste with the targets that passed its
                    // checks. The list is expanded again on each pass, so whole-row and
                    // whole-column targets reach full grid size.
                    while (count < this.PasteRangeList.Count)
                    {
                        var expandedRanges = this.GetExpandedRange(this.PasteRangeList);
                        this.TargetRange = expandedRanges[count].Clone();
                        var pastingArgs = new SpreadsheetPastingEventArgs(this.SourceRange, this.TargetRange, this.NeedToCut, this.ActiveGrid, this.option);
                        // A handler that cancels stops the whole paste at once. The transaction is
                        // committed and no Pasted event fires.
                        if (this.OnPasting(pastingArgs))
                        {
                            this.TargetRange = pastingArgs.TargetRange;
                            this.NeedToCut = pastingArgs.IsCut;
                            this.option = pastingArgs.PasteOption;
                            string excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.TargetRange, this.ActiveGrid);
                            this.TargetWorkbookRange = this.ActiveWorksheet.Range[excelTargetRange];
                            // Internal copy: the clipboard still matches the text this control
                            // wrote, so workbook ranges are copied or moved directly.
                            if (this.SourceRange != null && this.ClipboardText != null && this.SourceRangeText == this.ClipboardText)
                            {
                                // For a copy, merges in the target are removed first, so that
                                // UpdateMergeRange can apply the source's merge layout afterwards.
                                if (this.TargetWorkbookRange.IsMerged || this.ActiveGrid.CoveredCells.Ranges.AnyRangeIntersects(this.TargetRange))
                                {
                                    if (!this.NeedToCut)
                                    {
                                        this.ActiveGrid.CoveredCells.Clear(this.TargetRange);
                                        this.ActiveGrid.CurrentCell.Refresh();
                                    }
                                }

                                // A copy goes through CopyToTemprange, which saves the target and
                                // then applies the option. A cut moves the range instead, and is
                                // refused for more than one target.
                                if (!this.NeedToCut)
                                {
                                    this.CopyToTemprange(this.PasteRangeList, excelTargetRange);
                                }
                                else
                                {
                                    if (this.PasteRangeList.Count > 1)
                                    {
                                        await this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MultipleSelections, MessageBoxType.OK);
                                        this.CommitTransaction(this.PasteRangeList);
                                        return;
                                    }
                                    else
                                    {
                                        this.MoveToTargetrange(this.PasteRangeList);
                                    }
                                }

                                // After the content lands, formulas are adjusted, merges are
                                // rebuilt, and row heights are updated for wrapped text in the
                                // target.
                                FormulaHelper.OnPaste(this.ActiveGrid, this.TargetRange);
                                //// 861245 - [CELLGRID/Issue]Missing merged cells when a range that is merged is cut or copied and pasted into another cell so it overlaps merged cells.
                                this.UpdateMergeRange();

                                ////Update row height for rows that have text wraping setting. Defect 839388
                                GridExcelHelper.UpdateRowHeight(this.ActiveGrid, this.TargetRange);
                                this.ActiveGrid.InvalidateCell(this.TargetRange, true);

                                // Copy paste option Performance issue fixed
                                if (!this.NeedToCut && this.PasteRangeList.Count == 1 && this.AllowPasteOptionPopup)
                                {
                                    // CR - 859068 - E - Copy-paste option menu doesn't work in iOS build 
                                    this.PasteOptionPopup.Child = this.PasteDropdownItem;
                                    // On the mobile device family, the popup's child is still
                                    // assigned but the popup is not opened.
                                    if (AnalyticsInfo.VersionInfo.DeviceFamily != "Windows.Mobile")
                                    {
                                        this.PasteOptionPopup.IsOpen = true;
                                    }

                                    this.ActiveGrid.InvalidateVisual();
                                }

                                // The clipboard is cleared only when source and target have the
                                // same size, overlap (in the workbook or in the grid), and are not
                                // the same range. For example, copying A1:B2 onto B2:C3 clears it,
                                // while copying onto D5:E6 keeps it for further pastes.
                                if (!(this.SourceRange.Height != this.TargetRange.Height || this.SourceRange.Width != this.TargetRange.Width ||
                                    (this.SourceWorkbookRange.IntersectWith(this.TargetWorkbookRange) == null && !this.SourceRange.IntersectsWith(this.TargetRange))
                                    || this.SourceRange == this.TargetRange))
                                {
                                    this.ClearClipboard();
                                }
                            }
                            else if (!string.IsNullOrEmpty(this.ClipboardText) && this.SourceRangeText != this.ClipboardText)
                            {
                                // With external text, NeedToCut is set to true so that
                                // UpdateSelection leaves alone the selection PasteFromClipboard
                                // sets, and no option popup is shown.
                                this.NeedToCut = true;
                                if (this.PasteOptionPopup != null && this.PasteOptionPopup.IsOpen)
                                {
                                    this.PasteOptionPopup.IsOpen = false;
                                }

                                this.PasteFromClipboard(this.TargetRange);
                                FormulaHelper.OnPaste(this.ActiveGrid, this.TargetRange);
                            }
                        }
                        else
                        {
                            // On cancel, the transaction is committed only if this paste opened
                            // it, and the option-change flag is reset.
                            if (!this.isOptionChanged)
                            {
                                this.CommitTransaction(this.PasteRangeList);
                            }

                            this.isOptionChanged = false;
                            return;
                        }

                        count++;
                    }

                    ////  Commit the history unless the 'Paste Option' has been changed
                    if (!this.isOptionChanged)
                    {
                        this.CommitTransaction(this.PasteRangeList);
                    }

                    ////If both Copy and Paste inside a sheet,paste should not select pasted destination. Defect : 855259
                    this.UpdateSelection(this.PasteRangeList);
                    // The source cells are redrawn as well as the target.
                    if (this.SourceGrid != null && this.SourceRange != null)
                    {
                        this.SourceGrid.InvalidateCell(this.SourceRange, true);
                    }

                    ////In Win8 App: 863029 - [PASTE]Existing formual in selection not changed in clipboard when pasting another formula.
                    this.ActiveGrid.Spreadsheet.RefreshCurrentCell();
                    this.ActiveGrid.Spreadsheet.FormulaBar.UpdateNameBox();
                    this.ActiveGrid.Spreadsheet.Commands.OnClipboardCopy();
                    // Pasted reports e, the option that was requested, not this.option, which a
                    // Pasting handler may have replaced.
                    var copiedEvent = new SpreadsheetPastedEventArgs(this.SourceRange, this.TargetRange, this.NeedToCut, this.ActiveGrid, e);
                    this.OnPasted(copiedEvent);
                    // The option and the change flag are reset so the next paste starts fresh.
                    this.option = this.DefaultPasteOption;
                    this.isOptionChanged = false;

                    ////#11154-Cut&Paste A2:a9 to A4:a10 Incorrect rendering of border only.
                    this.ActiveGrid.InvalidateVisual(true);
                }
            }
        }

        /// <summary>
        /// To intialize the paste option popup controls.
        /// </summary>
        protected virtual PasteDropDownItem GetPasteDropDownItem()
        {
            // The dropdown receives this instance, which implements IPasteOptionChanged.
            return new PasteDropDownItem(this);
        }

        /// <summary>
        /// Clear the clipboard.
        /// </summary>
        protected internal virtual async void ClearClipboard(bool clear = true)
        {
            // The clipboard is emptied only if it still holds this control's copy. Otherwise
            // SourceRange is dropped when the clipboard has other text or clear is false. With
            // clear set to true and an empty clipboard, nothing changes.
            await GetClipboardText();
            if (!string.IsNullOrEmpty(this.SourceRangeText) && this.SourceRangeText == this.ClipboardText)
            {
                Clipboard.Clear();
            }
            else if (!string.IsNullOrEmpty(this.ClipboardText) || !clear)
            {
                this.SourceRange = null;
            }
        }

        /// <summary>
        /// Check cut can be allowed or not.
        /// </summary>
        /// <returns>true or false</returns>
        protected virtual async Task<bool> CanCut()
        {
            // Whole-row, whole-column and whole-sheet selections are expanded to the grid's bounds
            // by GetExpandedRange before they become SourceRange.
            var selection = this.ActiveGrid.SelectedRanges;
            if (selection.ActiveRange.IsRows || selection.ActiveRange.IsCols || selection.ActiveRange.IsTable)
            {
                this.isCopiedRangeRowCol = true;
            }

            this.SourceRange = this.GetExpandedRange(selection).ActiveRange.Clone();
            string excelAddress = GridExcelHelper.ConvertGridRangeToExcelRange(this.SourceRange, this.ActiveGrid);
            this.SourceWorkbookRange = this.ActiveWorksheet.Range[excelAddress];

            // Only a single selected range can be cut. With several ranges, this control's
            // clipboard content is cleared and a message is shown.
            if (selection.Count == 1)
            {
                // Locked cells on a password-protected sheet block the cut.
                if (await this.CheckPasswordProtected(this.SourceWorkbookRange))
                {
                    return false;
                }

                // CR Issue : 861337
                if (this.ActiveGrid.SelectedRanges.ActiveRange.IsRows || this.ActiveGrid.SelectedRanges.ActiveRange.IsCols)
                {
                    // Cuts of whole rows or whole columns are refused if any merged region in the
                    // sheet overlaps them.
                    if (this.ActiveWorksheet.MergedCells != null)
                    {
                        foreach (var range in this.ActiveWorksheet.MergedCells)
                        {
                            if (this.SourceWorkbookRange.IntersectWith(range) != null)
                            {
                                await this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MergeCells, MessageBoxType.OK);
                                return false;
                            }
                        }
                    }
                }
            }
            else
            {
                this.ClearClipboard();
                await this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MultipleSelections, MessageBoxType.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check copy can be allowed or not.
        /// </summary>
        /// <returns>true or false</returns>
        protected virtual async Task<bool> CanCopy()
        {
            // Unlike CanCut, there are no protection or merge checks, and SourceWorkbookRange is
            // not set here.
            var selection = this.ActiveGrid.SelectedRanges;
            if (selection.ActiveRange.IsRows || selection.ActiveRange.IsCols || selection.ActiveRange.IsTable)
            {
                this.isCopiedRangeRowCol = true;
            }
            
            this.SourceRange = this.GetExpandedRange(selection).ActiveRange.Clone();
            if (selection.Count == 1)
            {
                return true;
            }
            else
            {
                this.ClearClipboard();
                await this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MultipleSelections, MessageBoxType.OK);
                return false;
            }
        }

        /// <summary>
        /// Check allow paste or not.
        /// </summary>
        /// <param name="mrangeList">The range List.</param>
        /// <returns>true or false</returns>
        protected virtual async Task<bool> CanPaste(GridRangeInfoList mrangeList)
        {
            // The result depends on the clipboard text compared with SourceRangeText, and on
            // whether a source range is remembered. PasteRangeList starts empty each time.
            await GetClipboardText();
            this.PasteRangeList = new GridRangeInfoList();

            // Nothing was copied and the clipboard is empty, so the transaction is committed and
            // nothing is pasted.
            if (this.SourceRange == null && string.IsNullOrEmpty(this.ClipboardText))
            {
                this.CommitTransaction(mrangeList);
                return false;
            }
            else if (this.SourceRange != null && this.ClipboardText != null && this.SourceRangeText == this.ClipboardText)
            {
                // Each target is checked for a partial table cut, a fitting size (possibly
                // resized), locked cells, and merges. Any failure commits and rejects the whole
                // paste. Targets that pass, possibly resized by UpdateTargetRange, are added to
                // PasteRangeList.
                for (int i = 0; i < mrangeList.Count; i++)
                {
                    var expandedRanges = this.GetExpandedRange(mrangeList);
                    this.TargetRange = expandedRanges[i].Clone();
                    string excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.TargetRange, this.ActiveGrid);
                    this.TargetWorkbookRange = this.ActiveWorksheet.Range[excelTargetRange];

                    // All three checks run before the results are combined, and UpdateTargetRange
                    // may change TargetRange and TargetWorkbookRange before the protection check
                    // reads them.
                    bool sourceTable = await this.UpdateTableSelectedRange();

                    bool checkTablecondition = await this.UpdateTargetRange(excelTargetRange);
                    bool check = checkTablecondition || sourceTable;

                    bool result = await this.CheckPasswordProtected(this.TargetWorkbookRange);
                    bool protectedResult = check || result;

                    var response = await this.CheckMergedCells();
                    if (protectedResult || response)
                    {
                        this.CommitTransaction(mrangeList);
                        return false;
                    }

                    this.PasteRangeList.Add(this.TargetRange);
                    excelTargetRange = null;
                }

                return true;
            }
            else if (!string.IsNullOrEmpty(this.ClipboardText) && this.SourceRangeText != this.ClipboardText)
            {
                // External text can only be pasted into a single selected range.
                if (mrangeList.Count > 1)
                {
                    this.CommitTransaction(mrangeList);
                    return false;
                }

                this.PasteRangeList.Add(mrangeList.ActiveRange);
                return true;
            }
            else
            {
                // Any other combination, such as a remembered source with an empty clipboard,
                // passes the active range through. The paste loop then matches neither of its
                // branches.
                this.PasteRangeList.Add(mrangeList.ActiveRange);
                return true;
            }
        }

        /// <summary>
        /// Called when copying.
        /// </summary>
        /// <param name="args">The Spread sheet copying event argument.</param>
        /// <returns>true of false.</returns>
        protected virtual bool OnCopying(SpreadsheetCopyingEventArgs args)
        {
            if (this.Copying != null)
            {
                this.Copying(this, args);
            }

            // Returns false when a handler set Cancel, which Copy treats as an abort.
            return !args.Cancel;
        }

        /// <summary>
        /// Called when copied.
        /// </summary>
        /// <param name="args">The Spread sheet copied event argument.</param>
        protected virtual void OnCopied(SpreadsheetCopiedEventArgs args)
        {
            if (this.Copied != null)
            {
                this.Copied(this, args);
            }
        }

        /// <summary>
        /// Called when pasting.
        /// </summary>
        /// <param name="args">The Spread sheet pasting event argument.</param>
        /// <returns>true of false.</returns>
        protected virtual bool OnPasting(SpreadsheetPastingEventArgs args)
        {
            if (this.Pasting != null)
            {
                this.Pasting(this, args);
            }

            // Returns false when a handler set Cancel, which ends the whole paste loop.
            return !args.Cancel;
        }

        /// <summary>
        /// Called when pasted.
        /// </summary>
        /// <param name="args">The Spread sheet pasted event argument.</param>
        protected virtual void OnPasted(SpreadsheetPastedEventArgs args)
        {
            if (this.Pasted != null)
            {
                this.Pasted(this, args);
            }
        }

        /// <summary>
        /// Copy to the clip board.
        /// </summary>
        /// <param name="copyRange">The copy range.</param>
        protected void CopyToClipboard(GridRangeInfo copyRange)
        {
            // Builds tab-separated cells and CRLF-separated rows with no trailing separator. For
            // example, A1:B2 holding 1, 2 / 3, 4 gives "1\t2\r\n3\t4".
            StringBuilder copyData = new StringBuilder();
            var collection = this.ActiveGrid.Worksheet.AutoFilters.FilterRange;

            for (int row = copyRange.Top; row <= copyRange.Bottom; row++)
            {
                if (!this.ActiveWorksheet.IsRowVisible(row) && row != copyRange.Bottom)
                {
                    copyData.Append(string.Empty);
                }

                for (int column = copyRange.Left; column <= copyRange.Right; column++)
                {
                    if (!this.ActiveWorksheet.IsColumnVisible(column) && column != copyRange.Right)
                    {
                        copyData.Append(string.Empty); ;
                    }

                    // Values are read through SourceWorkbookRange by row and column index, so it
                    // must already point at the range being copied.
                    copyData.Append(this.SourceWorkbookRange[row, column].Value);
                    if (column != copyRange.Right)
                    {
                        copyData.Append("\t");
                    }
                }

                if (row != copyRange.Bottom)
                {
                    copyData.Append("\r\n");
                }
            }

            DataPackage dataPackage = new DataPackage();

            // defect 860155
            if (copyData.Length == 0)
            {
                // An empty result becomes a single space. The clipboard then holds non-empty text,
                // so the IsNullOrEmpty checks in HasCopiedContent and CanPaste still see this
                // copy.
                copyData.Append(" ");
            }

            // SourceRangeText is the key every paste uses to tell this control's copy apart from
            // text placed by another application.
            this.SourceRangeText = copyData.ToString();
            dataPackage.SetText(copyData.ToString());
            Clipboard.SetContent(dataPackage);
            copyData.Clear();
        }

        /// <summary>
        /// To move the active range.
        /// </summary>
        /// <param name="rangeList">The grid range list.</param>
        protected void MoveToTargetrange(ICollection rangeList)
        {
            // For a cut paste, history records the formats of tables inside the source, then the
            // target and source contents, before the move. Tables inside the target after the move
            // are recorded afterwards.
            string excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.TargetRange, this.ActiveGrid);
            IWorksheet worksheet = this.ActiveGrid.Spreadsheet.Workbook.ActiveSheet;
            if (this.ActiveGrid.Spreadsheet.HistoryManager.Enabled)
            {
                for (int i = 0; i < worksheet.ListObjects.Count; i++)
                {
                    ////Fixed Defect id : 859057
                    var listobject = worksheet.ListObjects[i];
                    var sourceListRange = GridExcelHelper.ConvertExcelRangeToGridRange(listobject.Location);
                    // Only tables lying wholly inside the source range are recorded with their
                    // built-in style.
                    if (this.SourceRange.Contains(sourceListRange))
                    {
                        var range = GridExcelHelper.ConvertGridRangeToExcelRange(sourceListRange, this.ActiveGrid);
                        this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryFormatTableCommand(this.ActiveGrid.Spreadsheet, this.ActiveGrid.Worksheet[range], true, listobject.BuiltInTableStyle, false));
                    }
                }

                this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryClipBoardCommand(this.ActiveGrid.Worksheet[excelTargetRange], this.ActiveGrid.Spreadsheet));
                this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryClipBoardCommand(this.SourceWorkbookRange, this.ActiveGrid.Spreadsheet));
            }

            // The source range's content is moved onto the target workbook range.
            this.SourceWorkbookRange.MoveTo(this.TargetWorkbookRange);
            
            if (this.ActiveGrid.Spreadsheet.HistoryManager.Enabled)
            {
                for (int i = 0; i < worksheet.ListObjects.Count; i++)
                {
                    ////Fixed Defect id : 859057
                    var listobject = worksheet.ListObjects[i];
                    var destinationRange = GridExcelHelper.ConvertExcelRangeToGridRange(listobject.Location);
                    if (this.TargetRange.Contains(destinationRange))
                    {
                        var range = GridExcelHelper.ConvertGridRangeToExcelRange(destinationRange, this.ActiveGrid);
                        this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryFormatTableCommand(this.ActiveGrid.Spreadsheet, this.ActiveGrid.Worksheet[range], true, listobject.BuiltInTableStyle, true));
                    }
                }
            }

            // The target is selected and the source redrawn. Clearing the clipboard ends the cut,
            // so it cannot be pasted a second time.
            this.ActiveGrid.SelectionController.ClearSelection();
            this.ActiveGrid.SelectionController.AddSelection(this.TargetRange);
            //// Update clipboard UI
            this.ActiveGrid.InvalidateCell(this.SourceRange, true);
            Clipboard.Clear();
        }

        /// <summary>
        /// Copy to the temp range.
        /// </summary>
        /// <param name="rangeList">The grid range list.</param>
        /// <param name="excelTargetRange">The Excel target range.</param>
        protected void CopyToTemprange(ICollection rangeList, string excelTargetRange)
        {
            // On a fresh paste, the target's current content is saved to the same address on
            // Copy$Temp, with all copy options, and recorded for undo. On an option change, the
            // existing snapshot is reused.
            if (!this.isOptionChanged)
            {
                // If the target workbook range has at most one cell, the address is rebuilt from
                // TargetRange and that sheet range is saved. Otherwise TargetWorkbookRange itself
                // is saved.
                if (this.TargetWorkbookRange.Count <= 1)
                {
                    excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.TargetRange, this.ActiveGrid);
                    this.TempWorkbookRange = GridExcelHelper.Tempsheet.Range[excelTargetRange];
                    if (this.ActiveGrid.Spreadsheet.HistoryManager.Enabled)
                    {
                        this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryClipBoardCommand(this.ActiveGrid.Worksheet[excelTargetRange], this.ActiveGrid.Spreadsheet));
                    }

                    this.ActiveWorksheet.Range[excelTargetRange].CopyTo(this.TempWorkbookRange, ExcelCopyRangeOptions.All);
                }
                else
                {
                    this.TempWorkbookRange = GridExcelHelper.Tempsheet.Range[excelTargetRange];
                    if (this.ActiveGrid.Spreadsheet.HistoryManager.Enabled)
                    {
                        this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryClipBoardCommand(this.ActiveGrid.Worksheet[excelTargetRange], this.ActiveGrid.Spreadsheet));
                    }

                    this.TargetWorkbookRange.CopyTo(this.TempWorkbookRange, ExcelCopyRangeOptions.All);
                }
            }
            else
            {
                //// Copied data was not pasted when the
                //// paste option was changed repeatedly
                if (this.TempWorkbookRange == null && this.isOptionChanged ||
                     this.TempWorkbookRange != GridExcelHelper.Tempsheet.Range[excelTargetRange])
                {
                    this.TempWorkbookRange = GridExcelHelper.Tempsheet.Range[excelTargetRange];
                }
            }
         
            // The chosen option is applied once the snapshot exists. Value, Format and Formula
            // start by restoring this snapshot.
            this.CopyToTargetrange(this.option);
            // Tables that lie wholly inside the target after the paste are recorded in history
            // with their built-in style.
            if (this.ActiveGrid.Spreadsheet.HistoryManager.Enabled)
            {
                IWorksheet worksheet = this.ActiveGrid.Spreadsheet.Workbook.ActiveSheet;
                for (int i = 0; i < worksheet.ListObjects.Count; i++)
                {
                    ////Fixed Defect id : 859057
                    var listobject = worksheet.ListObjects[i];
                    var destinationRange = GridExcelHelper.ConvertExcelRangeToGridRange(listobject.Location);
                    if (this.TargetRange.Contains(destinationRange))
                    {
                        var range = GridExcelHelper.ConvertGridRangeToExcelRange(destinationRange, this.ActiveGrid);
                        this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryFormatTableCommand(this.ActiveGrid.Spreadsheet, this.ActiveGrid.Worksheet[range], true, listobject.BuiltInTableStyle, true));
                    }
                }
            }
        }

        /// <summary>
        /// Updates the merge range.
        /// </summary>
        protected async void UpdateMergeRange()
        {
            // 865579 - E[Excel] - Copied data intaking more space after paste for Fill color and border
            var intersectedRanges = this.SourceGrid.CoveredCells.Ranges.GetRangesIntersecting(this.SourceRange);
            // Collects the merges added to the grid below. The same list instance is passed to
            // every history push made in this call.
            List<CoveredCellInfo> coveredCellInfo = new List<CoveredCellInfo>();
            // Runs only when merges are involved, either at the target or at the source.
            if (this.TargetWorkbookRange.IsMerged || this.ActiveGrid.CoveredCells.Ranges.AnyRangeIntersects(this.TargetRange) || this.SourceWorkbookRange.IsMerged || this.SourceGrid.CoveredCells.Ranges.AnyRangeIntersects(this.SourceRange))
            {
                if (this.NeedToCut)
                {
                    // For a cut, the user is asked unless the source is at least as large as the
                    // target, differs from it (as a range or by grid), and the target has no
                    // merges.
                    if (!(this.SourceRange.Height >= this.TargetRange.Height && this.SourceRange.Width >= this.TargetRange.Width && (this.SourceRange != this.TargetRange || this.SourceGrid != this.ActiveGrid) && !this.ActiveGrid.CoveredCells.Ranges.AnyRangeIntersects(this.TargetRange)))
                    {
                        var message = new MessageDialog(GridResourceWrapper.ValidationMessage_MergeCutCells);
                        message.DefaultCommandIndex = 1;
                        message.Commands.Add(new UICommand { Label = GridResourceWrapper.Ok, Id = 0 });
                        message.Commands.Add(new UICommand { Label = GridResourceWrapper.Cancel, Id = 1 });
                        var response = await message.ShowAsync();
                        // Cancel stops here. With OK, overlapping source and target are both
                        // unmerged. Otherwise a source-sized covered block is placed at the
                        // target. For example, a 10×10 target at (2,2) with a 3×4 source gives
                        // bottom 11-(10-3)=4 and right 11-(10-4)=5.
                        if ((int)response.Id == 1)
                        {
                            return;
                        }
                        else
                        {
                            if (this.SourceRange == this.TargetRange || this.SourceRange.IntersectsWith(this.TargetRange))
                            {
                                this.TargetWorkbookRange.UnMerge();
                                this.ActiveGrid.CoveredCells.Clear(this.TargetRange);
                                this.SourceGrid.CoveredCells.Clear(this.SourceRange);
                                return;
                            }
                            else
                            {
                                this.ActiveGrid.CoveredCells.Clear(this.TargetRange);
                                this.ActiveGrid.CurrentCell.Refresh();
                                var bottom = this.TargetRange.Bottom - (this.TargetRange.Height - this.SourceRange.Height);
                                var right = this.TargetRange.Right - (this.TargetRange.Width - this.SourceRange.Width);
                                this.ActiveGrid.CoveredCells.Add(new CoveredCellInfo(this.TargetRange.Top, this.TargetRange.Left, bottom, right));
                                this.ActiveGrid.SelectionController.ClearSelection();
                                this.ActiveGrid.SelectionController.AddSelection(new GridRangeInfo(this.TargetRange.Top, this.TargetRange.Left, bottom, right));
                            }
                        }
                    }

                    // After a cut, the source's covered cells are removed from the source grid.
                    this.SourceGrid.CoveredCells.Clear(this.SourceRange);
                }

                // Every workbook merged region that the grid does not yet cover is added to it, so
                // merges produced by CopyTo or MoveTo appear in the grid. For a cut, the history
                // entry also carries the source's intersecting merges.
                if (this.ActiveWorksheet.MergedCells != null)
                {
                    for (int k = 0; k < this.ActiveWorksheet.MergedCells.Length; k++)
                    {
                        var range = this.ActiveWorksheet.MergedCells[k];
                        GridRangeInfo rangeInfo = GridRangeInfo.Cells(range.Row, range.Column, range.LastRow, range.LastColumn);
                        CoveredCellInfo cell = new CoveredCellInfo(rangeInfo.Top, rangeInfo.Left, rangeInfo.Bottom, rangeInfo.Right);
                        if (!this.ActiveGrid.CoveredCells.CheckExistCellSpan(cell))
                        {
                            coveredCellInfo.Add(cell);
                            this.ActiveGrid.CoveredCells.Add(cell);
                            if (this.ActiveGrid.Spreadsheet.HistoryManager.Enabled)
                            {
                                if (this.NeedToCut)
                                {
                                    this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryMergeCommand(this.ActiveGrid.Spreadsheet, intersectedRanges, coveredCellInfo, this.ActiveGrid, this.SourceGrid));
                                }
                                else
                                {
                                    this.ActiveGrid.Spreadsheet.HistoryManager.Push(new HistoryMergeCommand(this.ActiveGrid.Spreadsheet, GridRangeInfoList.Empty, coveredCellInfo, this.ActiveGrid, this.SourceGrid));
                                }
                            }
                        }
                    }
                }

                this.ActiveGrid.CurrentCell.Refresh();
            }
        }

        /// <summary>
        /// Updates the selection.
        /// </summary>
        /// <param name="mrangeList">The range list.</param>
        protected void UpdateSelection(IEnumerable<GridRangeInfo> mrangeList)
        {
            // Only a copy paste changes the selection. It is replaced by the pasted targets unless
            // the whole sheet is selected.
            if (!this.NeedToCut)
            {
                // To maintain same selection for sorting. Select complete column or row                    
                if (!this.ActiveGrid.SelectedRanges.ActiveRange.IsTable)
                {
                    this.ActiveGrid.SelectionController.ClearSelection();
                    foreach (GridRangeInfo item in mrangeList)
                    {
                        this.ActiveGrid.SelectionController.AddSelection(item);
                    }
                }
            }
        }

        /// <summary>
        /// Commit transaction.
        /// </summary>
        /// <param name="rangeList">The range List.</param>
        protected void CommitTransaction(GridRangeInfoList rangeList)
        {
            // The array has one slot per range in the list. With a single range, TargetRange is
            // used rather than the list item, and the slot stays null if TargetRange is null. With
            // several ranges, each list range's address fills its own slot.
            IRange[] ranges = new IRange[rangeList.Count];
            int tempRangeCount = 0;
            if (rangeList.Count == 1)
            {
                if (this.TargetRange != null)
                {
                    string excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.TargetRange, this.ActiveGrid);
                    ranges[tempRangeCount] = this.ActiveGrid.Worksheet[excelTargetRange];
                }
            }
            else
            {
                foreach (var targetCell in rangeList)
                {
                    string excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(targetCell, this.ActiveGrid);
                    ranges[tempRangeCount] = this.ActiveGrid.Worksheet[excelTargetRange];
                    tempRangeCount++;
                }
            }

            this.ActiveGrid.Spreadsheet.HistoryManager.CommitTransaction(ranges);
        }

        /// <summary>
        /// Copy to the target range.
        /// </summary>
        /// <param name="e">The PasteOption.</param>
        protected void CopyToTargetrange(PasteOptions e)
        {
            // Paste and FormulaFormat copy everything from the source. Value, Format and Formula
            // first restore the target from its Copy$Temp snapshot, then copy from the source with
            // a narrower option (None, CopyStyles or UpdateFormulas). ValueFormat uses
            // CopyValueAndSourceFormatting. Any other option changes nothing.
            switch (e)
            {
                case PasteOptions.Paste:
                case PasteOptions.FormulaFormat:
                    this.SourceWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.All);
                    break;
                case PasteOptions.Value:
                    this.TempWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.All);
                    this.SourceWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.None);
                    break;
                case PasteOptions.Format:
                    this.TempWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.All);
                    this.SourceWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.CopyStyles);
                    break;
                case PasteOptions.ValueFormat:
                    this.SourceWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.CopyValueAndSourceFormatting);
                    break;
                case PasteOptions.Formula:
                    // bug id:866247.After pasting formula answer value is distorted
                    this.TempWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.All);
                    this.SourceWorkbookRange.CopyTo(this.TargetWorkbookRange, ExcelCopyRangeOptions.UpdateFormulas);
                    break;
            }
        }

        /// <summary>
        /// Updates the target range.
        /// </summary>
        /// <param name="excelTargetRange">The Excel target range.</param>
        /// <returns>true or false.</returns>
        protected async Task<bool> UpdateTargetRange(string excelTargetRange)
        {
            // Applies only when sizes differ. It returns true to reject the paste only when a
            // source-sized block does not fit, or when a non-multiple target would be clipped over
            // a merge.
            if (this.TargetRange.Height != this.SourceRange.Height || this.TargetRange.Width != this.SourceRange.Width)
            {
                // These are the last row and column if the target took the source's size. For
                // example, a 3×2 source at top-left (5,4) gives rows 5–7 and columns 4–5.
                int targetBottomLastRange = this.TargetRange.Top + (this.SourceRange.Height - 1);
                int targetRightLastRange = this.TargetRange.Left + (this.SourceRange.Width - 1);
                // The block fits only if both indexes stay below RowCount and ColumnCount.
                if (!(targetBottomLastRange < this.ActiveGrid.RowCount && targetRightLastRange < this.ActiveGrid.ColumnCount))
                {
                    await this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_NotEnoughSpaceToPaste, MessageBoxType.OK);
                    return true;
                }
                else if (this.SourceRange.Width > this.TargetRange.Width && this.TargetRange.Height > this.SourceRange.Height)
                {
                    // The source is wider while the target is taller: the target keeps its height
                    // and widens to the source's width.
                    this.TargetRange = GridRangeInfo.Cells(this.TargetRange.Top, this.TargetRange.Left, this.TargetRange.Top + (this.TargetRange.Height - 1), targetRightLastRange);
                    excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.TargetRange, this.ActiveGrid);
                    this.TargetWorkbookRange = this.ActiveWorksheet.Range[excelTargetRange];
                }
                else if (this.SourceRange.Height > this.TargetRange.Height && this.TargetRange.Width > this.SourceRange.Width)
                {
                    // The source is taller while the target is wider: the target keeps its width
                    // and grows to the source's height.
                    this.TargetRange = GridRangeInfo.Cells(this.TargetRange.Top, this.TargetRange.Left, targetBottomLastRange, this.TargetRange.Left + (this.TargetRange.Width - 1));
                    excelTargetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.TargetRange, this.ActiveGrid);
                    this.TargetWorkbookRange = this.ActiveWorksheet.Range[excelTargetRange];
                }
                else if (this.SourceRange.Height > this.TargetRange.Height || this.SourceRange.Width > this.TargetRange.Width)
                {
                    // The source is larger in at least one direction, so the target becomes
                    // exactly the source's size.
                    this.TargetRange = GridRangeInfo.Cells(this.TargetRange.Top, this.TargetRange.Left, targetBottomLastRange, targetRightLastRange);
                }
                else if (((this.SourceRange.Width > 1 && this.TargetRange.Width > this.SourceRange.Width) || (this.SourceRange.Height > 1 && this.TargetRange.Height > this.SourceRange.Height))
                    && !this.SourceWorkbookRange.IsMerged)
                {
                    // CR Issue - 860579 - Not working when copy multiple ranges(4cells) 4times and paste to 10cell
                    if ((this.TargetRange.Width % this.SourceRange.Width) != 0 || (this.TargetRange.Height % this.SourceRange.Height) != 0)
                    {
                        if (this.TargetWorkbookRange.IsMerged)
                        {
                            await this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MergeCells, MessageBoxType.OK);
                            return true;
                        }

                        this.TargetRange = GridRangeInfo.Cells(this.TargetRange.Top, this.TargetRange.Left, targetBottomLastRange, targetRightLastRange);
                    }
                    else
                    {
                        //Clear covered cells in target range.
                        if (this.ActiveGrid.CoveredCells.Ranges.AnyRangeIntersects(this.TargetRange))
                        {
                            this.ActiveGrid.CoveredCells.Clear(this.TargetRange);
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks the merged cells.
        /// </summary>
        /// <returns>true or false</returns>
        protected async Task<bool> CheckMergedCells()
        {
            // Returns false at once while a paste option is being changed.
            if (this.isOptionChanged)
            {
                return false;
            }

            //863025 - [EXCEL][PASTE]merged ranges are not selected when paste non-merged range.
            if (this.SourceWorkbookRange.IsMerged && !this.NeedToCut && this.ActiveGrid.CoveredCells.Ranges.AnyRangeIntersects(this.TargetRange))
            {
                var coveredCellRanges = this.ActiveGrid.CoveredCells.Ranges;
                var intersected = coveredCellRanges.GetEnumerator();
                while (intersected.MoveNext())
                {
                    var cellInfo = intersected.Current;
                    if (cellInfo.IntersectsWith(this.TargetRange) && !(cellInfo.Top == this.TargetRange.Top && cellInfo.Left == this.TargetRange.Left))
                    {
                        await this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_MergeCells, MessageBoxType.OK);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Check password protected cell.
        /// </summary>
        /// <param name="range">The grid range.</param>
        /// <returns>true or false</returns>
        protected async Task<bool> CheckPasswordProtected(IRange range)
        {
            // The paste is refused only on a password-protected sheet, when the range's style
            // reports locked or any single cell in it is locked.
            if (this.ActiveWorksheet.IsPasswordProtected)
            {
                if (range.CellStyle.Locked && this.ActiveWorksheet.IsPasswordProtected)
                {
                    await this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, MessageBoxType.OK);
                    return true;
                }
                else if (range.Cells.FirstOrDefault(Range => Range.CellStyle.Locked) != null)
                {
                    await this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_ReadOnlyCells, MessageBoxType.OK);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Update Table Selected Range.
        /// </summary>
        /// <returns>true or false</returns>
        protected async Task<bool> UpdateTableSelectedRange()
        {
            // Applies only to a cut on a sheet with tables. tableheaderitem becomes true once any
            // table lies wholly inside the source, and countitem counts tables the source only
            // partly overlaps.
            if (this.NeedToCut)
            {
                if (this.ActiveGrid.Worksheet.ListObjects.Count > 0)
                {
                    // 863483 - T-Cut&Paste table - Issue facing
                    bool tableheaderitem = false;
                    int countitem = 0;
                    foreach (var listobject in this.ActiveGrid.Worksheet.ListObjects)
                    {
                        if (this.SourceRange.Contains(new GridRangeInfo(listobject.Location.Row, listobject.Location.Column, listobject.Location.LastRow, listobject.Location.LastColumn)))
                        {
                            tableheaderitem = true;
                        }

                        if (!this.SourceRange.Contains(new GridRangeInfo(listobject.Location.Row, listobject.Location.Column, listobject.Location.LastRow, listobject.Location.LastColumn)) && this.SourceRange.IntersectsWith(new GridRangeInfo(listobject.Location.Row, listobject.Location.Column, listobject.Location.LastRow, listobject.Location.LastColumn)))
                        {
                            countitem++;
                        }

                        // Refused for a whole table plus any partial one, or for two partial ones.
                        // For example, a source that cuts through two tables is rejected. The
                        // check runs inside the loop, so it stops at the first table that triggers
                        // it.
                        if ((tableheaderitem && countitem > 0) || countitem > 1)
                        {
                            await this.ActiveGrid.Spreadsheet.DisplayMessageBox(GridResourceWrapper.ValidationMessage_CutTablePartially, MessageBoxType.OK);
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the expanded range.
        /// </summary>
        /// <param name="rangeList">The range list.</param>
        /// <returns>The Grid range info list.</returns>
        protected GridRangeInfoList GetExpandedRange(GridRangeInfoList rangeList)
        {
            // Only the first range's kind decides the expansion, and the returned list may be a
            // new one. Row and column numbering starts at 1 here.
            if (rangeList.Count > 0)
            {
                //857183 - T-[Feature] Copy a row, insert a new row, and paste
                if (rangeList[0].IsCols)
                {
                    // Whole columns become rows 1 to RowCount. For example, columns 3–4 give
                    // ExpandRanges(1, 3, RowCount, 2).
                    rangeList = rangeList.ExpandRanges(1, rangeList[0].Left, this.ActiveGrid.RowCount, (rangeList[0].Right + 1) - rangeList[0].Left);
                }

                if (rangeList[0].IsRows)
                {
                    // Whole rows become columns 1 to ColumnCount. For example, rows 5–7 give
                    // ExpandRanges(5, 1, 3, ColumnCount).
                    rangeList = rangeList.ExpandRanges(rangeList[0].Top, 1, (rangeList[0].Bottom + 1) - rangeList[0].Top, this.ActiveGrid.ColumnCount);
                }

                //857183 - To Copy/Cut and paste maximum rows,columns and Table support issue In Table Selection
                if (rangeList[0].IsTable)
                {
                    rangeList = rangeList.ExpandRanges(1, 1, this.ActiveGrid.RowCount, this.ActiveGrid.ColumnCount);
                }
            }

            return rangeList;
        }

        /// <summary>
        /// Get ClipboardText.
        /// </summary>
        private async System.Threading.Tasks.Task GetClipboardText()
        {
            // Reset first, so ClipboardText stays null when the clipboard has no formats or no
            // text format.
            this.ClipboardText = null;
            var dataPackageView = Clipboard.GetContent();
            if (dataPackageView.AvailableFormats.Count > 0)
            {
                if (dataPackageView.Contains(StandardDataFormats.Text))
                {
                    // Only the plain text format is read. Any other clipboard content leaves
                    // ClipboardText null.
                    var text = await dataPackageView.GetTextAsync();
                    this.ClipboardText = text;
                }
            }
        }
    }
}
