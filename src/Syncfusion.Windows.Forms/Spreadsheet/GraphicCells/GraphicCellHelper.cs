using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.Windows.Forms.Spreadsheet.CellRenderer;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    /// <summary>
    /// is a helper class that is used to perform all operations related to graphic cell.
    /// </summary>
    public static class GraphicCellHelper
    {
        /// <summary>
        ///  Adds a graphic chart renderer with spreadsheet.
        /// </summary>
        /// <param name="spreadsheet"></param>
        /// <param name="renderer"></param>
        public static void AddGraphicChartCellRenderer(this Spreadsheet spreadsheet, IGraphicCellRenderer renderer)
        {
            // Must be called before InitializeCellRendererCollection, which reads this property
            // only once.
            spreadsheet.GraphicChartCellRenderer = renderer;
        }

        /// <summary>
        /// Adds a 3D graphic chart renderer with spreadsheet.
        /// </summary>
        /// <param name="spreadsheet"></param>
        /// <param name="renderer"></param>
        public static void Add3DGraphicChartCellRenderer(this Spreadsheet spreadsheet, IGraphicCellRenderer renderer)
        {
            // Must be called before InitializeCellRendererCollection, which reads this property
            // only once.
            spreadsheet.Graphic3DChartCellRenderer = renderer;
        }

        /// <summary>
        /// Adds a sparkline cell renderer with spreadsheet.
        /// </summary>
        /// <param name="spreadsheet"></param>
        /// <param name="renderer"></param>
        public static void AddSparklineCellRenderer(this Spreadsheet spreadsheet, ISpreadsheetCellRenderer renderer)
        {
            spreadsheet.SparklineCellRenderer = renderer;
        }

        public static ShapeImpl AddImage(this Spreadsheet weltaTro, IWorksheet sheet, RowColumnIndex rowColIndex, Stream stream)
        {
            // The picture is anchored to the given cell by row and column index.
            IPictureShape shape = sheet.Pictures.AddPicture(rowColIndex.RowIndex, rowColIndex.ColumnIndex, stream);
            // A copy of the picture is made so the shown bitmap is separate from the picture
            // object held by the shape.
            var image = new Bitmap((shape as BitmapShapeImpl).Picture);
            var graphicObject = new GraphicObject(shape as ShapeImpl, image);
            // Registers with the active grid only, whatever sheet is passed in.
            weltaTro.ActiveGrid.GraphicModel.GraphicObjects.Add(graphicObject);
            weltaTro.ActiveGrid.GraphicModel.InvalidateGraphicVisual();
            return shape as ShapeImpl;
        }

        public static IChart AddChart(this Spreadsheet weltaTro, IWorksheet sheet)
        {
            IChartShape shape = sheet.Charts.Add();
            // Content stays null until the chart renderer builds it; unlike the other add methods,
            // no redraw is requested here.
            var chart = new GraphicObject(shape as ShapeImpl, null);
            chart.Chart = shape;
            weltaTro.ActiveGrid.GraphicModel.GraphicObjects.Add(chart);
            return shape;
        }

        public static TextBoxShapeImpl AddTextBox(this Spreadsheet weltaTro, IWorksheet worksheet, RowColumnIndex rowColumnIndex, Size size, string richText)
        {
            // The XlsIO call takes height before width.
            TextBoxShapeImpl shape = worksheet.TextBoxes.AddTextBox(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex, size.Height, size.Width) as TextBoxShapeImpl;
            shape.RichText.RtfText = richText;
            var textbox = new GraphicObject(shape, shape.RichText.RtfText);
            weltaTro.ActiveGrid.GraphicModel.GraphicObjects.Add(textbox);
            weltaTro.ActiveGrid.GraphicModel.InvalidateGraphicVisual();
            return shape;
        }
        #region Internal Implementation

        internal static bool IsShapeAllowSelection(this GraphicCell cell, GraphicModel model, MouseEventArgs args)
        {
            // A left click on a check box sets it as the current object without selecting it, so
            // the click can toggle it.
            if (cell.GraphicObject.Shape.ShapeType == ExcelShapeType.CheckBox && args.Button == System.Windows.Forms.MouseButtons.Left)
            {
                model.GraphicSelectionController.SetCurrentGraphicObject(cell);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the shape height based on the zoom factor of the grid.
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="shape"></param>
        /// <returns></returns>
        internal static int GetShapeHeight(this SpreadsheetGrid grid, ShapeImpl shape)
        {
            // Values from shape size to screen pixels scale by zoom and truncate, e.g. height 101
            // at zoom 1.5 gives 151.
            return (int)(shape.Height * grid.ZoomFactor);
        }

        /// <summary>
        /// Gets the shape width based on the zoom factor of the grid.
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="shape"></param>
        /// <returns></returns>
        internal static int GetShapeWidth(this SpreadsheetGrid grid, ShapeImpl shape)
        {
            return (int)(shape.Width * grid.ZoomFactor);
        }

        internal static int GetChartHeight(this SpreadsheetGrid grid, IChart chart)
        {
            return (int)(chart.Height * grid.ZoomFactor);
        }

        internal static int GetChartWidth(this SpreadsheetGrid grid, IChart chart)
        {
            return (int)(chart.Width * grid.ZoomFactor);
        }

        /// <summary>
        /// Sets the shape top with mapped zoom factor.
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="shape"></param>
        /// <param name="top"></param>
        internal static void SetShapeTop(this SpreadsheetGrid grid, ShapeImpl shape, double top)
        {
            // Screen position maps back to a shape value by dividing by zoom, e.g. top 150 at zoom
            // 1.5 gives 100; truncation both ways can move a shape a pixel.
            shape.Top = (int)(top / grid.ZoomFactor);
        }

        /// <summary>
        /// Sets the shape left with mapped zoom factor.
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="shape"></param>
        /// <param name="left"></param>
        internal static void SetShapeLeft(this SpreadsheetGrid grid, ShapeImpl shape, double left)
        {
            shape.Left = (int)(left / grid.ZoomFactor);
        }

        /// <summary>
        /// Gets the shape left with mapped zoom factor.
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="shape"></param>
        /// <returns></returns>
        internal static int GetShapeLeft(this SpreadsheetGrid grid, ShapeImpl shape)
        {
            return (int)(shape.Left * grid.ZoomFactor);
        }

        /// <summary>
        ///  Gets the shape top with mapped zoom factor.
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="shape"></param>
        /// <returns></returns>
        internal static int GetShapeTop(this SpreadsheetGrid grid, ShapeImpl shape)
        {
            return (int)(shape.Top * grid.ZoomFactor);
        }
        #endregion
    }
}
