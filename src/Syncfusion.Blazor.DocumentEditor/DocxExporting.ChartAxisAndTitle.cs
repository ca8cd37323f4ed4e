using System;
using System.Collections.Generic;
#if TEXT_RENDERING
using System.Text.Unicode;
#endif
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.Compression.Zip;
using System.Text.Json;
using System.Text.Encodings.Web;
using Syncfusion.OfficeChart;

namespace Syncfusion.Blazor.DocumentEditor
{
	internal partial class DocxExporting
    {
        /// <summary>
        /// Serialize the primary category axis of chart
        /// </summary>
        /// <param name="inline">The inline</param>
        /// <param name="primaryCategoryAxis">The primary category axis</param>
        /// <param name="chart">The chart</param>
        internal static void SerializePrimaryCategoryAxis(Dictionary<string, object> inline, IOfficeChartCategoryAxis primaryCategoryAxis, DocIO.DLS.WChart chart)
        {
            Dictionary<string, object> jsonCategoryAxis = JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.ChartPrimaryCategoryAxisProperty[WordDocument.KeyIndex]].ToString());
            chart.PrimaryCategoryAxis.CategoryLabels = chart.ChartData[2, 1, chart.Categories.Count + 1, 1];
            if (jsonCategoryAxis.ContainsKey(KeyWords.ChartTitleProperty[WordDocument.KeyIndex]) && jsonCategoryAxis[KeyWords.ChartTitleProperty[WordDocument.KeyIndex]] != null)
            {
                primaryCategoryAxis.Title = jsonCategoryAxis[KeyWords.ChartTitleProperty[WordDocument.KeyIndex]].ToString();
                SerializeChartTitleArea(jsonCategoryAxis, primaryCategoryAxis.TitleArea, chart);
            }
            if (jsonCategoryAxis.ContainsKey(KeyWords.CategoryTypeProperty[WordDocument.KeyIndex]))
            {
                primaryCategoryAxis.CategoryType = (OfficeCategoryType)Enum.Parse(typeof(OfficeCategoryType), jsonCategoryAxis[KeyWords.CategoryTypeProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonCategoryAxis.ContainsKey(KeyWords.FontSizeProperty[WordDocument.KeyIndex]))
            {
                primaryCategoryAxis.Font.Size = double.Parse(jsonCategoryAxis[KeyWords.FontSizeProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonCategoryAxis.ContainsKey(KeyWords.FontNameProperty[WordDocument.KeyIndex]))
            {
                primaryCategoryAxis.Font.FontName = jsonCategoryAxis[KeyWords.FontNameProperty[WordDocument.KeyIndex]].ToString();
            }
            if (jsonCategoryAxis.ContainsKey(KeyWords.NumberFormatProperty[WordDocument.KeyIndex]))
            {
                primaryCategoryAxis.NumberFormat = jsonCategoryAxis[KeyWords.NumberFormatProperty[WordDocument.KeyIndex]].ToString();
            }
            if (jsonCategoryAxis.ContainsKey(KeyWords.MinimumValueProperty[WordDocument.KeyIndex]) && double.Parse(jsonCategoryAxis[KeyWords.MinimumValueProperty[WordDocument.KeyIndex]].ToString()) > 0)
            {
                primaryCategoryAxis.MinimumValue = double.Parse(jsonCategoryAxis[KeyWords.MinimumValueProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonCategoryAxis.ContainsKey(KeyWords.MaximumValueProperty[WordDocument.KeyIndex]) && double.Parse(jsonCategoryAxis[KeyWords.MaximumValueProperty[WordDocument.KeyIndex]].ToString()) > 0)
            {
                primaryCategoryAxis.MaximumValue = double.Parse(jsonCategoryAxis[KeyWords.MaximumValueProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonCategoryAxis.ContainsKey(KeyWords.MajorUnitProperty[WordDocument.KeyIndex]) && double.Parse(jsonCategoryAxis[KeyWords.MajorUnitProperty[WordDocument.KeyIndex]].ToString()) > 0)
            {
                primaryCategoryAxis.MajorUnit = double.Parse(jsonCategoryAxis[KeyWords.MajorUnitProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonCategoryAxis.ContainsKey(KeyWords.HasMajorGridLinesProperty[WordDocument.KeyIndex]))
            {
                primaryCategoryAxis.HasMajorGridLines = Helper.ParseBoolValue(jsonCategoryAxis[KeyWords.HasMajorGridLinesProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonCategoryAxis.ContainsKey(KeyWords.HasMinorGridLinesProperty[WordDocument.KeyIndex]))
            {
                primaryCategoryAxis.HasMinorGridLines = Helper.ParseBoolValue(jsonCategoryAxis[KeyWords.HasMinorGridLinesProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonCategoryAxis.ContainsKey(KeyWords.MajorTickMarkProperty[WordDocument.KeyIndex]))
            {
                primaryCategoryAxis.MajorTickMark = (OfficeTickMark)Enum.Parse(typeof(OfficeTickMark), jsonCategoryAxis[KeyWords.MajorTickMarkProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonCategoryAxis.ContainsKey(KeyWords.MinorTickMarkProperty[WordDocument.KeyIndex]))
            {
                primaryCategoryAxis.MinorTickMark = (OfficeTickMark)Enum.Parse(typeof(OfficeTickMark), jsonCategoryAxis[KeyWords.MinorTickMarkProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonCategoryAxis.ContainsKey(KeyWords.TickLabelPositionProperty[WordDocument.KeyIndex]))
            {
                primaryCategoryAxis.TickLabelPosition = (OfficeTickLabelPosition)Enum.Parse(typeof(OfficeTickLabelPosition), jsonCategoryAxis[KeyWords.TickLabelPositionProperty[WordDocument.KeyIndex]].ToString());
            }
        }

        /// <summary>
        /// Serializes the chart title area.
        /// </summary>
        /// <param name="inline">The json.</param>
        /// <param name="chartTitleArea">The chart title area.</param>
        /// <param name="chart">The chart.</param>
        internal static void SerializeChartTitleArea(Dictionary<string, object> inline, IOfficeChartTextArea chartTitleArea, DocIO.DLS.WChart chart)
        {
            Dictionary<string, object> jsonTitleArea = JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.ChartTitleAreaProperty[WordDocument.KeyIndex]].ToString());
            if (jsonTitleArea.ContainsKey(KeyWords.FontSizeProperty[WordDocument.KeyIndex]))
            {
                chartTitleArea.Size = double.Parse(jsonTitleArea[KeyWords.FontSizeProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonTitleArea.ContainsKey(KeyWords.FontNameProperty[WordDocument.KeyIndex]))
            {
                chartTitleArea.FontName = jsonTitleArea[KeyWords.FontNameProperty[WordDocument.KeyIndex]].ToString();
            }
            if (jsonTitleArea.ContainsKey(KeyWords.LayoutProperty[WordDocument.KeyIndex]))
            {
                SerializeChartLayout(jsonTitleArea, chartTitleArea.Layout);
            }
            if (jsonTitleArea.ContainsKey(KeyWords.DataFormatProperty[WordDocument.KeyIndex]))
            {
                SerializeChartDataFormat(jsonTitleArea, chartTitleArea, chart);
            }
        }

        /// <summary>
        /// Serialize the SerializeChartDataFormat of chart
        /// </summary>
        /// <param name="jsonTitleArea">The json title area</param>
        /// <param name="chartTitleArea">The chart title area</param>
        /// <param name="chart">The chart param</param>
        internal static void SerializeChartDataFormat(Dictionary<string, object> jsonTitleArea, IOfficeChartTextArea chartTitleArea, DocIO.DLS.WChart chart)
        {
            Dictionary<string, object> jsonDataFormat = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonTitleArea[KeyWords.DataFormatProperty[WordDocument.KeyIndex]].ToString());
            if (jsonDataFormat.ContainsKey(KeyWords.FillProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> jsonFill = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonDataFormat[KeyWords.FillProperty[WordDocument.KeyIndex]].ToString());
                if (jsonFill.ContainsKey(KeyWords.ForeColorProperty[WordDocument.KeyIndex]))
                {
                    chartTitleArea.Color = (OfficeKnownColors)Enum.Parse(typeof(OfficeKnownColors), jsonFill[KeyWords.ForeColorProperty[WordDocument.KeyIndex]].ToString());
                }
                if (jsonFill.ContainsKey(KeyWords.RgbProperty[WordDocument.KeyIndex]))
                {
                    chartTitleArea.RGBColor = HelperMethods.GetColor(jsonFill[KeyWords.RgbProperty[WordDocument.KeyIndex]].ToString());
                }
            }
            if (jsonDataFormat.ContainsKey(KeyWords.LineProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> jsonline = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonDataFormat[KeyWords.LineProperty[WordDocument.KeyIndex]].ToString());
                if (jsonline.ContainsKey(KeyWords.ColorProperty[WordDocument.KeyIndex]))
                {
                    var lineColor = jsonline[KeyWords.ColorProperty[WordDocument.KeyIndex]].ToString();
                    lineColor = GetRgbCode(lineColor);
                    chartTitleArea.FrameFormat.Border.LineColor = HelperMethods.GetColor(lineColor);
                }
            }
        }

        /// <summary>
        /// Serialize the SerializeChartLayout of chart
        /// </summary>
        /// <param name="jsonTitleArea">The json title area</param>
        /// <param name="layout">The chart layout</param>
        internal static void SerializeChartLayout(Dictionary<string, object> jsonTitleArea, IOfficeChartLayout layout)
        {
            Dictionary<string, object> jsonLayout = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonTitleArea[KeyWords.LayoutProperty[WordDocument.KeyIndex]].ToString());
            if (jsonLayout.ContainsKey(KeyWords.LayoutXProperty[WordDocument.KeyIndex]))
            {
                layout.ManualLayout.Left = double.Parse(jsonLayout[KeyWords.LayoutXProperty[WordDocument.KeyIndex]].ToString());
            }
            if (jsonLayout.ContainsKey(KeyWords.LayoutYProperty[WordDocument.KeyIndex]))
            {
                layout.ManualLayout.Top = double.Parse(jsonLayout[KeyWords.LayoutYProperty[WordDocument.KeyIndex]].ToString());
            }
        }
    }
}
