/*
 * Draws a worksheet chart inside a graphic cell by converting the XlsIO chart into an EvvaBex
 * element once and caching it on the graphic object's Content. OnCreateElement hands back that
 * cached element when one exists. OnInitializeElement either builds the element through the shared
 * ChartToImageConverter on first use, or resizes the cached one to the chart's size and applies
 * the grid's zoom factor as a ScaleTransform. It then passes control to the base initialization,
 * with hit testing turned off on the element in both paths.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Syncfusion.UI.Xaml.Spreadsheet;
using Windows.UI.Xaml.Controls;
using Syncfusion.UI.Xaml.Spreadsheet.Converter;
using Syncfusion.UI.Xaml.Charts;
using Syncfusion.XlsIO;
using Syncfusion.ExcelChartToImageConverter;
using Syncfusion.UI.Xaml.Spreadsheet.GraphicCells;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.SpreadsheetHelper
{
    /// <summary>
    /// Provides method to draw the EvvaBex control in GraphicCell.
    /// </summary>
    public class GraphicChartCellRenderer : GraphicCellRendererBase<EvvaBex> 
    {
        /// <summary>
        /// All charts this renderer instance initializes go through this one converter.
        /// </summary>
        protected ChartToImageConverter ChartConverter = new ChartToImageConverter();

        protected override EvvaBex OnCreateElement(GraphicObject graphicObject)
        {
            var micObject = graphicObject.Content as EvvaBex;
            if (micObject != null)
                return micObject;

            return base.OnCreateElement(graphicObject);
        }

        protected override void OnInitializeElement(GraphicCellControl container, EvvaBex element, GraphicObject graphicObject)
        {
            IChart chart = graphicObject.Chart;
            // With nothing cached yet, the converted element is stored on both the container and
            // the graphic object, so later calls take the else branch and reuse it.
            if (graphicObject.Content == null)
            {
                var evvaBex = ChartConverter.GetChart(chart);
                evvaBex.IsHitTestVisible = false;
                container.Content = evvaBex;
                graphicObject.Content = evvaBex; 
            }
            else
            {
                // The element argument is replaced by the cached element, so the base call below
                // receives the cached one.
                element = graphicObject.Content as EvvaBex;
                // With both scales at 1, the element takes the chart's size unchanged; for
                // example, a 300-wide chart gives a width of 300.
                var scaleX = 1d;
                var scaleY = 1d;
                element.Height = chart.Height / scaleY;
                element.Width = chart.Width / scaleX ;
                ScaleTransform zoomTransform = element.RenderTransform as ScaleTransform;
                // At zoom 1.5 both axes scale by 1.5; at zoom 1 an existing transform is reset to
                // 1 instead of being removed.
                if (this.GraphicModel.SpreadsheetGrid.ZoomFactor != 1)
                {
                    if (zoomTransform == null)
                        zoomTransform = new ScaleTransform();

                    zoomTransform.ScaleX = zoomTransform.ScaleY = this.GraphicModel.SpreadsheetGrid.ZoomFactor;
                    element.RenderTransform = zoomTransform;
                }
                else if (zoomTransform != null)
                {
                    zoomTransform.ScaleX = zoomTransform.ScaleY = 1;
                }
                element.IsHitTestVisible = false;
                container.Content = element;
            }
            base.OnInitializeElement(container, element, graphicObject);
        }
    }
}
