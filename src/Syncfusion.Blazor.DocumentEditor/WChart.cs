/*
 * Holds a document chart as plain in-memory objects and writes them out as JSON: a chart, its
 * series, data labels, legend, data table and two primary axes. Each class carries a JsonConverter
 * attribute that points to a nested converter. When a parent converter calls
 * JsonSerializer.Serialize on a child with the same options, System.Text.Json sends the call to
 * that child's own Write, so WChart's converter drives the whole tree. Every JSON key except two
 * is looked up in a KeyWords array at WordDocument.KeyIndex. Every Read throws, so the path only
 * writes. The Dispose methods walk the same tree from the top down, emptying lists and nulling
 * references.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Text.Json;
using System;

namespace Syncfusion.Blazor.DocumentEditor
{
    #region WSeries
    /// <summary>
    /// A series owns its data label, error bar, series format, trend lines and per-point formats,
    /// and releases them in Dispose. It is serialized through the generic SeriesConverter named in
    /// the attribute.
    /// </summary>
    [JsonConverter(typeof(SeriesConverter<WSeries>))]
    internal class WSeries
    {
        /// <summary>
        /// Both lists start empty rather than null, which lets the converter test Count directly; a
        /// new series writes neither array.
        /// </summary>
        internal WSeries()
        {
            DataPoints = new List<WChartDataFormat>();
            TrendLines = new List<WChartTrendLines>();
        }
        internal string Name { get; set; }
        internal double FirstSliceAngle { get; set; }
        internal double HoleSize { get; set; }
        internal WChartDataLabels DataLabel { get; set; }
        internal WChartErrorBar ErrorBar { get; set; }
        internal WChartSeriesFormat SeriesFormat { get; set; }
        internal List<WChartTrendLines> TrendLines { get; set; }
        internal List<WChartDataFormat> DataPoints { get; set; }
        /// <summary>
        /// Clears the name and disposes each owned child before dropping the reference, checking
        /// each for null first. Scalar values such as FirstSliceAngle and HoleSize are left as they
        /// are.
        /// </summary>
        internal void Dispose()
        {
            Name = null;
            if (DataLabel != null)
            {
                DataLabel.Dispose();
                DataLabel = null;
            }
            if (DataPoints != null)
            {
                // The i-- and i++ cancel out, so i stays 0 on every pass: each pass takes the
                // first element, removes it, then disposes it, until Count reaches zero. A list of
                // three points takes three passes, all at index 0.
                for (int i = 0; i < DataPoints.Count; i--, i++)
                {
                    WChartDataFormat point = DataPoints[i];
                    DataPoints.RemoveAt(i);
                    point.Dispose();
                }
                DataPoints = null;
            }
            if (ErrorBar != null)
            {
                ErrorBar.Dispose();
                ErrorBar = null;
            }
            if (TrendLines != null)
            {
                // Same index-0 removal loop. The emptied list stays assigned afterwards, so
                // TrendLines is non-null after Dispose while DataPoints is null.
                for (int i = 0; i < TrendLines.Count; i--, i++)
                {
                    WChartTrendLines trendLine = TrendLines[i];
                    TrendLines.RemoveAt(i);
                    trendLine.Dispose();
                }
            }
            if (SeriesFormat != null)
            {
                SeriesFormat.Dispose();
                SeriesFormat = null;
            }
        }
        /// <summary>
        /// Generic over T so it can be attached to WSeries; CanConvert accepts WSeries and any type
        /// derived from it.
        /// </summary>
        public class SeriesConverter<T> : JsonConverter<T> where T : WSeries
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WSeries).IsAssignableFrom(typeToConvert);
            }
            /// <summary>
            /// Deserializing a series is not supported; any attempt throws NotSupportedException.
            /// </summary>
            public override T Read(ref global::System.Text.Json.Utf8JsonReader reader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }
            /// <summary>
            /// Writes the series as one JSON object. Nested objects appear only when non-null, and
            /// arrays only when they have at least one entry. Each child goes through its own
            /// converter via the shared options, so the child's keys use the same KeyIndex.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, T series, JsonSerializerOptions options)
            {
                WSeries seriesInfo = series;
                writer.WriteStartObject();
                // The name key is written whatever Name holds, unlike the optional members that
                // follow.
                writer.WriteUnicodeString(KeyWords.SeriesNameProperty[WordDocument.KeyIndex], seriesInfo.Name);
                if (seriesInfo.DataLabel != null)
                {
                    writer.WritePropertyName(KeyWords.DataLabelProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, seriesInfo.DataLabel, typeof(WChartDataLabels), options);
                }
                if (seriesInfo.ErrorBar != null)
                {
                    writer.WritePropertyName(KeyWords.ErrorBarProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, seriesInfo.ErrorBar, typeof(WChartErrorBar), options);
                }
                if (seriesInfo.SeriesFormat != null)
                {
                    writer.WritePropertyName(KeyWords.SeriesFormatProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, seriesInfo.SeriesFormat, typeof(WChartSeriesFormat), options);
                }
                // Count is read without a null test and relies on the constructor having created
                // the list.
                if (seriesInfo.TrendLines.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.TrendLinesProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, seriesInfo.TrendLines, typeof(List<WChartTrendLines>), options);
                }
                if (seriesInfo.DataPoints.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.DataPointsProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, seriesInfo.DataPoints, typeof(List<WChartDataFormat>), options);
                }
                // FirstSliceAngle and HoleSize are emitted only when strictly positive, so the
                // default 0 and negative values are left out. For example, a HoleSize of 50 writes
                // the key and a HoleSize of 0 writes nothing.
                if (seriesInfo.FirstSliceAngle > 0)
                {
                    writer.WriteNumber(KeyWords.FirstSliceAngleProperty[WordDocument.KeyIndex], seriesInfo.FirstSliceAngle);
                }
                if (seriesInfo.HoleSize > 0)
                {
                    writer.WriteNumber(KeyWords.HoleSizeProperty[WordDocument.KeyIndex], seriesInfo.HoleSize);
                }
                writer.WriteEndObject();
            }
        }
    }
    #endregion
    #region Ddatalabels
    /// <summary>
    /// Data label settings for a series: a position, font name, colour and size, and flags that
    /// choose which parts of the label are shown.
    /// </summary>
    [JsonConverter(typeof(ChartDataLabelsConverter))]
    internal class WChartDataLabels
    {
        internal string LabelPosition { get; set; }
        internal bool IsLegendKey { get; set; }
        internal bool IsBubbleSize { get; set; }
        internal bool IsCategoryName { get; set; }
        internal bool IsSeriesName { get; set; }
        internal bool IsValue { get; set; }
        internal bool IsPercentage { get; set; }
        internal bool ShowLeaderLines { get; set; }
        internal string FontName { get; set; }
        internal string FontColor { get; set; }
        internal double FontSize { get; set; }
        /// <summary>
        /// Drops each string only when it holds text; an empty string is left as it is. The flags
        /// and the font size keep their values.
        /// </summary>
        internal void Dispose()
        {
            if (!string.IsNullOrEmpty(LabelPosition))
            {
                LabelPosition = null;
            }
            if (!string.IsNullOrEmpty(FontName))
            {
                FontName = null;
            }
            if (!string.IsNullOrEmpty(FontColor))
            {
                FontColor = null;
            }
        }
        /// <summary>
        /// Write-only converter for data labels; CanConvert also accepts subclasses.
        /// </summary>
        public class ChartDataLabelsConverter : JsonConverter<WChartDataLabels>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WChartDataLabels).IsAssignableFrom(typeToConvert);
            }
            public override WChartDataLabels Read(ref global::System.Text.Json.Utf8JsonReader reader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }
            /// <summary>
            /// Unlike the series writer, this one writes every member whether set or not. The three
            /// strings and the font size come first, then each flag through
            /// HelperMethods.AddBoolInfo. That helper receives the KeyWords array and the index
            /// rather than a name already looked up.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, WChartDataLabels wChartDataLabels, JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                writer.WriteUnicodeString(KeyWords.PositionProperty[WordDocument.KeyIndex], wChartDataLabels.LabelPosition);
                writer.WriteUnicodeString(KeyWords.FontNameProperty[WordDocument.KeyIndex], wChartDataLabels.FontName);
                writer.WriteUnicodeString(KeyWords.FontColorProperty[WordDocument.KeyIndex], wChartDataLabels.FontColor);
                writer.WriteNumber(KeyWords.FontSizeProperty[WordDocument.KeyIndex], wChartDataLabels.FontSize);

                HelperMethods.AddBoolInfo(writer, KeyWords.IsLegendKeyProperty, WordDocument.KeyIndex, wChartDataLabels.IsLegendKey);
                HelperMethods.AddBoolInfo(writer, KeyWords.IsBubbleSizeProperty, WordDocument.KeyIndex, wChartDataLabels.IsBubbleSize);
                HelperMethods.AddBoolInfo(writer, KeyWords.IsCategoryNameProperty, WordDocument.KeyIndex, wChartDataLabels.IsCategoryName);
                HelperMethods.AddBoolInfo(writer, KeyWords.IsSeriesNameProperty, WordDocument.KeyIndex, wChartDataLabels.IsSeriesName);
                HelperMethods.AddBoolInfo(writer, KeyWords.IsValueProperty, WordDocument.KeyIndex, wChartDataLabels.IsValue);
                HelperMethods.AddBoolInfo(writer, KeyWords.IsPercentageProperty, WordDocument.KeyIndex, wChartDataLabels.IsPercentage);
                // ShowLeaderLines is written under the IsLeaderLines key, so the property name and
                // the key differ here.
                HelperMethods.AddBoolInfo(writer, KeyWords.IsLeaderLinesProperty, WordDocument.KeyIndex, wChartDataLabels.ShowLeaderLines);

                writer.WriteEndObject();
            }
        }
    }
    #endregion
    #region Chart for json
    #region ChartLegend
    /// <summary>
    /// A chart legend with a position and a title area of its own.
    /// </summary>
    [JsonConverter(typeof(ChartLegendConverter))]
    internal class WChartLegend
    {
        /// <summary>
        /// The title area is created here so Write can serialize it without a null check; after
        /// Dispose it is null.
        /// </summary>
        internal WChartLegend()
        {
            ChartTitleArea = new WChartTitleArea();
        }
        internal string ChartLegendPosition { get; set; }
        internal WChartTitleArea ChartTitleArea { get; set; }
        internal void Dispose()
        {
            ChartLegendPosition = null;
            if (ChartTitleArea != null)
            {
                ChartTitleArea.Dispose();
                ChartTitleArea = null;
            }
        }
        public class ChartLegendConverter : JsonConverter<WChartLegend>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WChartLegend).IsAssignableFrom(typeToConvert);
            }
            public override WChartLegend Read(ref global::System.Text.Json.Utf8JsonReader reader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }
            /// <summary>
            /// Writes the position, then the title area nested under its own key through
            /// WChartTitleArea's converter. That call does not test for null.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, WChartLegend wChartLegend, JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                writer.WriteUnicodeString(KeyWords.PositionProperty[WordDocument.KeyIndex], wChartLegend.ChartLegendPosition);

                writer.WritePropertyName(KeyWords.ChartTitleAreaProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wChartLegend.ChartTitleArea, typeof(WChartTitleArea), options);

                writer.WriteEndObject();
            }
        }
    }
    #endregion
    #region ChartDataTable
    /// <summary>
    /// Data table flags. WChart's constructor does not create this object, so a chart holds null
    /// here until one is assigned.
    /// </summary>
    [JsonConverter(typeof(ChartDataTableConverter))]
    internal class WChartDataTable
    {
        internal bool ShowSeriesKeys { get; set; }
        internal bool HasHorzBorder { get; set; }
        internal bool HasVertBorder { get; set; }
        internal bool HasBorders { get; set; }
        /// <summary>
        /// Only ShowSeriesKeys is reset; the three border flags keep their values.
        /// </summary>
        internal void Dispose()
        {
            ShowSeriesKeys = false;
        }
        public class ChartDataTableConverter : JsonConverter<WChartDataTable>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WChartDataTable).IsAssignableFrom(typeToConvert);
            }
            public override WChartDataTable Read(ref global::System.Text.Json.Utf8JsonReader reader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }
            /// <summary>
            /// Writes the four flags in declaration order, each through AddBoolInfo with the shared
            /// KeyIndex.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, WChartDataTable wChartDataTable, JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                HelperMethods.AddBoolInfo(writer, KeyWords.ShowSeriesKeysProperty, WordDocument.KeyIndex, wChartDataTable.ShowSeriesKeys);
                HelperMethods.AddBoolInfo(writer, KeyWords.HasHorzBorderProperty, WordDocument.KeyIndex, wChartDataTable.HasHorzBorder);
                HelperMethods.AddBoolInfo(writer, KeyWords.HasVertBorderProperty, WordDocument.KeyIndex, wChartDataTable.HasVertBorder);
                HelperMethods.AddBoolInfo(writer, KeyWords.HasBordersProperty, WordDocument.KeyIndex, wChartDataTable.HasBorders);

                writer.WriteEndObject();
            }
        }
    }
    #endregion
    #region ChartPrimaryCategoryAxis
    /// <summary>
    /// Category axis settings: title and font, tick marks and tick label position, grid lines,
    /// category type, number format, value range and major unit.
    /// </summary>
    [JsonConverter(typeof(ChartPrimaryCategoryAxisConverter))]
    internal class WChartPrimaryCategoryAxis
    {
        internal string Title { get; set; }
        internal double FontSize { get; set; }
        internal string FontName { get; set; }
        internal bool HasMajorGridLines { get; set; }
        internal bool HasMinorGridLines { get; set; }
        internal string MajorTickMark { get; set; }
        internal string MinorTickMark { get; set; }
        internal string TickLabelPosition { get; set; }
        internal string CategoryType { get; set; }
        internal string NumberFormat { get; set; }
        internal double MaximumValue { get; set; }
        internal double MinimumValue { get; set; }
        internal double MajorUnit { get; set; }
        /// <summary>
        /// No constructor creates this title area, so it stays null unless assigned and the writer
        /// tests for it.
        /// </summary>
        internal WChartTitleArea ChartTitleArea { get; set; }
        /// <summary>
        /// Clears the strings and disposes the title area. The numeric range, font size and grid
        /// flags are not reset.
        /// </summary>
        internal void Dispose()
        {
            Title = null;
            if (ChartTitleArea != null)
            {
                ChartTitleArea.Dispose();
                ChartTitleArea = null;
            }
            FontName = null;
            CategoryType = null;
            NumberFormat = null;
            MajorTickMark = null;
            MinorTickMark = null;
            TickLabelPosition = null;
        }
        public class ChartPrimaryCategoryAxisConverter : JsonConverter<WChartPrimaryCategoryAxis>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WChartPrimaryCategoryAxis).IsAssignableFrom(typeToConvert);
            }
            public override WChartPrimaryCategoryAxis Read(ref global::System.Text.Json.Utf8JsonReader reader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }
            /// <summary>
            /// Everything except the title area is written unconditionally, so a never-set
            /// MinimumValue, MaximumValue or MajorUnit still produces its key with 0.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, WChartPrimaryCategoryAxis wChartPrimaryCategoryAxis, JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                writer.WriteUnicodeString(KeyWords.ChartTitleProperty[WordDocument.KeyIndex], wChartPrimaryCategoryAxis.Title);
                writer.WriteNumber(KeyWords.FontSizeProperty[WordDocument.KeyIndex], wChartPrimaryCategoryAxis.FontSize);
                writer.WriteUnicodeString(KeyWords.FontNameProperty[WordDocument.KeyIndex], wChartPrimaryCategoryAxis.FontName);

                writer.WriteUnicodeString(KeyWords.CategoryTypeProperty[WordDocument.KeyIndex], wChartPrimaryCategoryAxis.CategoryType);
                writer.WriteUnicodeString(KeyWords.NumberFormatProperty[WordDocument.KeyIndex], wChartPrimaryCategoryAxis.NumberFormat);

                // The title area key is written only when an object exists, so readers of this
                // JSON may find it missing.
                if (wChartPrimaryCategoryAxis.ChartTitleArea != null)
                {
                    writer.WritePropertyName(KeyWords.ChartTitleAreaProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, wChartPrimaryCategoryAxis.ChartTitleArea, typeof(WChartTitleArea), options);
                }
                // The range is written minimum first, then maximum, then major unit; the order of
                // keys is the only thing that differs from the reading order of the fields.
                writer.WriteNumber(KeyWords.MinimumValueProperty[WordDocument.KeyIndex], wChartPrimaryCategoryAxis.MinimumValue);
                writer.WriteNumber(KeyWords.MaximumValueProperty[WordDocument.KeyIndex], wChartPrimaryCategoryAxis.MaximumValue);
                writer.WriteNumber(KeyWords.MajorUnitProperty[WordDocument.KeyIndex], wChartPrimaryCategoryAxis.MajorUnit);

                HelperMethods.AddBoolInfo(writer, KeyWords.HasMajorGridLinesProperty, WordDocument.KeyIndex, wChartPrimaryCategoryAxis.HasMajorGridLines);
                HelperMethods.AddBoolInfo(writer, KeyWords.HasMinorGridLinesProperty, WordDocument.KeyIndex, wChartPrimaryCategoryAxis.HasMinorGridLines);

                writer.WriteUnicodeString(KeyWords.MajorTickMarkProperty[WordDocument.KeyIndex], wChartPrimaryCategoryAxis.MajorTickMark);
                writer.WriteUnicodeString(KeyWords.MinorTickMarkProperty[WordDocument.KeyIndex], wChartPrimaryCategoryAxis.MinorTickMark);
                writer.WriteUnicodeString(KeyWords.TickLabelPositionProperty[WordDocument.KeyIndex], wChartPrimaryCategoryAxis.TickLabelPosition);

                writer.WriteEndObject();
            }
        }
    }
    #endregion
    #region ChartPrimaryValueAxis
    /// <summary>
    /// The value axis mirrors the category axis, but it has no category type or number format and
    /// adds IsAutoMajor.
    /// </summary>
    [JsonConverter(typeof(ChartPrimaryValueAxisConverter))]
    internal class WChartPrimaryValueAxis
    {
        internal string Title { get; set; }
        internal double FontSize { get; set; }
        internal string FontName { get; set; }
        internal bool HasMajorGridLines { get; set; }
        internal bool HasMinorGridLines { get; set; }
        internal string MajorTickMark { get; set; }
        internal string MinorTickMark { get; set; }
        internal string TickLabelPosition { get; set; }
        internal WChartTitleArea ChartTitleArea { get; set; }
        internal double MaximumValue { get; set; }
        internal double MinimumValue { get; set; }
        internal double MajorUnit { get; set; }
        internal bool IsAutoMajor { get; set; }
        /// <summary>
        /// Clears the strings and disposes the title area; IsAutoMajor, the range and the grid
        /// flags keep their values.
        /// </summary>
        internal void Dispose()
        {
            Title = null;
            FontName = null;
            if (ChartTitleArea != null)
            {
                ChartTitleArea.Dispose();
                ChartTitleArea = null;
            }
            MajorTickMark = null;
            MinorTickMark = null;
            TickLabelPosition = null;
        }
        public class ChartPrimaryValueAxisConverter : JsonConverter<WChartPrimaryValueAxis>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WChartPrimaryValueAxis).IsAssignableFrom(typeToConvert);
            }
            public override WChartPrimaryValueAxis Read(ref global::System.Text.Json.Utf8JsonReader reader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }
            /// <summary>
            /// Same layout as the category axis writer, except that IsAutoMajor goes between
            /// MaximumValue and MajorUnit and no category type or number format keys appear.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, WChartPrimaryValueAxis wChartPrimaryValueAxis, JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                writer.WriteUnicodeString(KeyWords.ChartTitleProperty[WordDocument.KeyIndex], wChartPrimaryValueAxis.Title);
                writer.WriteNumber(KeyWords.FontSizeProperty[WordDocument.KeyIndex], wChartPrimaryValueAxis.FontSize);
                writer.WriteUnicodeString(KeyWords.FontNameProperty[WordDocument.KeyIndex], wChartPrimaryValueAxis.FontName);

                // Written only when a title area has been assigned, as in the category axis.
                if (wChartPrimaryValueAxis.ChartTitleArea != null)
                {
                    writer.WritePropertyName(KeyWords.ChartTitleAreaProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, wChartPrimaryValueAxis.ChartTitleArea, typeof(WChartTitleArea), options);
                }
                writer.WriteNumber(KeyWords.MinimumValueProperty[WordDocument.KeyIndex], wChartPrimaryValueAxis.MinimumValue);
                writer.WriteNumber(KeyWords.MaximumValueProperty[WordDocument.KeyIndex], wChartPrimaryValueAxis.MaximumValue);

                HelperMethods.AddBoolInfo(writer, KeyWords.IsAutoMajorProperty, WordDocument.KeyIndex, wChartPrimaryValueAxis.IsAutoMajor);

                writer.WriteNumber(KeyWords.MajorUnitProperty[WordDocument.KeyIndex], wChartPrimaryValueAxis.MajorUnit);

                HelperMethods.AddBoolInfo(writer, KeyWords.HasMajorGridLinesProperty, WordDocument.KeyIndex, wChartPrimaryValueAxis.HasMajorGridLines);
                HelperMethods.AddBoolInfo(writer, KeyWords.HasMinorGridLinesProperty, WordDocument.KeyIndex, wChartPrimaryValueAxis.HasMinorGridLines);

                writer.WriteUnicodeString(KeyWords.MajorTickMarkProperty[WordDocument.KeyIndex], wChartPrimaryValueAxis.MajorTickMark);
                writer.WriteUnicodeString(KeyWords.MinorTickMarkProperty[WordDocument.KeyIndex], wChartPrimaryValueAxis.MinorTickMark);
                writer.WriteUnicodeString(KeyWords.TickLabelPositionProperty[WordDocument.KeyIndex], wChartPrimaryValueAxis.TickLabelPosition);

                writer.WriteEndObject();
            }
        }
    }
    #endregion
    #region Chart
    /// <summary>
    /// A chart placed inline in the document, since it derives from WInline. It holds categories,
    /// series, chart and plot areas, legend, both axes, a title area and an optional data table,
    /// plus size, position, gap width and overlap.
    /// </summary>
    [JsonConverter(typeof(ChartConverter))]
    internal class WChart : WInline
    {
        /// <summary>
        /// Every child except DataTable is created here, which the converter relies on when it
        /// serializes them without null checks.
        /// </summary>
        internal WChart()
        {
            Categories = new List<WChartCategory>();
            Series = new List<WSeries>();
            ChartArea = new WChartArea();
            PlotArea = new WPlotArea();
            Legend = new WChartLegend();
            ChartPrimaryCategoryAxis = new WChartPrimaryCategoryAxis();
            ChartPrimaryValueAxis = new WChartPrimaryValueAxis();
            ChartTitleArea = new WChartTitleArea();
        }
        internal string ChartTitle { get; set; }
        internal float X { get; set; }
        internal float Y { get; set; }
        internal WChartDataTable DataTable { get; set; }
        internal double GapWidth { get; set; }
        internal double Overlap { get; set; }
        internal WChartPrimaryCategoryAxis ChartPrimaryCategoryAxis { get; set; }
        internal WChartPrimaryValueAxis ChartPrimaryValueAxis { get; set; }
        internal string ChartType { get; set; }
        internal double Height { get; set; }
        internal double Width { get; set; }
        internal List<WChartCategory> Categories { get; set; }
        internal List<WSeries> Series { get; set; }
        internal WChartArea ChartArea { get; set; }
        internal WPlotArea PlotArea { get; set; }
        internal WChartTitleArea ChartTitleArea { get; set; }
        internal WChartLegend Legend { get; set; }
        /// <summary>
        /// Overrides WInline's disposal. It clears the two strings and empties Series and
        /// Categories with the same index-0 removal loop used by WSeries, disposing each item. Then
        /// it disposes and nulls each child object. Every reference is null-checked, so a second
        /// call finds nothing left and does not throw.
        /// </summary>
        internal override void Dispose()
        {
            ChartTitle = null;
            ChartType = null;
            if (Series != null)
            {
                // Each series' own Dispose in turn releases its labels, points, error bar, trend
                // lines and format.
                for (int i = 0; i < Series.Count; i--, i++)
                {
                    WSeries series = Series[i];
                    Series.RemoveAt(i);
                    series.Dispose();
                }
                Series = null;
            }
            if(ChartPrimaryCategoryAxis!=null)
            {
                ChartPrimaryCategoryAxis.Dispose();
                ChartPrimaryCategoryAxis = null;
            }
            if(ChartPrimaryValueAxis!=null)
            {
                ChartPrimaryValueAxis.Dispose();
                ChartPrimaryValueAxis = null;
            }
            if (DataTable!=null)
            {
                DataTable.Dispose();
                DataTable = null;
            }
            if(ChartArea!=null)
            {
                ChartArea.Dispose();
                ChartArea = null;
            }
            if(PlotArea!=null)
            {
                PlotArea.Dispose();
                PlotArea = null;
            }
            if(ChartTitleArea!=null)
            {
                ChartTitleArea.Dispose();
                ChartTitleArea = null;
            }
            if(Legend!=null)
            {
                Legend.Dispose();
                Legend = null;
            }
            if (Categories != null)
            {
                // Same index-0 loop: the first category is removed and disposed until the list is
                // empty, then the reference is dropped.
                for (int i = 0; i < Categories.Count; i--, i++)
                {
                    WChartCategory category = Categories[i];
                    Categories.RemoveAt(i);
                    category.Dispose();
                }
                Categories = null;
            }
        }
        /// <summary>
        /// Root converter for a chart. Like the others it only writes; Read throws
        /// NotSupportedException.
        /// </summary>
        public class ChartConverter : JsonConverter<WChart>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WChart).IsAssignableFrom(typeToConvert);
            }
            public override WChart Read(ref global::System.Text.Json.Utf8JsonReader reader, global::System.Type typeToConvert, global::System.Text.Json.JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }
            /// <summary>
            /// Writes the nested objects first in a fixed order, then the scalar fields, then the
            /// data table. Nested values pass through their own converters with the same options,
            /// so every key in the tree is taken at the same KeyIndex.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, WChart wChart, JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                writer.WritePropertyName(KeyWords.ChartCategoryProperty[WordDocument.KeyIndex]);
                // Categories and Series are written as arrays even when empty, unlike a series'
                // own trend lines and data points, which are skipped when empty.
                JsonSerializer.Serialize(writer, wChart.Categories, typeof(List<WChartCategory>), options);
                writer.WritePropertyName(KeyWords.ChartSeriesProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wChart.Series, typeof(List<WSeries>), options);
                writer.WritePropertyName(KeyWords.ChartAreaProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wChart.ChartArea, typeof(WChartArea), options);
                writer.WritePropertyName(KeyWords.ChartTitleAreaProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wChart.ChartTitleArea, typeof(WChartTitleArea), options);
                writer.WritePropertyName(KeyWords.PlotAreaProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wChart.PlotArea, typeof(WPlotArea), options);
                writer.WritePropertyName(KeyWords.ChartLegendProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wChart.Legend, typeof(WChartLegend), options);
                writer.WritePropertyName(KeyWords.ChartPrimaryCategoryAxisProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wChart.ChartPrimaryCategoryAxis, typeof(WChartPrimaryCategoryAxis), options);
                writer.WritePropertyName(KeyWords.ChartPrimaryValueAxisProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wChart.ChartPrimaryValueAxis, typeof(WChartPrimaryValueAxis), options);

                writer.WriteUnicodeString(KeyWords.ChartTitleProperty[WordDocument.KeyIndex], wChart.ChartTitle);
                writer.WriteUnicodeString(KeyWords.ChartTypeProperty[WordDocument.KeyIndex], wChart.ChartType);
                writer.WriteNumber(KeyWords.HeightProperty[WordDocument.KeyIndex], wChart.Height);
                writer.WriteNumber(KeyWords.WidthProperty[WordDocument.KeyIndex], wChart.Width);
                writer.WriteNumber(KeyWords.GapWidthProperty[WordDocument.KeyIndex], wChart.GapWidth);
                writer.WriteNumber(KeyWords.OverlapProperty[WordDocument.KeyIndex], wChart.Overlap);
                // X and Y use literal keys rather than KeyWords lookups, so these two names do not
                // change with KeyIndex.
                writer.WriteNumber("x", wChart.X);
                writer.WriteNumber("y", wChart.Y);

                writer.WritePropertyName(KeyWords.ChartDataTableProperty[WordDocument.KeyIndex]);
                // DataTable is not created by the constructor. If it is unset, the value passed is
                // null, which System.Text.Json writes as a JSON null without calling the data
                // table converter.
                JsonSerializer.Serialize(writer, wChart.DataTable, typeof(WChartDataTable), options);

                writer.WriteEndObject();
            }
        }
    }
    #endregion
    #endregion
}
