using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;
using Image = Windows.UI.Xaml.Controls.Image;
using Windows.UI.Xaml.Media;
using Syncfusion.UI.Xaml.Spreadsheet.Converter;
using Windows.UI.Xaml.Media.Imaging;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Provides support to render the image graphic cell.
    /// </summary>
    public class GraphicImageCellRenderer : GraphicCellRendererBase<Image>
    {
        #region Override Methods

        /// <summary>
        /// Create elements that are used to interact with graphic cell.
        /// </summary>
        /// <param name="graphicObject">specifies the GraphicObject property as parameter.</param>
        protected override Image OnCreateElement(GraphicObject graphicObject)
        {
            // The base renderer creates the element; only the name is set here.
            Image element = base.OnCreateElement(graphicObject);
            element.Name = "Image";
            return element;
        }

        /// <summary>
        /// Handles the pointer operation MouseDownDragMove OR MouseUp member in the graphic cell operation.
        /// </summary>
        /// <param name="control">specifies the method as parameter to handle MouseDownDragMove OR MouseUp member - defines the graphic cell operation.</param>
        /// <param name="args">specifies the member as parameter to handle pointer operation MouseDownDragMove OR MouseUp.</param>
        public override async Task<bool> HandlePointerOperations(GraphicCellControl control, GridPointerEventArgs args)
        {
            // A hyperlink only takes over the pointer when the picture is not selected and Ctrl is
            // not held, so a selected or Ctrl-clicked picture can still be moved, resized or added
            // to the selection.
            var hyperlink = control.GraphicCell.GraphicObject.Shape.Hyperlink;
            if (hyperlink != null && !SelectionHelper.CheckControlKeyPressed() && !control.IsSelected)
            {
                // On release over a linked picture the cursor goes back to the arrow and the event
                // is reported as handled, so the base selection logic does not run.
                if (args.Operation == PointerOperation.MouseUp)
                {
                    Windows.UI.Xaml.Window.Current.CoreWindow.PointerCursor = new Windows.UI.Core.CoreCursor(Windows.UI.Core.CoreCursorType.Arrow, 1);
                    return true;
                }
                else if (args.Operation == PointerOperation.MouseMove)
                {
                    // Moving over a linked picture shows the hand cursor and also stops the base
                    // renderer from handling the move.
                    Windows.UI.Xaml.Window.Current.CoreWindow.PointerCursor = new Windows.UI.Core.CoreCursor(Windows.UI.Core.CoreCursorType.Hand, 1);
                    return true;
                }
                else if ((args.OriginalEventArgs as Windows.UI.Xaml.Input.PointerRoutedEventArgs).GetCurrentPoint(null).Properties.IsLeftButtonPressed)
                {
                    // Any other operation with the left button down opens the link, so a press
                    // acts on the link before the matching release.
                    await Helpers.GridExcelHelper.OpenHyperlink(hyperlink, GraphicModel.SpreadsheetGrid, hyperlink.Address);
                    return true;
                }
            }

            // Pictures without a link, selected pictures and Ctrl-clicks fall through to the base
            // selection and move handling.
            return await base.HandlePointerOperations(control, args);
        }

        #endregion

        #region Initialize Elements

        /// <summary>
        /// Initializes the graphic cell element.
        /// </summary>
        /// <param name="container">Specifies the GraphicCellControl as parameter.</param>
        /// <param name="element">Specifies the element as parameter.</param>
        /// <param name="graphicObject">Represents the GraphicObject as parameter.</param>
        protected override void OnInitializeElement(GraphicCellControl container, Image element, GraphicObject graphicObject)
        {
            ShapeImpl shape = graphicObject.Shape;
            if (shape.HasLineFormat)
            {
                container.BorderBrush = shape.Line.ForeColor.ConvertColorToBrush();
                // The line weight is scaled by zoom so the border keeps its size relative to the
                // picture; at zoom 1.5 a weight of 2 gives a thickness of 3.
                container.BorderThickness = new Windows.UI.Xaml.Thickness(shape.Line.Weight * GraphicModel.SpreadsheetGrid.ZoomFactor);
            }

            // Content that is not a BitmapSource leaves the image empty instead of throwing.
            element.Source = graphicObject.Content as BitmapSource;
            // Fill stretches the bitmap to the shape bounds, which need not match its pixel aspect
            // ratio.
            element.Stretch = Stretch.Fill;
            base.OnInitializeElement(container, element, graphicObject);
        }
        #endregion
    }

}
