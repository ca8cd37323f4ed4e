/*
 * Shows two tooltips over the grid's visual container: a cell's comment to the right of the cell,
 * and the input prompt of its data validation below it. PointerMoved is called on pointer moves
 * with the column under the pointer. It keeps the last column for each tip, so a tip is hidden and
 * rebuilt only when the pointer reaches a different column object. Handlers can change or cancel
 * each tip through the grid's raise methods before it is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// Shows the comment of a cell, and the input message of its data validation, while the
    /// pointer is over it.
    /// </summary>
    public class GridCommentTooltipService : IDisposable
    {
        private readonly ObdeDex grid;
        private readonly ToolTip commentTip = new ToolTip { ShowAlways = true };
        private readonly ToolTip toolTip = new ToolTip { ShowAlways = true };
        /// <summary>
        /// The last column seen by each tip, compared by reference; repeated moves over the same
        /// column leave a shown tip alone instead of hiding and showing it again.
        /// </summary>
        private GridColumn commentColumn;
        private GridColumn tooltipColumn;

        public GridCommentTooltipService(ObdeDex grid)
        {
            this.grid = grid;
        }

        /// <summary>
        /// Shows or hides the comment (isComment) or the tooltip of the cell under the pointer.
        /// </summary>
        public void PointerMoved(MouseEventArgs e, GridColumn gridColumn, bool isComment, Point location, Rectangle cellRect)
        {
            SpreadsheetColumn column = gridColumn as SpreadsheetColumn;
            if (isComment)
            {
                if (gridColumn == commentColumn)
                    return;
                // The column is recorded before the checks below, so a cell without a comment is
                // not checked again until the pointer leaves it.
                commentColumn = gridColumn;
                commentTip.Hide(grid.VisualContainer);
                if (column == null || column.ExcelRange == null || column.ExcelRange.Comment == null)
                    return;
                CellCommentOpeningEventArgs args = new CellCommentOpeningEventArgs(column.CellRowColumnIndex) { Comment = column.ExcelRange.Comment.Text };
                // The comment is shown only when the opening event is not cancelled and the
                // handlers left non-empty text; it is placed 2 pixels right of the cell, level
                // with its top.
                if (grid.RaiseCellCommentOpening(args) && !string.IsNullOrEmpty(args.Comment))
                    commentTip.Show(args.Comment, grid.VisualContainer, cellRect.Right + 2, cellRect.Top);
            }
            else
            {
                if (gridColumn == tooltipColumn)
                    return;
                tooltipColumn = gridColumn;
                toolTip.Hide(grid.VisualContainer);
                if (column == null || column.ExcelRange == null || !column.ExcelRange.HasDataValidation)
                    return;
                var validation = column.ExcelRange.DataValidation;
                // Nothing is shown unless the validation asks for a prompt box and has prompt
                // text; the title alone is not enough.
                if (!validation.ShowPromptBox || string.IsNullOrEmpty(validation.PromptBoxText))
                    return;
                CellTooltipOpeningEventArgs args = new CellTooltipOpeningEventArgs(column.CellRowColumnIndex)
                {
                    Tooltip = validation.PromptBoxTitle,
                    DataValidationTooltip = validation.PromptBoxText
                };
                if (grid.RaiseCellToolTipOpening(args))
                {
                    // Title and prompt go on separate lines, or the prompt alone when the title is
                    // empty. Example: title "Age" and prompt "Enter 1-99" show as "Age", then
                    // "Enter 1-99" on the next line.
                    string text = string.IsNullOrEmpty(args.Tooltip) ? args.DataValidationTooltip : args.Tooltip + Environment.NewLine + args.DataValidationTooltip;
                    toolTip.Show(text, grid.VisualContainer, cellRect.Left, cellRect.Bottom + 2);
                }
            }
        }

        public void Dispose()
        {
            commentTip.Dispose();
            toolTip.Dispose();
        }
    }
}
