/*
 * Shows picture shapes as PictureBox controls that stretch the shape's bitmap to the control's
 * size. Creation and initialization set the name and image, and both call the base renderer.
 * Pointer handling takes over only when the shape has a hyperlink, Control is not held and the
 * control is not selected; in every other case it falls through to the base handler.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    /// <summary>
    /// is used to create cell renderers for graphic images and control their functionality.
    /// </summary>
    public class GraphicImageCellRenderer : GraphicCellRendererBase<PictureBox>
    {
        /// <summary>
        /// Override method to create Uielement
        /// </summary>
        /// <param name="graphicObject"></param>
        /// <returns></returns>
        protected override PictureBox OnCreateElement(GraphicObject graphicObject)
        {
            PictureBox picturebox = base.OnCreateElement(graphicObject);
            // The base creates the control, so only the name is set here.
            picturebox.Name = "Image";
            return picturebox;
        }

        /// <summary>
        /// Override OnInitializeElement
        /// </summary>
        /// <param name="container"></param>
        /// <param name="element"></param>
        /// <param name="graphicObject"></param>
        protected override void OnInitializeElement(GraphicCellControl container, PictureBox element, GraphicObject graphicObject)
        {
            element.SizeMode = PictureBoxSizeMode.StretchImage;
            // The as cast leaves Image null when Content is not a Bitmap, so only bitmap content
            // is drawn.
            element.Image = graphicObject.Content as Bitmap;
            base.OnInitializeElement(container, element, graphicObject);
        }

        /// <summary>
        /// Handle Mouse Event.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override bool HandlePointerOperations(GraphicCellControl control, Syncfusion.Windows.Forms.CellGrid.GridPointerEventArgs args)
        {
            IHyperLink hyperlink = control.GraphicCell.GraphicObject.Shape.Hyperlink;
            // Holding Control, or having the picture already selected, skips the hyperlink
            // behaviour so the base renderer handles the pointer as usual.
            if (hyperlink != null && !SelectionHelper.CheckControlKeyPressed() && !control.IsSelected)
            {
                if (args.Operation == PointerOperation.Move)
                {
                    // Returning true marks the move as handled, so the base does not also react to
                    // it.
                    control.Cursor = Cursors.Hand;
                    return true;
                }
                else if (args.Operation == PointerOperation.Released)
                {
                    control.Cursor = Cursors.Arrow;
                    return true;
                }
                else if (Control.MouseButtons == MouseButtons.Left)
                {
                    GridExcelHelper.OpenHyperlink(hyperlink, GraphicModel.SpreadsheetGrid, hyperlink.Address);
                    return true;
                }
            }
            // Pictures without a hyperlink, and pointer cases not matched above, reach the base
            // unchanged.
            return base.HandlePointerOperations(control, args);
        }
    }
}
