/*
 * Renders spreadsheet header cells with a GridHeaderCell as both display and edit element. The
 * constructor makes the renderer use only its renderer element and turns off display element and
 * render optimizations. The display initializer does nothing. The edit initializer sets the header
 * text as the cell's content and applies the edit style, and style updates rerun it.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Utility;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Spreadsheet.CellRenderer
{
    /// <summary>
    /// Represents the SpreadsheetHeaderCellRenderer
    /// </summary>
    public class SpreadsheetHeaderCellRenderer : SpreadsheetVirtualizingCellRendererBase<GridHeaderCell, GridHeaderCell>
    {

        /// <summary>
        /// Intializes the SpreadsheetHeaderCellRenderer instance
        /// </summary>
        public SpreadsheetHeaderCellRenderer()
        {
            this.UseOnlyRendererElement = true;
            this.DisplayElementOptimization = false;
            this.SupportRenderOptimization = false;
        }

        /// <summary>
        /// <see cref="OnInitializeDisplayElement"/>
        /// </summary>
        protected override void OnInitializeDisplayElement(RowColumnIndex rowColumnIndex, GridHeaderCell uiElement, SpreadsheetColumn column)
        {

        }

        /// <summary>
        /// <see cref="OnInitializeEditElement"/>
        /// </summary>
        protected override void OnInitializeEditElement(RowColumnIndex rowColumnIndex, GridHeaderCell uiElement, SpreadsheetColumn column)
        {
            // Empty display text returns early, so the content and style already on the element
            // are left unchanged.
            if (string.IsNullOrEmpty(column.DisplayText))
            {
                return;
            }
            uiElement.Content = column.DisplayText;
            this.ApplyEditCellStyle(uiElement, column);
        }

        /// <summary>
        /// <see cref="OnUpdateEditCellStyle"/>
        /// </summary>
        protected override void OnUpdateEditCellStyle(RowColumnIndex cellRowColumnIndex, GridHeaderCell uiElement, SpreadsheetColumn column)
        {
            // Restyling reruns the edit initialization, so the content is refreshed together with
            // the style.
            this.OnInitializeEditElement(cellRowColumnIndex, uiElement, column);
        }
    }
}
