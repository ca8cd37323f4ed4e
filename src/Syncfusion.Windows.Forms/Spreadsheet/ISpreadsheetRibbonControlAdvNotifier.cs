using System;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Listener of a spreadsheet (its ribbon): the actions the spreadsheet calls when its state
    /// changes, so the listener can show it. An action left null is not called.
    /// </summary>
    public interface ISpreadsheetRibbonControlAdvNotifier
    {
        Action OnSheetNavigating { get; set; }

        Action OnCurrentCellEditing { get; set; }

        Action OnCurrentCellEndEdit { get; set; }

        Action OnCellClick { get; set; }

        Action OnCurrentCellActivated { get; set; }

        Action OnSelectionChanged { get; set; }

        Action OnClipboardCopy { get; set; }

        Action OnProtectSheet { get; set; }

        Action OnUnProtectSheet { get; set; }

        Action OnProtecWorkbook { get; set; }

        Action OnUnProtectWorkbook { get; set; }

        Action OnCommentEditing { get; set; }

        Action OnCommentEndEdit { get; set; }

        Action OnDeleteComment { get; set; }

        Action OnFontSizeChanged { get; set; }

        Action OnOrientationChanged { get; set; }

        Action OnGraphicCellSelectionChanged { get; set; }

        Action OnSheetVisiblityChanged { get; set; }

        Action OnFilterToggleButtonChanged { get; set; }

        Action OnCurrentCellStyleChanged { get; set; }

        /// <summary>
        /// Called with the name of the font button used ("Bold", "Italic", "GrowFontSize", …).
        /// </summary>
        Action<string> OnFontStyleChanged { get; set; }

        /// <summary>
        /// Called with the name of the border applied.
        /// </summary>
        Action<string> OnChangeCellBorders { get; set; }
    }
}
