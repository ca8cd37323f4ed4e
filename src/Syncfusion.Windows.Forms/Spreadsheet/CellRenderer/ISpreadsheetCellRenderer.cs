/*
 * Contract for a spreadsheet cell renderer: it paints cells, hosts the control that edits the
 * current cell, moves values into and out of that control, and receives key and pointer input
 * forwarded by the grid; implementations are disposable.
 */
namespace  Syncfusion.Windows.Forms.Spreadsheet.CellRenderer
{
    using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
    using Syncfusion.Windows.Forms.Spreadsheet;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Syncfusion.XlsIO;
    using Syncfusion.Windows.Forms.CellGrid;
    using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

    public interface ISpreadsheetCellRenderer : IDisposable
    {
        bool AllowEditInFormulaBar
        {
            get;
            set;
        }

        bool BeginEdit(RowColumnIndex cellRowColumnIndex, SpreadsheetColumn column);
        void ClearRecycleBin();
        bool EndEdit(RowColumnIndex cellRowColumnIndex, SpreadsheetColumn column);
        string GetFormattedText(IStyle style);
        void ProcessKeyEventArgs(KeyPressEventArgs e);
        void RaiseSaveChanges();
        /// <summary>
        /// Takes the cell index, its control, and the editing and focus flags together;
        /// ResetCurrentCellState is the matching reset call.
        /// </summary>
        void SetCurrentCellState(RowColumnIndex currentCellIndex, Control currentCellElement, bool isInEditing, bool isFocused);
        void SetFocus(bool needToFocus);
        /// <summary>
        /// Returns a bool telling the grid whether it should try to handle the key itself.
        /// </summary>
        bool ShouldGridTryToHandleKeyDown(KeyEventArgs e);
        void UpdateEditElement(Control Element, Rectangle rect, SpreadsheetColumn column);
        void UnloadUIElements();
        bool HandlePointerOperations(SpreadsheetColumn column, GridPointerEventArgs e);
        bool SetControlValue(object value);
        object GetControlValue();
        void ResetCurrentCellState();
        /// <summary>
        /// Paints one cell given both its full rectangle and a separate clip rectangle.
        /// </summary>
        void Render(SpreadsheetPaint paint, Rectangle cellRect, Rectangle clipRect, SpreadsheetColumn column);

        Control CurrentCellRendererElement
        {
            get;
        }

        bool HasCurrentCellState
        {
            get;
        }

        SpreadsheetGrid Grid
        {
            get;
            set;
        }
    }
}
