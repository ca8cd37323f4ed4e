/*
 * Fills a DocIO chart from nested JSON dictionaries. SerializeChartData writes the chart's data
 * grid: row 1 is left for series names, column 1 holds category names, and from row 2 down there
 * is one row per category, with values (and bubble sizes) in the columns to the right.
 * SerializeChartSeries then adds one series per JSON entry, writes its name into row 1, and binds
 * its values, labels and bubble sizes to ranges of that grid. It reads chart.Categories.Count for
 * the range ends and for the pie and doughnut point loop, so the categories must already be added
 * when it runs. For each series it applies format, data points, error bar, data labels
 * (SerializeDataLabel) and trend lines (SerializeChartTrendLines); SerializePrimaryValueAxis
 * styles the value axis on its own.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using Syncfusion.DocIO.DLS;
using Syncfusion.OfficeChart;
using System.Collections.Generic;
using Syncfusion.OfficeChart.Implementation.Charts;
using Syncfusion.Drawing;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Represents the DocxExporting class.
    /// </summary>
    internal partial class DocxExporting
    {
        /// <summary>
        /// Serializes chart data into the chart object.
        /// </summary>
        /// <param name="inline">The inline content.</param>
        /// <param name="chart">The chart object to be updated.</param>
        /// <param name="officeChartCategories">The chart categories.</param>
        ///  <param name="chartType">The chart type.</param>
        internal static void SerializeChartData(Dictionary<string, object> inline, DocIO.DLS.WChart chart, IOfficeChartCategories officeChartCategories, string chartType)
        {
            // Stays empty unless the primary category axis carries a number format; later only the
            // exact text "m/d/yyyy" changes anything, by letting bubble and scatter category names
            // be stored as dates.
            string numberFormat = string.Empty;
            if(inline.ContainsKey(KeyWords.ChartPrimaryCategoryAxisProperty[WordDocument.KeyIndex]))
            {
                // Nested values come back from System.Text.Json as JsonElement, whose ToString
                // gives the raw JSON text for objects and arrays, so each level is parsed again
                // from that text; every key name is taken from a KeyWords array at
                // WordDocument.KeyIndex.
                Dictionary<string, object>? primaryCategoryAxis = JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.ChartPrimaryCategoryAxisProperty[WordDocument.KeyIndex]].ToString());
                if(primaryCategoryAxis.ContainsKey(KeyWords.NumberFormatProperty[WordDocument.KeyIndex]))
                {
                    numberFormat = primaryCategoryAxis[KeyWords.NumberFormatProperty[WordDocument.KeyIndex]].ToString();
                }
            }
            // The categories entry is required: the dictionary indexer throws KeyNotFoundException
            // if it is missing, while the axis entry above is optional.
            List<object>? categoryCollection = JsonSerializer.Deserialize<List<object>>(inline[KeyWords.ChartCategoryProperty[WordDocument.KeyIndex]].ToString());
            for(int i = 0; i < categoryCollection.Count; i++)
            {
                Dictionary<string, object>? categoryItem = JsonSerializer.Deserialize<Dictionary<string, object>>(categoryCollection[i].ToString());
                // Count already includes the category just added, so the first category goes to
                // row 2 and the third to row 4, leaving row 1 for the series names written by
                // SerializeChartSeries.
                IOfficeChartCategory category = (chart.Categories as ChartCategoryCollection).Add();
                // Despite its name this value is passed as the column argument of SetValue(row,
                // column, value), so every category name lands in column 1.
                int categoryStartRow = 1;
                int categoryEndRow = chart.Categories.Count + 1;
                // A category without an x name still gets its row; only its name cell stays
                // unwritten.
                if (categoryItem.ContainsKey(KeyWords.CategoryXNameProperty[WordDocument.KeyIndex]))
                {
                    // Bubble and scatter charts use the x name as a value on a horizontal value
                    // axis, so it is written typed (date, number or text); other chart types store
                    // the name as text.
                    if (chartType == "Bubble" || chartType == "Scatter_Markers")
                    {
                        (category as ChartCategory).Name = categoryItem[KeyWords.CategoryXNameProperty[WordDocument.KeyIndex]].ToString();
                        string categoryName = (category as ChartCategory).Name;
                        // A null name is written to the cell as is, skipping all parsing below.
                        if (categoryName == null)
                        {
                            chart.ChartData.SetValue(categoryEndRow, categoryStartRow, categoryName);
                        }
                        else
                        {
                            DateTime dateTime;
                            // DateTime.TryParse uses the current culture, so whether a name is
                            // read as a date depends on the machine culture as well as on the
                            // format text.
                            if (numberFormat == "m/d/yyyy" && DateTime.TryParse(categoryName, out dateTime))
                            {
                                // Set the date value in the chart data
                                chart.ChartData.SetValue(categoryEndRow, categoryStartRow, dateTime);
                            }
                            // Check if the categoryName contains a digit and set the value accordingly
                            else if (categoryName.Any(char.IsDigit))
                            {
                                // Try to parse as double
                                if (double.TryParse(categoryName, out double dValue))
                                {
                                    // Worked cases: "12.5" has a digit and parses, so 12.5 is
                                    // stored as a number; "Q1" has a digit but fails to parse and
                                    // stays text; "North" has no digit and is stored as text.
                                    chart.ChartData.SetValue(categoryEndRow, categoryStartRow, dValue);
                                }
                                else
                                {
                                    // If parsing fails, set as string
                                    chart.ChartData.SetValue(categoryEndRow, categoryStartRow, categoryName);
                                }
                            }
                            else
                            {
                                // If categoryName contains no digit, set it as a string
                                chart.ChartData.SetValue(categoryEndRow, categoryStartRow, categoryName);
                            }
                        }
                    }
                    else
                    {
                        (category as ChartCategory).Name = categoryItem[KeyWords.CategoryXNameProperty[WordDocument.KeyIndex]].ToString();
                        // Non-bubble, non-scatter chart types keep the name as plain text in
                        // column 1.
                        chart.ChartData.SetValue(categoryEndRow, categoryStartRow, (category as ChartCategory).Name);
                    }
                }
                // Each data entry is one series' point in this category row; entry j belongs to
                // series j.
                if (categoryItem.ContainsKey(KeyWords.ChartDataProperty[WordDocument.KeyIndex]))
                {
                    List<object>? dataCollection = JsonSerializer.Deserialize<List<object>>(categoryItem[KeyWords.ChartDataProperty[WordDocument.KeyIndex]].ToString());
                    // Despite its name this counts columns, not rows: it becomes 2, 4, 6 for
                    // entries 0, 1, 2, giving each bubble series a pair of columns (Y value, then
                    // size).
                    int dataRow = 0;
                    for (int j = 0; j < dataCollection.Count; j++)
                    {
                        Dictionary<string, object>? dataItem = JsonSerializer.Deserialize<Dictionary<string, object>>(dataCollection[j].ToString());
                        // Increments before use, so the first entry gets column 2, right after the
                        // category name column.
                        dataRow = dataRow + 2;
                        if (dataItem.ContainsKey(KeyWords.YValueProperty[WordDocument.KeyIndex]))
                        {
                            string value = dataItem[KeyWords.YValueProperty[WordDocument.KeyIndex]].ToString();
                            // The text "NaN" becomes an empty cell instead of a number; the column
                            // is chosen the same way as for a parsed value below.
                            if (value == "NaN")
                            {
                                chart.ChartData.SetValue(categoryEndRow, (dataCollection.Count > 1 && chartType == "Bubble") ? dataRow : j + 2, string.Empty);
                            }
                            else
                            {
                                // double.Parse uses the current culture and throws FormatException
                                // on text that is not a number.
                                double yValue = double.Parse(value);
                                // Column choice example: a bubble chart with two entries per
                                // category puts Y values in columns 2 and 4; any other case uses j
                                // + 2, so three line series go to columns 2, 3 and 4.
                                if (dataCollection.Count > 1 && chartType == "Bubble")
                                {
                                    chart.ChartData.SetValue(categoryEndRow, dataRow, yValue);
                                }
                                else
                                {
                                    chart.ChartData.SetValue(categoryEndRow, j + 2, yValue);
                                }
                            }
                        }
                        // Sizes are written only for bubble charts, always in the column right
                        // after that entry's Y value.
                        if (chartType == "Bubble" && dataItem.ContainsKey(KeyWords.SizeProperty[WordDocument.KeyIndex]))
                        {
                            // Worked numbers: with two bubble entries, entry 0 writes its size to
                            // column 3 and entry 1 to column 5; with one entry, j + 3 gives column
                            // 3, the same as dataRow + 1 would.
                            double bubbleSize = double.Parse(dataItem[KeyWords.SizeProperty[WordDocument.KeyIndex]].ToString());
                            if (dataCollection.Count > 1)
                            {
                                // These pair columns must match the ranges that
                                // SerializeChartSeries binds as Bubbles when there is more than
                                // one series.
                                chart.ChartData.SetValue(categoryEndRow, dataRow + 1, bubbleSize);
                            }
                            else
                            {
                                chart.ChartData.SetValue(categoryEndRow, j + 3, bubbleSize);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Serializes chart series into the chart object.
        /// </summary>
        /// <param name="inline">The inline content.</param>
        /// <param name="chart">The chart object to be updated.</param>
        /// <param name="series">The series.</param>
        /// <param name="chartType">The chart type.</param>
        internal static void SerializeChartSeries(Dictionary<string, object> inline, DocIO.DLS.WChart chart, IOfficeChartSeries series, string chartType)
        {
            // The series entry is required here; a missing key throws KeyNotFoundException.
            List<object>? seriesCollection = JsonSerializer.Deserialize<List<object>>(inline[KeyWords.ChartSeriesProperty[WordDocument.KeyIndex]].ToString());
            // Tracks the same column pairs as dataRow in SerializeChartData: 2, 4, 6 for series 0,
            // 1, 2.
            int count = 0;
            for (int i = 0; i < seriesCollection.Count; i++)
            {
                Dictionary<string, object>? seriesItem = JsonSerializer.Deserialize<Dictionary<string, object>>(seriesCollection[i].ToString());
                // Later steps read series[i], so the i-th JSON entry must end up at index i, which
                // holds when the passed collection starts empty.
                IOfficeChartSerie chartSeries = (series as ChartSeriesCollection).Add();
                if (seriesItem.ContainsKey(KeyWords.SeriesNameProperty[WordDocument.KeyIndex]))
                {
                    chartSeries.Name = seriesItem[KeyWords.SeriesNameProperty[WordDocument.KeyIndex]].ToString();
                    // After the Add, Series.Count includes the new series, so the first series
                    // name goes to row 1, column 2 and the second to column 3, above the value
                    // columns of non-bubble charts.
                    chart.ChartData.SetValue(1, chart.Series.Count + 1, chartSeries.Name);
                }
                count = count + 2;

                if (chartType == "Bubble")
                {
                    // With more than one series, each bubble series reads its Y values from column
                    // count and its sizes from column count + 1, over rows 2 to the last category
                    // row.
                    if (seriesCollection.Count > 1)
                    {
                        // Worked numbers: three categories and the second series (count = 4) give
                        // Values rows 2-4 of column 4, CategoryLabels rows 2-4 of column 1 and
                        // Bubbles rows 2-4 of column 5.
                        chartSeries.Values = chart.ChartData[2, count, chart.Categories.Count + 1, count];
                        chartSeries.CategoryLabels = chart.ChartData[2, 1, chart.Categories.Count + 1, 1];
                        chartSeries.Bubbles = chart.ChartData[2, count + 1, chart.Categories.Count + 1, count + 1];
                    }
                    else if (i < 1)
                    {
                        // With one series and a collection that started empty, Series.Count is 1,
                        // so values read column 2, labels column 1 and sizes column 3, matching
                        // the j + 2 and j + 3 columns written by SerializeChartData.
                        chartSeries.Values = chart.ChartData[2, chart.Series.Count + 1, chart.Categories.Count + 1, chart.Series.Count + 1];
                        chartSeries.CategoryLabels = chart.ChartData[2, chart.Series.Count, chart.Categories.Count + 1, chart.Series.Count];
                        chartSeries.Bubbles = chart.ChartData[2, chart.Series.Count + 2, chart.Categories.Count + 1, chart.Series.Count + 2];
                    }
                }
                else
                {
                    // When chart.Series is the collection just added to and started empty,
                    // Series.Count + 1 equals i + 2, so the range is the single column i + 2 from
                    // row 2 to the last category row, e.g. rows 2-4 of column 3 for the second
                    // series with three categories.
                    chartSeries.Values = chart.ChartData[2, i + 2, chart.Categories.Count + 1, chart.Series.Count + 1];
                }

                if (seriesItem.ContainsKey(KeyWords.SeriesFormatProperty[WordDocument.KeyIndex]))
                {
                    // Used only by the fill branch below; the marker branch writes through
                    // series[i].SerieFormat directly.
                    IOfficeChartSerieFormat? serieFormat = series[i].SerieFormat;
                    Dictionary<string, object>? seriesFormatItem = JsonSerializer.Deserialize<Dictionary<string, object>>(seriesItem[KeyWords.SeriesFormatProperty[WordDocument.KeyIndex]].ToString());
                    // Line chart types get marker settings only; because of the else-if, a fill
                    // entry on a line series is not applied.
                    if (chartType == "Line" || chartType == "Line_Markers" || chartType == "Line_Markers_Stacked" || chartType == "Line_Markers_Stacked_100" || chartType == "Line_Stacked" || chartType == "Line_Stacked_100")
                    {
                        if (seriesFormatItem.ContainsKey(KeyWords.MarkerStyleProperty[WordDocument.KeyIndex]))
                        {
                            // Enum.Parse needs the exact member name (case-sensitive) or a numeric
                            // string, and throws ArgumentException otherwise.
                            series[i].SerieFormat.MarkerStyle = (OfficeChartMarkerType)Enum.Parse(typeof(OfficeChartMarkerType), seriesFormatItem[KeyWords.MarkerStyleProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (seriesFormatItem.ContainsKey(KeyWords.MarkerSizeProperty[WordDocument.KeyIndex]))
                        {
                            series[i].SerieFormat.MarkerSize = int.Parse(seriesFormatItem[KeyWords.MarkerSizeProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (seriesFormatItem.ContainsKey(KeyWords.MarkerColorProperty[WordDocument.KeyIndex]))
                        {
                            string color = seriesFormatItem[KeyWords.MarkerColorProperty[WordDocument.KeyIndex]].ToString();
                            // Marker colors go through GetValidColorCode before GetColor, while
                            // the fill path below uses GetRgbCode instead.
                            color = HelperMethods.GetValidColorCode(color);
                            series[i].SerieFormat.MarkerBackgroundColor = HelperMethods.GetColor(color);
                        }
                    }
                    else if (seriesFormatItem.ContainsKey(KeyWords.FillProperty[WordDocument.KeyIndex]) && chartType != "Scatter_Markers")
                    {

                        // Scatter_Markers is excluded from fill; when a fill entry is present it
                        // must contain a fore color key, or the indexer throws
                        // KeyNotFoundException.
                        string backGroundColor = JsonSerializer.Deserialize<Dictionary<string, object>>(seriesFormatItem[KeyWords.FillProperty[WordDocument.KeyIndex]].ToString())[KeyWords.ForeColorProperty[WordDocument.KeyIndex]].ToString();
                        backGroundColor = GetRgbCode(backGroundColor);
                        serieFormat.Fill.ForeColor = HelperMethods.GetColor(backGroundColor);
                    }
                }
                // The first slice angle and hole size are series-level options for pie and
                // doughnut only, read as integers with int.Parse.
                if (chartType == "Pie" || chartType == "Doughnut")
                {
                    if (seriesItem.ContainsKey(KeyWords.FirstSliceAngleProperty[WordDocument.KeyIndex]))
                    {
                        series[i].SerieFormat.CommonSerieOptions.FirstSliceAngle = int.Parse(seriesItem[KeyWords.FirstSliceAngleProperty[WordDocument.KeyIndex]].ToString());
                    }
                    if (seriesItem.ContainsKey(KeyWords.HoleSizeProperty[WordDocument.KeyIndex]))
                    {
                        series[i].SerieFormat.CommonSerieOptions.DoughnutHoleSize = int.Parse(seriesItem[KeyWords.HoleSizeProperty[WordDocument.KeyIndex]].ToString());
                    }
                }
                if (seriesItem.ContainsKey(KeyWords.DataPointsProperty[WordDocument.KeyIndex]))
                {
                    List<object>? dataPointsCollection = JsonSerializer.Deserialize<List<object>>(seriesItem[KeyWords.DataPointsProperty[WordDocument.KeyIndex]].ToString());
                    if (chartType == "Pie" || chartType == "Doughnut")
                    {
                        // The loop runs over the chart's category count, not the JSON list, so
                        // dataPointsCollection must hold at least one entry per category, with
                        // entry j styling slice j.
                        for (int j = 0; j < chart.Categories.Count; j++)
                        {
                            IOfficeChartDataPoint dataPoint = series[i].DataPoints[j];
                            // Each point entry must contain both a fill and a line entry, because
                            // both are deserialized before the presence checks below.
                            Dictionary<string, object>? dataPointItem = JsonSerializer.Deserialize<Dictionary<string, object>>(dataPointsCollection[j].ToString());
                            Dictionary<string, object>? dataPointFillItem = JsonSerializer.Deserialize<Dictionary<string, object>>(dataPointItem[KeyWords.FillProperty[WordDocument.KeyIndex]].ToString());
                            Dictionary<string, object>? dataPointLineItem = JsonSerializer.Deserialize<Dictionary<string, object>>(dataPointItem[KeyWords.LineProperty[WordDocument.KeyIndex]].ToString());
                            if (dataPointItem.ContainsKey(KeyWords.FillProperty[WordDocument.KeyIndex]))
                            {
                                // Pie and doughnut point colors are read from the Rgb key and
                                // passed through GetRgbCode before GetColor.
                                string dataPointFillColor = dataPointFillItem[KeyWords.RgbProperty[WordDocument.KeyIndex]].ToString();
                                dataPointFillColor = GetRgbCode(dataPointFillColor);
                                dataPoint.DataFormat.Fill.ForeColor = HelperMethods.GetColor(dataPointFillColor);
                            }
                            if (dataPointItem.ContainsKey(KeyWords.LineProperty[WordDocument.KeyIndex]))
                            {
                                string dataPointLineColor = dataPointLineItem[KeyWords.RgbProperty[WordDocument.KeyIndex]].ToString();
                                dataPointLineColor = GetRgbCode(dataPointLineColor);
                                dataPoint.DataFormat.LineProperties.LineColor = HelperMethods.GetColor(dataPointLineColor);
                            }
                        }
                    }
                    else if (chartType == "Line" || chartType == "Line_Markers" || chartType == "Line_Markers_Stacked"
                        || chartType == "Line_Markers_Stacked_100"
                        || chartType == "Line_Stacked"
                        || chartType == "Line_Stacked_100"
                        || chartType == "Scatter_Markers")
                    {
                        // Only the first data point entry is read for line and scatter charts. It
                        // styles the default data point, as for the remaining chart types below.
                        Dictionary<string, object>? dataPointsItem = JsonSerializer.Deserialize<Dictionary<string, object>>(dataPointsCollection[0].ToString());
                        // As with pie points, the first entry must carry both fill and line
                        // entries, since both are deserialized before they are checked.
                        Dictionary<string, object>? dataFillItem = JsonSerializer.Deserialize<Dictionary<string, object>>(dataPointsItem[KeyWords.FillProperty[WordDocument.KeyIndex]].ToString());
                        Dictionary<string, object>?  dataLineItem = JsonSerializer.Deserialize<Dictionary<string, object>>(dataPointsItem[KeyWords.LineProperty[WordDocument.KeyIndex]].ToString());
                        if (dataPointsItem.ContainsKey(KeyWords.FillProperty[WordDocument.KeyIndex]))
                        {
                            // Fill here reads the Rgb key, while the line color below reads the
                            // Color key.
                            string dataPointColor = dataFillItem[KeyWords.RgbProperty[WordDocument.KeyIndex]].ToString();
                            dataPointColor = GetRgbCode(dataPointColor);
                            series[i].DataPoints.DefaultDataPoint.DataFormat.Fill.ForeColor = HelperMethods.GetColor(dataPointColor);
                        }
                        if (dataPointsItem.ContainsKey(KeyWords.LineProperty[WordDocument.KeyIndex]))
                        {
                            string color = dataLineItem[KeyWords.ColorProperty[WordDocument.KeyIndex]].ToString();
                            color = GetRgbCode(color);
                            series[i].DataPoints.DefaultDataPoint.DataFormat.LineProperties.LineColor = HelperMethods.GetColor(color);
                        }
                    }
                    else
                    {
                        // Styles the default data point of the series, like the line branch, from
                        // the first entry only.
                        ChartDataPointsCollection serieDataPoints = series[i].DataPoints as ChartDataPointsCollection;
                        // The first point entry needs both fill and line entries, for the same
                        // reason as above.
                        Dictionary<string, object>? dataPointsItem = JsonSerializer.Deserialize<Dictionary<string, object>>(dataPointsCollection[0].ToString());
                        Dictionary<string, object>? dataFillItem = JsonSerializer.Deserialize<Dictionary<string, object>>(dataPointsItem[KeyWords.FillProperty[WordDocument.KeyIndex]].ToString());
                        Dictionary<string, object>? dataLineItem = JsonSerializer.Deserialize<Dictionary<string, object>>(dataPointsItem[KeyWords.LineProperty[WordDocument.KeyIndex]].ToString());
                        if (dataPointsItem.ContainsKey(KeyWords.FillProperty[WordDocument.KeyIndex]))
                        {
                            // For these chart types the fill color is read from the fore color key
                            // rather than Rgb.
                            string dataPointColor = dataFillItem[KeyWords.ForeColorProperty[WordDocument.KeyIndex]].ToString();
                            // An 8-character value has its first two characters dropped, leaving
                            // the last six before validation and RGB conversion.
                            if (dataPointColor.Length == 8)
                            {
                                dataPointColor = dataPointColor.Substring(2);
                            }
                            dataPointColor = HelperMethods.GetValidColorCode(dataPointColor);
                            dataPointColor = GetRgbCode(dataPointColor);
                            serieDataPoints.DefaultDataPoint.DataFormat.Fill.ForeColor = HelperMethods.GetColor(dataPointColor);
                        }
                        if (dataPointsItem.ContainsKey(KeyWords.LineProperty[WordDocument.KeyIndex]))
                        {
                            if (dataLineItem.ContainsKey(KeyWords.ColorProperty[WordDocument.KeyIndex]))
                            {
                                // The line color is applied only when the line entry has a Color
                                // key; otherwise the line keeps its default color.
                                if (dataLineItem[KeyWords.ColorProperty[WordDocument.KeyIndex]].ToString() != null)
                                {
                                    string color = dataLineItem[KeyWords.ColorProperty[WordDocument.KeyIndex]].ToString();
                                    color = GetRgbCode(color);
                                    serieDataPoints.DefaultDataPoint.DataFormat.LineProperties.LineColor = HelperMethods.GetColor((color));
                                }
                            }
                        }
                    }
                }
                if (seriesItem.ContainsKey(KeyWords.ErrorBarProperty[WordDocument.KeyIndex]))
                {
                    Dictionary<string, object>? errorBarItem = JsonSerializer.Deserialize<Dictionary<string, object>>(seriesItem[KeyWords.ErrorBarProperty[WordDocument.KeyIndex]].ToString());
                    // The error bar is turned on with the direction, type and numeric value all
                    // read from the entry; each is required, and the enum names follow the same
                    // Enum.Parse rules as the marker style.
                    chartSeries.ErrorBar(true,
                        (OfficeErrorBarInclude)Enum.Parse(typeof(OfficeErrorBarInclude), errorBarItem[KeyWords.DirectionProperty[WordDocument.KeyIndex]].ToString()),
                        (OfficeErrorBarType)Enum.Parse(typeof(OfficeErrorBarType), errorBarItem[KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString()),
                        double.Parse(errorBarItem[KeyWords.NumberValueProperty[WordDocument.KeyIndex]].ToString()));

                }
                if (seriesItem.ContainsKey(KeyWords.DataLabelProperty[WordDocument.KeyIndex]))
                {
                    // Data labels and trend lines are applied after the series ranges are bound,
                    // to the series object just added.
                    SerializeDataLabel(seriesItem, chartSeries, chart);
                }
                if (seriesItem.ContainsKey(KeyWords.TrendLinesProperty[WordDocument.KeyIndex]))
                {
                    SerializeChartTrendLines(seriesItem, chartSeries, chart);
                }
                // Gap width and overlap are chart-level values in inline, copied onto each series
                // of these bar and column types.
                if (chartType == "Bar_Clustered" || chartType == "Bar_Stacked" || chartType == "Bar_Stacked_100" || chartType == "Column_Clustered" || chartType == "Column_Stacked_100")
                {
                    if (inline.ContainsKey(KeyWords.GapWidthProperty[WordDocument.KeyIndex]))
                    {
                        chartSeries.SerieFormat.CommonSerieOptions.GapWidth = int.Parse(inline[KeyWords.GapWidthProperty[WordDocument.KeyIndex]].ToString());
                    }
                    if (inline.ContainsKey(KeyWords.OverlapProperty[WordDocument.KeyIndex]))
                    {
                        chartSeries.SerieFormat.CommonSerieOptions.Overlap = int.Parse(inline[KeyWords.OverlapProperty[WordDocument.KeyIndex]].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Serializes data labels for chart series.
        /// </summary>
        /// <param name="jsonChartSeries">The JSON chart series.</param>
        /// <param name="chartSeries">The chart series object.</param>
        /// <param name="chart">The chart object.</param>
        internal static void SerializeDataLabel(Dictionary<string, object> jsonChartSeries, IOfficeChartSerie chartSeries, DocIO.DLS.WChart chart)
        {
            // Labels are set on the series' default data point rather than on individual points;
            // each property changes only when its key is present.
            Dictionary<string, object>? jsonDataLabel = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonChartSeries[KeyWords.DataLabelProperty[WordDocument.KeyIndex]].ToString());
            IOfficeChartDataLabels? dataLabel = chartSeries.DataPoints.DefaultDataPoint.DataLabels;
            if (jsonDataLabel.ContainsKey(KeyWords.PositionProperty[WordDocument.KeyIndex]))
            {
                // The position must name an OfficeDataLabelPosition member exactly (or be a
                // numeric string), or Enum.Parse throws ArgumentException.
                dataLabel.Position = (OfficeDataLabelPosition)Enum.Parse(typeof(OfficeDataLabelPosition), jsonDataLabel[KeyWords.PositionProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonDataLabel.ContainsKey(KeyWords.FontNameProperty[WordDocument.KeyIndex]))
            {
                dataLabel.FontName = jsonDataLabel[KeyWords.FontNameProperty[WordDocument.KeyIndex]].ToString();
            }
            if (jsonDataLabel.ContainsKey(KeyWords.FontColorProperty[WordDocument.KeyIndex]))
            {
                string fontColor = jsonDataLabel[KeyWords.FontColorProperty[WordDocument.KeyIndex]].ToString();
                // The label color is validated first and then converted with GetRgbCode, the same
                // order as the default-point fill for bar and column charts.
                fontColor = HelperMethods.GetValidColorCode(fontColor);
                fontColor = GetRgbCode(fontColor);
                dataLabel.RGBColor = HelperMethods.GetColor(fontColor);
            }
            if (jsonDataLabel.ContainsKey(KeyWords.FontSizeProperty[WordDocument.KeyIndex]))
            {
                // The font size is parsed with double.Parse, so a value that is not a number
                // throws FormatException.
                dataLabel.Size = double.Parse(jsonDataLabel[KeyWords.FontSizeProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonDataLabel.ContainsKey(KeyWords.IsLegendKeyProperty[WordDocument.KeyIndex]))
            {
                // Each flag is converted by Helper.ParseBoolValue and set only when its key is
                // present, so absent flags keep the label defaults.
                dataLabel.IsLegendKey = Helper.ParseBoolValue(jsonDataLabel[KeyWords.IsLegendKeyProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonDataLabel.ContainsKey(KeyWords.IsBubbleSizeProperty[WordDocument.KeyIndex]))
            {
                dataLabel.IsBubbleSize = Helper.ParseBoolValue(jsonDataLabel[KeyWords.IsBubbleSizeProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonDataLabel.ContainsKey(KeyWords.IsCategoryNameProperty[WordDocument.KeyIndex]))
            {
                dataLabel.IsCategoryName = Helper.ParseBoolValue(jsonDataLabel[KeyWords.IsCategoryNameProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonDataLabel.ContainsKey(KeyWords.IsSeriesNameProperty[WordDocument.KeyIndex]))
            {
                dataLabel.IsSeriesName = Helper.ParseBoolValue(jsonDataLabel[KeyWords.IsSeriesNameProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonDataLabel.ContainsKey(KeyWords.IsValueProperty[WordDocument.KeyIndex]))
            {
                dataLabel.IsValue = Helper.ParseBoolValue(jsonDataLabel[KeyWords.IsValueProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonDataLabel.ContainsKey(KeyWords.IsPercentageProperty[WordDocument.KeyIndex]))
            {
                dataLabel.IsPercentage = Helper.ParseBoolValue(jsonDataLabel[KeyWords.IsPercentageProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonDataLabel.ContainsKey(KeyWords.IsLeaderLinesProperty[WordDocument.KeyIndex]))
            {
                dataLabel.ShowLeaderLines = Helper.ParseBoolValue(jsonDataLabel[KeyWords.IsLeaderLinesProperty[WordDocument.KeyIndex]].ToString());
            }
        }

        /// <summary>
        /// Serializes trend lines for chart series.
        /// </summary>
        /// <param name="jsonChartSeries">The JSON chart series.</param>
        /// <param name="chartSeries">The chart series object.</param>
        /// <param name="chart">The chart object.</param>
        internal static void SerializeChartTrendLines(Dictionary<string, object> jsonChartSeries, IOfficeChartSerie chartSeries, DocIO.DLS.WChart chart)
        {
            // Each JSON entry adds a new trend line, so calling this twice for the same series
            // adds the trend lines twice.
            List<object>? jsonTrendLinesCollection = JsonSerializer.Deserialize<List<object>>(jsonChartSeries[KeyWords.TrendLinesProperty[WordDocument.KeyIndex]].ToString());
            for (int i = 0; i < jsonTrendLinesCollection.Count; i++)
            {
                Dictionary<string, object>? jsonTrendLine = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonTrendLinesCollection[i].ToString());
                IOfficeChartTrendLine? trendLine = (chartSeries.TrendLines as ChartTrendLineCollection).Add();
                if (jsonTrendLine.ContainsKey(KeyWords.TypeProperty[WordDocument.KeyIndex]))
                {
                    // Every trend line property is optional; unset ones keep the library defaults
                    // of the new trend line.
                    trendLine.Type = (OfficeTrendLineType)Enum.Parse(typeof(OfficeTrendLineType), jsonTrendLine[KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString());
                }
                if (jsonTrendLine.ContainsKey(KeyWords.NameProperty[WordDocument.KeyIndex]))
                {
                    trendLine.Name = jsonTrendLine[KeyWords.NameProperty[WordDocument.KeyIndex]].ToString();
                }
                if (jsonTrendLine.ContainsKey(KeyWords.ForwardProperty[WordDocument.KeyIndex]))
                {
                    // Forward and backward are parsed with double.Parse and set as given, with no
                    // range check.
                    trendLine.Forward = double.Parse(jsonTrendLine[KeyWords.ForwardProperty[WordDocument.KeyIndex]].ToString());
                }
                if (jsonTrendLine.ContainsKey(KeyWords.BackwardProperty[WordDocument.KeyIndex]))
                {
                    trendLine.Backward = double.Parse(jsonTrendLine[KeyWords.BackwardProperty[WordDocument.KeyIndex]].ToString());
                }
                if (jsonTrendLine.ContainsKey(KeyWords.IsDisplayEquationProperty[WordDocument.KeyIndex]))
                {
                    trendLine.DisplayEquation = Helper.ParseBoolValue(jsonTrendLine[KeyWords.IsDisplayEquationProperty[WordDocument.KeyIndex]].ToString());
                }
                if (jsonTrendLine.ContainsKey(KeyWords.IsDisplayRSquaredProperty[WordDocument.KeyIndex]))
                {
                    trendLine.DisplayRSquared = Helper.ParseBoolValue(jsonTrendLine[KeyWords.IsDisplayRSquaredProperty[WordDocument.KeyIndex]].ToString());
                }
                if (jsonTrendLine.ContainsKey(KeyWords.InterceptProperty[WordDocument.KeyIndex]))
                {
                    // The intercept is set only when its key is present, parsed the same way as
                    // forward and backward.
                    trendLine.Intercept = double.Parse(jsonTrendLine[KeyWords.InterceptProperty[WordDocument.KeyIndex]].ToString());
                }
            }
        }

        /// <summary>
        /// Serializes primary value axis for chart.
        /// </summary>
        /// <param name="inline">The inline content.</param>
        /// <param name="primaryValueAxis">The primary value axis object.</param>
        /// <param name="chart">The chart.</param>
        /// <param name="chartType">The chart type content.</param>
        internal static void SerializePrimaryValueAxis(Dictionary<string, object> inline, IOfficeChartValueAxis primaryValueAxis, DocIO.DLS.WChart chart, string chartType)
        {
            // The primary value axis entry is required; a missing key throws KeyNotFoundException.
            Dictionary<string, object> valueItem = JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.ChartPrimaryValueAxisProperty[WordDocument.KeyIndex]].ToString());
            // Stays false when the auto major flag is absent, so a positive major unit is then
            // still applied.
            bool isAutoMajor = false;
            // A JSON null title deserializes to a null object, so this check skips both the title
            // text and its title area styling.
            if (valueItem.ContainsKey(KeyWords.ChartTitleProperty[WordDocument.KeyIndex]) && valueItem[KeyWords.ChartTitleProperty[WordDocument.KeyIndex]] != null)
            {
                primaryValueAxis.Title = valueItem[KeyWords.ChartTitleProperty[WordDocument.KeyIndex]].ToString();
                // The title area is styled from the same axis dictionary, and only when a title is
                // set.
                SerializeChartTitleArea(valueItem, primaryValueAxis.TitleArea, chart);
            }
            if (valueItem.ContainsKey(KeyWords.FontSizeProperty[WordDocument.KeyIndex]))
            {
                primaryValueAxis.Font.Size = double.Parse(valueItem[KeyWords.FontSizeProperty[WordDocument.KeyIndex]].ToString());
            }
            if (valueItem.ContainsKey(KeyWords.FontNameProperty[WordDocument.KeyIndex]))
            {
                primaryValueAxis.Font.FontName = valueItem[KeyWords.FontNameProperty[WordDocument.KeyIndex]].ToString();
            }
            // Only a positive minimum is applied: 0 or -10 leaves the axis minimum at its default.
            if (valueItem.ContainsKey(KeyWords.MinimumValueProperty[WordDocument.KeyIndex]) && double.Parse(valueItem[KeyWords.MinimumValueProperty[WordDocument.KeyIndex]].ToString()) > 0)
            {
                primaryValueAxis.MinimumValue = double.Parse(valueItem[KeyWords.MinimumValueProperty[WordDocument.KeyIndex]].ToString());
            }
            if (valueItem.ContainsKey(KeyWords.IsAutoMajorProperty[WordDocument.KeyIndex]))
            {
                // Read before the major unit step so that its guard can see whether auto major was
                // turned on.
                isAutoMajor = Helper.ParseBoolValue(valueItem[KeyWords.IsAutoMajorProperty[WordDocument.KeyIndex]].ToString());
                primaryValueAxis.IsAutoMajor = isAutoMajor;
            }
            // The maximum follows the same rule as the minimum: only a value above 0 is applied.
            if (valueItem.ContainsKey(KeyWords.MaximumValueProperty[WordDocument.KeyIndex]) && double.Parse(valueItem[KeyWords.MaximumValueProperty[WordDocument.KeyIndex]].ToString()) > 0)
            {
                primaryValueAxis.MaximumValue = double.Parse(valueItem[KeyWords.MaximumValueProperty[WordDocument.KeyIndex]].ToString());
            }
            // Example: with auto major true, a major unit of 5 is ignored; with auto major false
            // or absent, 5 is applied, but 0 is not.
            if (!isAutoMajor && valueItem.ContainsKey(KeyWords.MajorUnitProperty[WordDocument.KeyIndex]) && double.Parse(valueItem[KeyWords.MajorUnitProperty[WordDocument.KeyIndex]].ToString()) > 0)
            {
                primaryValueAxis.MajorUnit = double.Parse(valueItem[KeyWords.MajorUnitProperty[WordDocument.KeyIndex]].ToString());
            }
            if (valueItem.ContainsKey(KeyWords.HasMajorGridLinesProperty[WordDocument.KeyIndex]))
            {
                // Gridline flags are set only when present, so a missing key keeps the axis
                // default.
                primaryValueAxis.HasMajorGridLines = Helper.ParseBoolValue(valueItem[KeyWords.HasMajorGridLinesProperty[WordDocument.KeyIndex]].ToString());
            }
            if (valueItem.ContainsKey(KeyWords.HasMinorGridLinesProperty[WordDocument.KeyIndex]))
            {
                primaryValueAxis.HasMinorGridLines = Helper.ParseBoolValue(valueItem[KeyWords.HasMinorGridLinesProperty[WordDocument.KeyIndex]].ToString());
            }
            if (valueItem.ContainsKey(KeyWords.MajorTickMarkProperty[WordDocument.KeyIndex]))
            {
                // Tick marks and the tick label position must name their enum members exactly (or
                // be numeric strings), or Enum.Parse throws ArgumentException.
                primaryValueAxis.MajorTickMark = (OfficeTickMark)Enum.Parse(typeof(OfficeTickMark), valueItem[KeyWords.MajorTickMarkProperty[WordDocument.KeyIndex]].ToString());
            }
            if (valueItem.ContainsKey(KeyWords.MinorTickMarkProperty[WordDocument.KeyIndex]))
            {
                primaryValueAxis.MinorTickMark = (OfficeTickMark)Enum.Parse(typeof(OfficeTickMark), valueItem[KeyWords.MinorTickMarkProperty[WordDocument.KeyIndex]].ToString());
            }
            if (valueItem.ContainsKey(KeyWords.TickLabelPositionProperty[WordDocument.KeyIndex]))
            {
                primaryValueAxis.TickLabelPosition = (OfficeTickLabelPosition)Enum.Parse(typeof(OfficeTickLabelPosition), valueItem[KeyWords.TickLabelPositionProperty[WordDocument.KeyIndex]].ToString());
            }
        }
    }
}
