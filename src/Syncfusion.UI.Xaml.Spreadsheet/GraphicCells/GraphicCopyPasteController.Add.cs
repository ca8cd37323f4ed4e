using System.IO;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO.Implementation.Collections;
using Syncfusion.XlsIO.Implementation.Shapes;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    public partial class GraphicCopyPasteController
    {
        /// <summary>
        /// Puts a pasted graphic on the active sheet: into the graphic model of its grid (its
        /// shape is on the sheet already).
        /// </summary>
        private void AddGraphicObject(GraphicObject graphicObject, ShapeImpl shape)
        {
            if (graphicObject == null || spreadsheet.ActiveGrid == null)
                return;
            GraphicModel model = spreadsheet.ActiveGrid.GraphicModel;
            if (!model.GraphicObjects.Contains(graphicObject))
                model.GraphicObjects.Add(graphicObject);
        }
    }

    /// <summary>
    /// Copies of graphics.
    /// </summary>
    internal static class GraphicObjectExtensions
    {
        /// <summary>
        /// A copy of a graphic on the sheet of a grid: a new shape of the same kind, place, size,
        /// fill, line and content.
        /// </summary>
        internal static GraphicObject Clone(this GraphicObject source, SpreadsheetGrid grid)
        {
            if (source == null || grid == null || grid.Worksheet == null)
                return null;
            WorksheetBaseImpl sheet = grid.Worksheet as WorksheetBaseImpl;
            ShapeCollectionBase shapes = grid.Worksheet.Shapes as ShapeCollectionBase;
            ShapeImpl shape = source.Shape;
            if (shape == null)
            {
                GraphicObject chartOnly = new GraphicObject(null, source.Content);
                chartOnly.Chart = source.Chart;
                return chartOnly;
            }

            ShapeImpl copy;
            object content = source.Content;
            BitmapShapeImpl picture = shape as BitmapShapeImpl;
            TextBoxShapeImpl textBox = shape as TextBoxShapeImpl;
            CheckBoxShapeImpl checkBox = shape as CheckBoxShapeImpl;
            ChartShapeImpl chart = shape as ChartShapeImpl;
            if (picture != null)
            {
                byte[] data = picture.ImageData ?? new byte[0];
                using (MemoryStream stream = new MemoryStream(data))
                    copy = grid.Worksheet.Pictures.AddPicture(Row(shape.TopRow), Row(shape.LeftColumn), stream) as ShapeImpl;
                BitmapImage bitmap = new BitmapImage();
                var imageData = new InMemoryRandomAccessStream();
                using (Stream writer = imageData.AsStreamForWrite())
                {
                    writer.Write(data, 0, data.Length);
                    writer.Flush();
                }
                imageData.Seek(0);
                bitmap.SetSource(imageData);
                content = bitmap;
            }
            else if (textBox != null)
            {
                TextBoxShapeImpl newTextBox = grid.Worksheet.TextBoxes.AddTextBox(Row(shape.TopRow), Row(shape.LeftColumn), shape.Height, shape.Width) as TextBoxShapeImpl;
                if (newTextBox != null)
                {
                    newTextBox.RichText.RtfText = textBox.RichText.RtfText;
                    newTextBox.HAlignment = textBox.HAlignment;
                    newTextBox.VAlignment = textBox.VAlignment;
                    content = newTextBox.RichText.Text;
                }
                copy = newTextBox;
            }
            else if (checkBox != null && sheet != null && shapes != null)
            {
                CheckBoxShapeImpl newCheckBox = shapes.Add(new CheckBoxShapeImpl(sheet));
                newCheckBox.Text = checkBox.Text;
                newCheckBox.CheckState = checkBox.CheckState;
                newCheckBox.LinkedCell = checkBox.LinkedCell;
                content = newCheckBox.Text;
                copy = newCheckBox;
            }
            else if (chart != null)
            {
                ChartShapeImpl newChart = grid.Worksheet.Charts.Add() as ChartShapeImpl;
                if (newChart != null)
                {
                    newChart.ChartType = chart.ChartType;
                    newChart.DataRange = chart.DataRange;
                }
                copy = newChart;
                content = null;
            }
            else
            {
                return null;
            }

            if (copy == null)
                return null;
            copy.Top = shape.Top;
            copy.Left = shape.Left;
            copy.Width = shape.Width;
            copy.Height = shape.Height;
            copy.ShapeRotation = shape.ShapeRotation;
            copy.IsMoveWithCell = shape.IsMoveWithCell;
            copy.IsSizeWithCell = shape.IsSizeWithCell;
            copy.Fill.ForeColor = shape.Fill.ForeColor;
            copy.Fill.BackColor = shape.Fill.BackColor;
            copy.Fill.Transparency = shape.Fill.Transparency;
            copy.Fill.Visible = shape.Fill.Visible;
            copy.Line.ForeColor = shape.Line.ForeColor;
            copy.Line.Weight = shape.Line.Weight;
            copy.Line.Visible = shape.Line.Visible;
            copy.Name = shape.Name;

            GraphicObject result = new GraphicObject(copy, content);
            if (copy is IChart)
                result.Chart = copy as IChart;
            return result;
        }

        private static int Row(int index)
        {
            return index < 1 ? 1 : index;
        }
    }
}
