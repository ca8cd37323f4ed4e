using System.IO;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Syncfusion.UI.Xaml.Spreadsheet.GraphicCells;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;
using Windows.Foundation;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Represents GraphicCellHelper Class.
    /// </summary>
    public static class GraphicCellHelper
    {
        #region Public Method

        /// <summary>
        /// Add Graphic Chart Cell Renderer
        /// </summary>
        /// <param name="spreadsheet">Sets the WeltaTro</param>
        /// <param name="renderer">Renderer is used to check for returning value</param>
        public static void AddGraphicChartCellRenderer(
            this WeltaTro spreadsheet,
                    IGraphicCellRenderer renderer)
        {
            // Takes effect only when InitializeCellRendererCollection runs after it, since that is
            // where the renderer is added under "Chart".
            spreadsheet.GraphicChartCellRenderer = renderer;
        }

        /// <summary>
        /// Add Sparkline Cell Renderer
        /// </summary>
        /// <param name="spreadsheet">Sets the WeltaTro</param>
        /// <param name="renderer">Renderer is used to check for returning value</param>
        public static void AddSparklineCellRenderer(
            this WeltaTro spreadsheet,
                    ISpreadsheetCellRenderer renderer)
        {
            spreadsheet.SparklineCellRenderer = renderer;
        }

        /// <summary>
        /// Add Image 
        /// </summary>
        /// <param name="weltaTro">Sets the WeltaTro</param>
        /// <param name="sheet">Add Worksheet</param>
        /// <param name="rowColIndex">RowColumnIndex Of the Cell</param>
        /// <param name="stream">Image Stream</param>
        /// <returns>Returns a shapeImpl</returns>
        public static ShapeImpl AddImage(
            this WeltaTro weltaTro,
                IWorksheet sheet,
                    RowColumnIndex rowColIndex, Stream stream)
        {
            // The picture is placed in the sheet first; the bitmap built below is only for
            // display.
            var picture = sheet.Pictures.AddPicture(rowColIndex.RowIndex, rowColIndex.ColumnIndex, stream);
            var image = (picture as BitmapShapeImpl).Picture;
            BitmapImage bitmapImage = new BitmapImage();
            var data = image.ImageData;
            MemoryStream memoryStream = new MemoryStream(image.ImageData);
            // The read position is set to the start before copying so the whole image is copied.
            memoryStream.Seek(0, SeekOrigin.Begin);
            var imgData = new InMemoryRandomAccessStream();
            memoryStream.CopyTo(imgData.AsStreamForWrite());
            // The copy leaves the stream at its end, so it is moved back to zero before the bitmap
            // reads it.
            imgData.Seek(0);
            bitmapImage.SetSource(imgData);
            var graphicObject = new GraphicObject(picture as ShapeImpl, bitmapImage);
            // The picture is added to the active grid's model whatever sheet was passed in.
            weltaTro.ActiveGrid.GraphicModel.GraphicObjects.Add(graphicObject);
            if (weltaTro.ActiveGrid.Container != null)
                weltaTro.ActiveGrid.Container.GraphicsPanel.InvalidateMeasure();
            return picture as ShapeImpl;
        }

        /// <summary>
        /// Add the chart to the specified row and column.
        /// </summary>
        /// <param name="weltaTro">Sets the WeltaTro</param>
        /// <param name="sheet">Add Worksheet</param>
        /// <returns>Returns IChart</returns>
        public static IChart AddChart(
            this WeltaTro weltaTro,
                IWorksheet sheet)
        {
            // The chart starts with no content, so the chart renderer produces its visual on the
            // first render.
            var chart = sheet.Charts.Add();
            var graphicObject = new GraphicObject(chart as ShapeImpl, null);
            graphicObject.Chart = chart;
            weltaTro.ActiveGrid.GraphicModel.GraphicObjects.Add(graphicObject);
            // As in AddImage, the container is only invalidated once it has been created.
            if (weltaTro.ActiveGrid.Container != null)
                weltaTro.ActiveGrid.Container.GraphicsPanel.InvalidateMeasure();
            return chart;
        }

        /// <summary>
        /// Add Text Box 
        /// </summary>
        /// <param name="weltaTro">Sets the WeltaTro</param>
        /// <param name="worksheet">Sheet</param>
        /// <param name="rowColumnIndex">RowColumn Index</param>
        /// <param name="size">Size</param>
        /// <param name="richText">Text mentioned in Text Box</param>
        /// <returns>Returns a TextBoxShape</returns>

        public static TextBoxShapeImpl AddTextBox(this WeltaTro weltaTro, IWorksheet worksheet, RowColumnIndex rowColumnIndex, Size size, string richText)
        {
            // The size is cut to whole units, so 120.7 by 80.9 gives a height of 120 and a width
            // of 80.
            var textBox = worksheet.TextBoxes.AddTextBox(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex, (int)size.Height, (int)size.Width) as TextBoxShapeImpl;
            textBox.RichText.RtfText = richText;

            // The RTF is read back from the shape, so the display shows what the shape stored.
            var graphicObject = new GraphicObject(textBox, textBox.RichText.RtfText);
            weltaTro.ActiveGrid.GraphicModel.GraphicObjects.Add(graphicObject);
            if (weltaTro.ActiveGrid.Container != null)
                weltaTro.ActiveGrid.Container.GraphicsPanel.InvalidateMeasure();
            return textBox;
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// Sets the height 
        /// </summary>
        /// <param name="grid">Returns the spreadsheet grid</param>
        /// <param name="shape">Returns the ShapeImpl</param>
        /// <returns>Returns height of the shape</returns>
        internal static int GetShapeHeight(this SpreadsheetGrid grid, ShapeImpl shape)
        {
            // Converts from the shape's size to screen size: a height of 100 at zoom 1.25 gives
            // 125. The result is truncated, not rounded.
            return (int)(shape.Height * grid.ZoomFactor);
        }

        /// <summary>
        /// Sets the width
        /// </summary>
        /// <param name="grid">Returns the spreadsheet grid</param>
        /// <param name="shape">Returns the ShapeImpl</param>
        /// <returns>Returns width of the shape</returns>
        internal static int GetShapeWidth(this SpreadsheetGrid grid, ShapeImpl shape)
        {
            return (int)(shape.Width * grid.ZoomFactor);
        }

        /// <summary>
        /// Sets the chart height
        /// </summary>
        /// <param name="grid">Returns the spreadsheet grid</param>
        /// <param name="chart">Returns the IChart</param>
        /// <returns>Returns height of the chart</returns>
        internal static int GetChartHeight(this SpreadsheetGrid grid, IChart chart)
        {
            return (int)(chart.Height * grid.ZoomFactor);
        }

        /// <summary>
        /// Sets the width
        /// </summary>
        /// <param name="grid">Returns the spreadsheet grid</param>
        /// <param name="chart">Returns the IChart</param>
        /// <returns>Returns width of the chart</returns>
        internal static int GetChartWidth(this SpreadsheetGrid grid, IChart chart)
        {
            return (int)(chart.Width * grid.ZoomFactor);
        }

        /// <summary>
        /// Sets the Shape top 
        /// </summary>
        /// <param name="grid">Returns the spreadsheet grid</param>
        /// <param name="shape">Returns the ShapeImpl</param>
        /// <param name="top">Returns the top</param>
        internal static void SetShapeTop(this SpreadsheetGrid grid, ShapeImpl shape, double top)
        {
            // The inverse of GetShapeTop: 150 on screen at zoom 1.5 stores 100. Truncation means a
            // round trip can lose up to one unit.
            shape.Top = (int)(top / grid.ZoomFactor);
        }

        /// <summary>
        /// Sets the Shape left 
        /// </summary>
        /// <param name="grid">Returns the spreadsheet grid</param>
        /// <param name="shape">Returns the ShapeImpl</param>
        /// <param name="left">Returns the left</param>
        internal static void SetShapeLeft(this SpreadsheetGrid grid, ShapeImpl shape, double left)
        {
            // Screen to shape units; a left of 99 at zoom 2 stores 49, since the fraction is
            // dropped.
            shape.Left = (int)(left / grid.ZoomFactor);
        }

        /// <summary>
        /// Sets the Shape left 
        /// </summary>
        /// <param name="grid">Returns the spreadsheet grid</param>
        /// <param name="shape">Returns the ShapeImpl</param>
        /// <returns>Returns left of the shape</returns>
        internal static int GetShapeLeft(this SpreadsheetGrid grid, ShapeImpl shape)
        {
            return (int)(shape.Left * grid.ZoomFactor);
        }

        /// <summary>
        /// Sets the Shape top 
        /// </summary>
        /// <param name="grid">Returns the spreadsheet grid</param>
        /// <param name="shape">Returns the ShapeImpl</param>
        /// <returns>Returns top of the shape</returns>
        internal static int GetShapeTop(this SpreadsheetGrid grid, ShapeImpl shape)
        {
            return (int)(shape.Top * grid.ZoomFactor);
        }
        #endregion
    }
}
