using System.Web;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Tools.ToolBarControl;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
    /// <summary>
    /// Implementation of ToolBarItem rendering output in Image and Text rendering appearance mode.
    /// </summary>
    public class HtmlImageAndTextRenderer : HtmlAppearanceModeRendererBase
    {
        /// <summary>
        /// Invokes in order to create HtmlTableRow element wich containes text and image elements.
        /// </summary>
        /// <param name="htTable"> Item's outer element to which new row should be added.</param>
        /// <param name="iItem"> Current Item, which output is to be rendered.</param>
        protected override void RenderRowElement(HtmlTable htTable, IToolBarItemRendering iItem)
        {
            // The positions are checked one by one; a position matching none of the four adds no
            // row, so the item renders no text or image.
            HtmlTableRow htrTableRow = new HtmlTableRow();
            TextPosition tpPosition = GetInheritTextPosition(iItem);

            // Text before image.
            if (TextPosition.TextLeftImageRight == tpPosition)
            {
                // The row is attached to the table before its cells are filled, and the cell order
                // within the row sets the horizontal order: text first, then image.
                htTable.Rows.Add(htrTableRow);
                RenderCellTextElement(htrTableRow, iItem);
                RenderCellImageElement(htrTableRow, iItem);
            }
            // Image before text.
            else if (TextPosition.ImageLeftTextRight == tpPosition)
            {
                // Same as the text-left case with the cell order swapped, so the image cell comes
                // first.
                htTable.Rows.Add(htrTableRow);
                RenderCellImageElement(htrTableRow, iItem);
                RenderCellTextElement(htrTableRow, iItem); ;

            }
            else
            {
                // Vertical layouts need two rows, one per element, with a single cell each.
                HtmlTableRow htrNewRow = new HtmlTableRow();

                // Image above text.
                if (TextPosition.ImageOverText == tpPosition)
                {
                    // Rows display in the order they are added, so the image row is added before
                    // the text row even though the text cell is created first.
                    htTable.Rows.Add(htrNewRow);
                    htTable.Rows.Add(htrTableRow);
                    RenderCellTextElement(htrTableRow, iItem);
                    RenderCellImageElement(htrNewRow, iItem);
                }
                // Text above image.
                else if (TextPosition.TextOverImage == tpPosition)
                {
                    // The text row is added first here, so the text sits above the image.
                    htTable.Rows.Add(htrTableRow);
                    htTable.Rows.Add(htrNewRow);
                    RenderCellTextElement(htrTableRow, iItem);
                    RenderCellImageElement(htrNewRow, iItem);
                }
            }
        }
        /// <summary>
        /// Invokes in order to create cell with item image and included in cell all needed attributes.
        /// </summary>
        /// <param name="htrTableRow"> Table row in wich new cell will be added. </param>
        /// <param name="iItem"> Current ToolBar item. Image url taken from it. </param>
        protected void RenderCellImageElement(HtmlTableRow htrTableRow, IToolBarItemRendering iItem)
        {
            HtmlTableCell htcNewCell = new HtmlTableCell();
            // The cell is added to the row before styles and attributes are set, and each call
            // creates a separate cell.
            htrTableRow.Cells.Add(htcNewCell);
            // Set specific attribute for item's cell.
            SetTableCellStyles(htcNewCell, iItem);
            // Set client-side attributes.
            SetClientAttributes(htcNewCell, ToolBarItemLookCSSSet.EHtmlChildElements.ImageCell, iItem);

            RenderImageContainer(htcNewCell, iItem);
        }
        /// <summary>
        /// Invokes in order to create cell with item text and included in cell all needed attributes.
        /// </summary>
        /// <param name="htrTableRow"> Table row in wich new cell will be added. </param>
        /// <param name="iItem"> Current ToolBar item. Text for output taken from it. </param>
        protected void RenderCellTextElement(HtmlTableRow htrTableRow, IToolBarItemRendering iItem)
        {
            HtmlTableCell htcNewCell = new HtmlTableCell();
            htrTableRow.Cells.Add(htcNewCell);
            // Set specific attribute for item's cell.
            SetTableCellStyles(htcNewCell, iItem);
            // Set client-side attributes.
            SetClientAttributes(htcNewCell, ToolBarItemLookCSSSet.EHtmlChildElements.TextCell, iItem);

            RenderText(htcNewCell, iItem);
        }
    }
}
