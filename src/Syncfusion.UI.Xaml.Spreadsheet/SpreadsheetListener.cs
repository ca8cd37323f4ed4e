/*
 * Holds optional callbacks, one per spreadsheet event such as comment editing, cell activation,
 * selection, sheet and workbook protection, and formatting changes. The listener assigns them and
 * the spreadsheet invokes them; nothing in this class invokes them itself.
 */
using System;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// The handlers a listener (the ribbon) gives the spreadsheet, called when the state of the
    /// spreadsheet changes.
    /// </summary>
    public class SpreadsheetListener
    {
        public Action OnCommentEditing { get; set; }

        public Action OnCommentEndEdit { get; set; }

        public Action OnCurrentCellActivated { get; set; }

        public Action OnCellClick { get; set; }

        public Action OnCurrentCellEditing { get; set; }

        public Action OnCurrentCellEndEdit { get; set; }

        public Action OnGraphicCellSelectionChanged { get; set; }

        public Action OnProtecWorkbook { get; set; }

        public Action OnProtectSheet { get; set; }

        public Action OnSelectionChanged { get; set; }

        public Action OnSheetNavigating { get; set; }

        public Action OnUnProtectSheet { get; set; }

        public Action OnUnProtectWorkbook { get; set; }

        public Action OnClipboardCopy { get; set; }

        public Action OnDeleteComment { get; set; }

        public Action OnFontSizeChanged { get; set; }

        /// <summary>
        /// Only this handler and OnVisualStateChanged take a string argument, and the rest take
        /// none. Any handler that was never assigned stays null, so an invoker must check it before
        /// calling.
        /// </summary>
        public Action<string> OnChangeCellBorders { get; set; }

        public Action OnFontFamilyChanged { get; set; }

        public Action OnOrientationChanged { get; set; }

        public Action OnNumberFormatChanged { get; set; }

        public Action OnLockCellsChanged { get; set; }

        public Action OnCurrentCellStyleChanged { get; set; }

        public Action OnWorkbookChanged { get; set; }

        public Action<string> OnVisualStateChanged { get; set; }
    }
}
