namespace Syncfusion.Windows.Forms.Spreadsheet
{
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Spreadsheet.CellRenderer;

    internal static partial class DataValidation
    {
        /// <summary>
        /// Selects the whole text of the editor of the current cell, so the value typed can be
        /// typed again after it was refused.
        /// </summary>
        private static void SelectAll(SpreadsheetCurrentCell currentCell)
        {
            if (currentCell == null || currentCell.Column == null)
                return;
            SpreadsheetCellRendererBase renderer = currentCell.Column.Renderer as SpreadsheetCellRendererBase;
            Control editor = renderer == null ? null : renderer.CurrentCellRendererElement;
            TextBoxBase textBox = editor as TextBoxBase;
            if (textBox != null)
            {
                textBox.Focus();
                textBox.SelectAll();
                return;
            }
            ComboBox comboBox = editor as ComboBox;
            if (comboBox != null)
            {
                comboBox.Focus();
                comboBox.SelectAll();
            }
        }
    }
}
