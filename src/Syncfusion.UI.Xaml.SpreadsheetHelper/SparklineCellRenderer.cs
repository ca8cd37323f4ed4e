/*
 * Draws an Excel-style sparkline inside a spreadsheet cell. UpdateCellStyle builds a new sparkline
 * control from the column's SparklineGroup and places it in the cell's sparkline border.
 * GetSfSparkline chooses a column, line or win/loss control by the group's type, lets a
 * type-specific builder set highlight brushes, and then applies the data, colors and empty-cell
 * setting that all types share. GetItemsSource supplies the data by reading the sparkline's data
 * range through the grid's dependent cell values.
 */
using System.Collections.Generic;
using System.Linq;
using Syncfusion.UI.Xaml.Charts;
using Syncfusion.UI.Xaml.Spreadsheet.Converter;
using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Syncfusion.UI.Xaml.Spreadsheet;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.SpreadsheetHelper
{
    /// <summary>
    /// Provides the method to draw the Sparkline control in SpreadsheetGrid.
    /// </summary>
    public class SparklineCellRenderer : SpreadsheetCellRendererBase
    {
        public override void UpdateCellStyle(RowColumnIndex cellRowColumnIndex, CellGrid.GridCell uiElement, SpreadsheetColumn column, bool isInEdit)
        {
            // Cells whose template has no sparkline border are left as they are.
            if (uiElement.PART_SparklineBorder == null)
                return;

            // A new control is built on each call and replaces whatever child the border held
            // before.
            SparklineBase sfSparkline = GetSfSparkline(column);
            sfSparkline.Padding = new Thickness(3);
            uiElement.PART_SparklineBorder.Child = sfSparkline;
        }

        private SparklineBase GetSfSparkline(SpreadsheetColumn column)
        {
            SparklineBase sparklineBase = null;
            // Any type other than Column or Line takes the default branch and becomes a win/loss
            // sparkline.
            switch (column.SparklineGroup.SparklineType)
            {
                case XlsIO.SparklineType.Column:
                    sparklineBase = GetColumnSparkline(column);
                    break;
                case XlsIO.SparklineType.Line:
                    sparklineBase = GetLineSparkline(column);
                    break;
                default:
                    sparklineBase = GetWinLossSparkline(column);
                    break;
            }
            
            // These settings are shared by every type, so they are applied after the type-specific
            // control is built.
            sparklineBase.ItemsSource = GetItemsSource(column);
            // Stroke and Interior both use the group's single sparkline color.
            sparklineBase.Stroke = column.SparklineGroup.SparklineColor.ConvertColorToBrush();
            sparklineBase.Interior = column.SparklineGroup.SparklineColor.ConvertColorToBrush();
            // Only the Zero option maps to zero; every other empty-cell option is rendered as
            // None.
            if (column.SparklineGroup.DisplayEmptyCellsAs == XlsIO.SparklineEmptyCells.Zero)
                sparklineBase.EmptyPointValue = EmptyPointValues.Zero;
            else
                sparklineBase.EmptyPointValue = EmptyPointValues.None;
            return sparklineBase;
        }

        private SparklineBase GetWinLossSparkline(SpreadsheetColumn column)
        {
            SfWinLossSparkline winLossSparkline = new SfWinLossSparkline();
            XlsIO.ISparklineGroup sparklineGroup = column.SparklineGroup;
            // Win/loss only picks up the negative-point color; the group's other highlight flags
            // are not read here.
            if (sparklineGroup.ShowNegativePoint)
                winLossSparkline.NegativePointBrush = sparklineGroup.NegativePointColor.ConvertColorToBrush();
            return winLossSparkline;
        }

        private SparklineBase GetColumnSparkline(SpreadsheetColumn column)
        {
            SfColumnSparkline columnSparkline = new SfColumnSparkline();
            XlsIO.ISparklineGroup sparklineGroup = column.SparklineGroup;
            // Each highlight brush is assigned only when the group enables that point, so disabled
            // points keep the selector's default brush.
            SegmentTemplateSelector templateSelector = new SegmentTemplateSelector();
            if (sparklineGroup.ShowHighPoint)
                templateSelector.HighPointBrush = sparklineGroup.HighPointColor.ConvertColorToBrush();
            if (sparklineGroup.ShowLowPoint)
                templateSelector.LowPointBrush = sparklineGroup.LowPointColor.ConvertColorToBrush();
            if (sparklineGroup.ShowNegativePoint)
                templateSelector.NegativePointBrush = sparklineGroup.NegativePointColor.ConvertColorToBrush();
            if (sparklineGroup.ShowFirstPoint)
                templateSelector.FirstPointBrush = sparklineGroup.FirstPointColor.ConvertColorToBrush();
            if (sparklineGroup.ShowLastPoint)
                templateSelector.LastPointBrush = sparklineGroup.LastPointColor.ConvertColorToBrush();
            columnSparkline.SegmentTemplateSelector = templateSelector;
            // The axis is shown or hidden according to the group's DisplayAxis flag.
            columnSparkline.ShowAxis = sparklineGroup.DisplayAxis;
            return columnSparkline;
        }

        private SparklineBase GetLineSparkline(SpreadsheetColumn column)
        {
            SfLineSparkline lineSparkline = new SfLineSparkline();
            XlsIO.ISparklineGroup sparklineGroup = column.SparklineGroup;
            // Point highlight colors are applied only through markers, so with markers hidden none
            // of the high, low, negative, first or last flags take effect on a line sparkline.
            if (sparklineGroup.ShowMarkers)
            {
                lineSparkline.MarkerVisibility = Visibility.Visible;
                MarkerTemplateSelector templateSelector = new MarkerTemplateSelector();
                if (sparklineGroup.ShowHighPoint)
                    templateSelector.HighPointBrush = sparklineGroup.HighPointColor.ConvertColorToBrush();
                if (sparklineGroup.ShowLowPoint)
                    templateSelector.LowPointBrush = sparklineGroup.LowPointColor.ConvertColorToBrush();
                if (sparklineGroup.ShowNegativePoint)
                    templateSelector.NegativePointBrush = sparklineGroup.NegativePointColor.ConvertColorToBrush();
                if (sparklineGroup.ShowFirstPoint)
                    templateSelector.FirstPointBrush = sparklineGroup.FirstPointColor.ConvertColorToBrush();
                if (sparklineGroup.ShowLastPoint)
                    templateSelector.LastPointBrush = sparklineGroup.LastPointColor.ConvertColorToBrush();
                templateSelector.MarkerBrush = sparklineGroup.MarkersColor.ConvertColorToBrush();
                // Markers are a fixed 4 by 4, and the line thickness is fixed at 1, whatever the
                // cell size.
                templateSelector.MarkerHeight = 4;
                templateSelector.MarkerWidth = 4;
                lineSparkline.MarkerTemplateSelector = templateSelector;
            }
            else
                lineSparkline.MarkerVisibility = Visibility.Collapsed;
            lineSparkline.ShowAxis = sparklineGroup.DisplayAxis;
            lineSparkline.StrokeThickness = 1;
            return lineSparkline;
        }

        /// <summary>
        /// Reads the sparkline's data range row by row, across columns within each row.
        /// </summary>
        private System.Collections.IEnumerable GetItemsSource(SpreadsheetColumn column)
        {
            List<double> collection = new List<double>();
            // The outer loop walks rows and the inner loop walks columns, so a range spanning rows
            // 2–3 and columns 2–3 yields (2,2), (2,3), (3,2), (3,3) in that order.
            for (int r = column.Sparkline.DataRange.Row; r <= column.Sparkline.DataRange.LastRow; r++)
            for (int i = column.Sparkline.DataRange.Column; i <= column.Sparkline.DataRange.LastColumn; i++)
            {
                double value = 0;
                // TryParse leaves value at 0 when the text is empty or not numeric, so such cells
                // add a 0 instead of a gap. Because of this, the list always has exactly one entry
                // per cell in the range.
                double.TryParse(Grid.GetDependentCellValue(r, i), out value);
                collection.Add(value);
            }
            return collection.AsEnumerable();
        }
    }
}
