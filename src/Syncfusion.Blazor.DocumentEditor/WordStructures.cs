/*
 * Defines internal models for border sets and chart parts, and writes each one to JSON through its
 * own nested System.Text.Json converter, which the JsonConverter attribute on the class attaches.
 * Every converter only writes: Read throws NotSupportedException, so these types can be serialized
 * but never deserialized. Key names come from KeyWords arrays indexed by WordDocument.KeyIndex, so
 * that one index picks the names for every object written in a pass. A composite type builds its
 * children in its constructor and writes them with JsonSerializer.Serialize and the child's type,
 * which routes each child back into that child's converter with the same options. Dispose methods
 * clear fields and set child references to null, so writing has to happen before Dispose.
 */
#pragma warning disable CS1591
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Syncfusion.Blazor.DocumentEditor
{
    #region Style Properties
    /// <summary>
    /// Holds all eight border sides. The attribute makes System.Text.Json use BordersConverter
    /// whenever a WBorders is serialized, including when it is nested inside another object.
    /// </summary>
    [JsonConverter(typeof(WBorders.BordersConverter))]
    internal class WBorders
    {
        /// <summary>
        /// Creates every side up front, so HasValue and the converter can call into each side
        /// without null checks. A new WBorders therefore has eight empty borders rather than nulls.
        /// </summary>
        internal WBorders()
        {
            Left = new WBorder();
            Right = new WBorder();
            Top = new WBorder();
            Bottom = new WBorder();
            Horizontal = new WBorder();
            Vertical = new WBorder();
            DiagonalUp = new WBorder();
            DiagonalDown = new WBorder();
        }

        internal WBorder Left { get; set; }

        internal WBorder Right { get; set; }

        internal WBorder Top { get; set; }

        internal WBorder Bottom { get; set; }

        internal WBorder Horizontal { get; set; }

        internal WBorder Vertical { get; set; }

        internal WBorder DiagonalUp { get; set; }

        internal WBorder DiagonalDown { get; set; }

        /// <summary>
        /// True when at least one side reports a value, and evaluation stops at the first side that
        /// does. Every side must be non-null, as the constructor leaves them; that no longer holds
        /// after Dispose.
        /// </summary>
        internal bool HasValue()
        {
            return Left.HasValue() || Right.HasValue() || Top.HasValue() || Bottom.HasValue() || Vertical.HasValue()
                || Horizontal.HasValue() || DiagonalDown.HasValue() || DiagonalUp.HasValue();
        }

        /// <summary>
        /// Copies one side at a time into a new WBorder through WBorder.CopyFormat rather than
        /// reusing the source's instance. A null side in the source is skipped, so the side already
        /// here is kept instead of cleared. Example: a source with only Left and Top non-null
        /// replaces those two and keeps the other six.
        /// </summary>
        internal void CopyFormat(WBorders borders)
        {
            if (borders.Left != null)
            {
                WBorder left = new WBorder();
                left.CopyFormat(borders.Left);
                Left = left;
            }
            if (borders.Right != null)
            {
                WBorder right = new WBorder();
                right.CopyFormat(borders.Right);
                Right = right;
            }
            if (borders.Top != null)
            {
                WBorder top = new WBorder();
                top.CopyFormat(borders.Top);
                Top = top;
            }
            if (borders.Bottom != null)
            {
                WBorder bottom = new WBorder();
                bottom.CopyFormat(borders.Bottom);
                Bottom = bottom;
            }
            if (borders.Horizontal != null)
            {
                WBorder horizontal = new WBorder();
                horizontal.CopyFormat(borders.Horizontal);
                Horizontal = horizontal;
            }
            if (borders.Vertical != null)
            {
                WBorder vertical = new WBorder();
                vertical.CopyFormat(borders.Vertical);
                Vertical = vertical;
            }
            // The diagonal sides are built directly on the property instead of through a local,
            // with the same result as the other sides.
            if (borders.DiagonalDown != null)
            {
                DiagonalDown = new WBorder();
                DiagonalDown.CopyFormat(borders.DiagonalDown);
            }
            if (borders.DiagonalUp != null)
            {
                DiagonalUp = new WBorder();
                DiagonalUp.CopyFormat(borders.DiagonalUp);
            }
        }

        /// <summary>
        /// Disposes each side and then sets it to null. HasValue and BordersConverter.Write expect
        /// non-null sides, so neither should be called on a disposed object.
        /// </summary>
        internal void Dispose()
        {
            if(Left != null)
            {
                Left.Dispose();
                Left = null;
            }

            if(Right != null)
            {
                Right.Dispose();
                Right = null;
            }

            if(Top != null)
            {
                Top.Dispose();
                Top = null;
            }

            if(Bottom != null)
            {
                Bottom.Dispose();
                Bottom = null;
            }

            if(Horizontal != null)
            {
                Horizontal.Dispose();
                Horizontal = null;
            }

            if(Vertical != null)
            {
                Vertical.Dispose();
                Vertical = null;
            }

            if(DiagonalUp != null)
            {
                DiagonalUp.Dispose();
                DiagonalUp = null;
            }

            if(DiagonalDown != null)
            {
                DiagonalDown.Dispose();
                DiagonalDown = null;
            }
        }
        /// <summary>
        /// Write-only converter: Read throws NotSupportedException, so any attempt to deserialize a
        /// WBorders fails.
        /// </summary>
        public class BordersConverter : JsonConverter<WBorders>
        {
            /// <summary>
            /// Accepts WBorders and any type derived from it.
            /// </summary>
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WBorders)).IsAssignableFrom(typeToConvert);
            }
            public override WBorders Read(
                ref Utf8JsonReader reader,
                Type typeToConvert,
                JsonSerializerOptions options) => throw new NotSupportedException();
            public override void Write(
                Utf8JsonWriter writer,
                WBorders borders,
                JsonSerializerOptions options)
            {
                // Writes only the sides whose HasValue is true, so a set with no visible border
                // becomes the empty object {}. Sides are written in the order left, right, top,
                // bottom, vertical, horizontal, diagonal down, diagonal up, which puts Vertical
                // before Horizontal, unlike the declaration order.
                writer.WriteStartObject();
                if (borders.Left.HasValue())
                {
                    // The key name is taken from the KeyWords array at WordDocument.KeyIndex.
                    // Every key in this file uses that same index, so all keys in one pass come
                    // from the same name set.
                    writer.WritePropertyName(KeyWords.LeftProperty[WordDocument.KeyIndex]);
                    // Serializing with typeof(WBorder) and the same options hands the side to
                    // WBorder's own serialization, nested under the key just written.
                    JsonSerializer.Serialize(writer, borders.Left, typeof(WBorder), options);
                }
                if (borders.Right.HasValue())
                {
                    writer.WritePropertyName(KeyWords.RightProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, borders.Right, typeof(WBorder), options);
                }
                if (borders.Top.HasValue())
                {
                    writer.WritePropertyName(KeyWords.TopProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, borders.Top, typeof(WBorder), options);
                }
                if (borders.Bottom.HasValue())
                {
                    writer.WritePropertyName(KeyWords.BottomProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, borders.Bottom, typeof(WBorder), options);
                }
                if (borders.Vertical.HasValue())
                {
                    writer.WritePropertyName(KeyWords.VerticalProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, borders.Vertical, typeof(WBorder), options);
                }
                if (borders.Horizontal.HasValue())
                {
                    writer.WritePropertyName(KeyWords.HorizontalProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, borders.Horizontal, typeof(WBorder), options);
                }
                if (borders.DiagonalDown.HasValue())
                {
                    writer.WritePropertyName(KeyWords.DiagonalDownProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, borders.DiagonalDown, typeof(WBorder), options);
                }
                if (borders.DiagonalUp.HasValue())
                {
                    writer.WritePropertyName(KeyWords.DiagonalUpProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, borders.DiagonalUp, typeof(WBorder), options);
                }
                writer.WriteEndObject();
            }
        }
    }
    #endregion
    #region Chart Properties
    /// <summary>
    /// Holds only a background colour, which the converter writes under the ForeColor keyword.
    /// </summary>
    [JsonConverter(typeof(WChartArea.ChartAreaConverter))]
    internal class WChartArea
    {
        internal string ChartAreaBackgroundColor { get; set; }

        internal void Dispose()
        {
            ChartAreaBackgroundColor = null;
        }
        public class ChartAreaConverter : JsonConverter<WChartArea>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WChartArea)).IsAssignableFrom(typeToConvert);
            }
            public override WChartArea Read(
                ref Utf8JsonReader reader,
                Type typeToConvert,
                JsonSerializerOptions options) => throw new NotSupportedException();
            public override void Write(
                Utf8JsonWriter writer,
                WChartArea wChartArea,
                JsonSerializerOptions options)
            {
                // Always writes exactly one property, ForeColor, holding ChartAreaBackgroundColor,
                // whatever its content. WriteUnicodeString is an extension on Utf8JsonWriter and
                // is used for string values throughout this file.
                writer.WriteStartObject();
                writer.WriteUnicodeString(KeyWords.ForeColorProperty[WordDocument.KeyIndex], wChartArea.ChartAreaBackgroundColor);
                writer.WriteEndObject();
            }
        }
    }
    /// <summary>
    /// Same shape as WChartArea, but for the plot area. Its converter also uses the ForeColor
    /// keyword, so plot-area and chart-area objects look alike in JSON and differ only in where
    /// they are placed.
    /// </summary>
    [JsonConverter(typeof(WPlotArea.PlotAreaConverter))]
    internal class WPlotArea
    {
        internal string PlotAreaBackgroundColor { get; set; }

        internal void Dispose()
        {
            PlotAreaBackgroundColor = null;
        }
        public class PlotAreaConverter : JsonConverter<WPlotArea>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WPlotArea)).IsAssignableFrom(typeToConvert);
            }
            public override WPlotArea Read(
                ref Utf8JsonReader reader,
                Type typeToConvert,
                JsonSerializerOptions options) => throw new NotSupportedException();
            public override void Write(
                Utf8JsonWriter writer,
                WPlotArea wPlotArea,
                JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                writer.WriteUnicodeString(KeyWords.ForeColorProperty[WordDocument.KeyIndex], wPlotArea.PlotAreaBackgroundColor);
                writer.WriteEndObject();
            }
        }
    }
    /// <summary>
    /// A chart title: font name and size, a data format holding fill and line, and a position
    /// layout.
    /// </summary>
    [JsonConverter(typeof(WChartTitleArea.ChartTitleAreaConverter))]
    internal class WChartTitleArea
    {
        /// <summary>
        /// Creates DataFormat and Layout, so a new title is written with both child objects
        /// present.
        /// </summary>
        internal WChartTitleArea()
        {
            DataFormat = new WChartDataFormat();
            Layout = new WChartLayout();
        }

        internal string FontName { get; set; }

        internal double FontSize { get; set; }

        internal WChartDataFormat DataFormat { get; set; }

        internal WChartLayout Layout { get; set; }

        /// <summary>
        /// Clears the font, resets FontSize to 0, then disposes both children and drops them.
        /// Afterwards Layout is null, which the converter skips, and DataFormat is null as well.
        /// </summary>
        internal void Dispose()
        {
            FontName = null;
            FontSize = 0.0;
            if(DataFormat != null)
            {
                DataFormat.Dispose();
                DataFormat = null;
            }
            if(Layout != null)
            {
                Layout.Dispose();
                Layout = null;
            }
        }
        public class ChartTitleAreaConverter : JsonConverter<WChartTitleArea>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WChartTitleArea)).IsAssignableFrom(typeToConvert);
            }
            public override WChartTitleArea Read(
                ref Utf8JsonReader reader,
                Type typeToConvert,
                JsonSerializerOptions options) => throw new NotSupportedException();
            public override void Write(
                Utf8JsonWriter writer,
                WChartTitleArea wChartTitleArea,
                JsonSerializerOptions options)
            {
                // Layout is written only when it is non-null, while FontName, FontSize and
                // DataFormat are written every time. Keys come out in the order layout, font name,
                // font size, data format.
                writer.WriteStartObject();
                if (wChartTitleArea.Layout != null)
                {
                    writer.WritePropertyName(KeyWords.LayoutProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, wChartTitleArea.Layout, typeof(WChartLayout), options);
                }
                writer.WriteUnicodeString(KeyWords.FontNameProperty[WordDocument.KeyIndex], wChartTitleArea.FontName);
                // FontSize must be finite, because Utf8JsonWriter.WriteNumber throws
                // ArgumentException for NaN or infinity.
                writer.WriteNumber(KeyWords.FontSizeProperty[WordDocument.KeyIndex], wChartTitleArea.FontSize);
                writer.WritePropertyName(KeyWords.DataFormatProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wChartTitleArea.DataFormat, typeof(WChartDataFormat), options);
                writer.WriteEndObject();
            }
        }
    }
    /// <summary>
    /// One data point: a y value and an optional bubble size. The converter is generic over
    /// subclasses of WChartData, and the attribute closes it over WChartData itself; CanConvert
    /// still tests against the base type.
    /// </summary>
    [JsonConverter(typeof(WChartData.ChartDataConverter<WChartData>))]
    internal class WChartData
    {
        internal double YValue { get; set; }

        internal double BubbleSize { get; set; }

        public class ChartDataConverter<T> : JsonConverter<T> where T : WChartData
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WChartData)).IsAssignableFrom(typeToConvert);
            }
            public override T Read(
                ref Utf8JsonReader reader,
                Type typeToConvert,
                JsonSerializerOptions options) => throw new NotSupportedException();
            public override void Write(
                Utf8JsonWriter writer,
                T chartData,
                JsonSerializerOptions options)
            {
                // Upcasts to WChartData so the properties read are the ones declared on the base
                // class.
                WChartData dataProperties = chartData;
                writer.WriteStartObject();
                // Utf8JsonWriter cannot write NaN as a number, so a NaN y value is written as the
                // string "NaN" instead of failing. Whatever reads this JSON must therefore accept
                // either a number or that string for the y value.
                if (Double.IsNaN(dataProperties.YValue))
                {
                    writer.WriteString(KeyWords.YValueProperty[WordDocument.KeyIndex], "NaN");
                }
                else
                {
                    writer.WriteNumber(KeyWords.YValueProperty[WordDocument.KeyIndex], dataProperties.YValue);
                }
                // Bubble size is left out entirely when it is exactly 0.0. NaN is not equal to
                // 0.0, so it passes this test and reaches the NaN branch below. Examples: 0 writes
                // no size key, 2.5 writes 2.5, and NaN writes the string "NaN".
                if (dataProperties.BubbleSize != 0.0)
                {
                    if (Double.IsNaN(dataProperties.BubbleSize))
                    {
                        writer.WriteString(KeyWords.SizeProperty[WordDocument.KeyIndex], "NaN");
                    }
                    else
                    {
                        writer.WriteNumber(KeyWords.SizeProperty[WordDocument.KeyIndex], dataProperties.BubbleSize);
                    }
                }
                writer.WriteEndObject();
            }
        }
    }
    /// <summary>
    /// A category label with its list of data points. The constructor creates the list empty rather
    /// than leaving it null.
    /// </summary>
    [JsonConverter(typeof(WChartCategory.ChartCategoryConverter<WChartCategory>))]
    internal class WChartCategory
    {
        internal WChartCategory()
        {
            ChartData = new List<WChartData>();
        }

        internal string CategoryXName { get; set; }

        internal List<WChartData> ChartData { get; set; }

        internal void Dispose()
        {
            CategoryXName = null;
            if(ChartData != null)
            {
                // i-- followed by i++ leaves i at 0 on every pass, so each iteration removes the
                // first element until the list is empty. With three points this calls RemoveAt(0)
                // three times. Items are only taken out of the list; nothing is disposed.
                for(int i = 0; i < ChartData.Count; i--, i++)
                {
                    ChartData.RemoveAt(i);
                }
                ChartData = null;
            }
        }
        public class ChartCategoryConverter<T> : JsonConverter<T> where T : WChartCategory
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WChartCategory)).IsAssignableFrom(typeToConvert);
            }
            public override T Read(
                ref Utf8JsonReader reader,
                Type typeToConvert,
                JsonSerializerOptions options) => throw new NotSupportedException();
            public override void Write(
                Utf8JsonWriter writer,
                T chartCategoty,
                JsonSerializerOptions options)
            {
                WChartCategory category = chartCategoty;
                writer.WriteStartObject();
                // ChartData is always written, as a JSON array in which each element goes through
                // WChartData's converter. An empty list gives [].
                writer.WritePropertyName(KeyWords.ChartDataProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, category.ChartData, typeof(List<WChartData>), options);
                // CategoryXName is checked only for null, so an empty name is still written. The
                // string fields of the fill, line and error-bar converters, by contrast, also skip
                // empty strings.
                if (category.CategoryXName != null)
                {
                    writer.WriteUnicodeString(KeyWords.CategoryXNameProperty[WordDocument.KeyIndex], category.CategoryXName);
                }
                writer.WriteEndObject();
            }
        }
    }
    /// <summary>
    /// Pairs a fill and a line with an integer Id. Both children are created in the constructor.
    /// </summary>
    [JsonConverter(typeof(WChartDataFormat.ChartDataFormatConverter<WChartDataFormat>))]
    internal class WChartDataFormat
    {
        internal WChartDataFormat()
        {
            Fill = new WChartFill();
            Line = new WChartLine();
        }

        internal int Id { get; set; }

        internal WChartFill Fill { get; set; }

        internal WChartLine Line { get; set; }

        /// <summary>
        /// Disposes Fill and Line and drops them, while Id keeps its value.
        /// </summary>
        internal void Dispose()
        {
            if(Fill != null)
            {
                Fill.Dispose();
                Fill = null;
            }
            if(Line != null)
            {
                Line.Dispose();
                Line = null;
            }
        }
        public class ChartDataFormatConverter<T> : JsonConverter<T> where T : WChartDataFormat
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WChartDataFormat)).IsAssignableFrom(typeToConvert);
            }
            public override T Read(
                ref Utf8JsonReader reader,
                Type typeToConvert,
                JsonSerializerOptions options) => throw new NotSupportedException();
            public override void Write(
                Utf8JsonWriter writer,
                T chartDataFormat,
                JsonSerializerOptions options)
            {
                WChartDataFormat dataFormat = chartDataFormat;
                // Writes Id, Fill and Line every time, in that order. Fill and Line each go
                // through their own converters, which produce {} when all of their strings are
                // empty.
                writer.WriteStartObject();
                writer.WriteNumber(KeyWords.IdProperty[WordDocument.KeyIndex], dataFormat.Id);
                writer.WritePropertyName(KeyWords.FillProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, dataFormat.Fill, typeof(WChartFill), options);
                writer.WritePropertyName(KeyWords.LineProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, dataFormat.Line, typeof(WChartLine), options);
                writer.WriteEndObject();
            }
        }
    }
    /// <summary>
    /// Three optional strings describing a fill.
    /// </summary>
    [JsonConverter(typeof(WChartFill.ChartFillConverter))]
    internal class WChartFill
    {
        internal string FillForeColor { get; set; }

        internal string FillType { get; set; }

        internal string FillForeRGB { get; set; }

        internal void Dispose()
        {
            FillForeColor = null;
            FillType = null;
            FillForeRGB = null;
        }
        public class ChartFillConverter : JsonConverter<WChartFill>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WChartFill)).IsAssignableFrom(typeToConvert);
            }
            public override WChartFill Read(
                ref Utf8JsonReader reader,
                Type typeToConvert,
                JsonSerializerOptions options) => throw new NotSupportedException();

            public override void Write(
                Utf8JsonWriter writer,
                WChartFill wChartFill,
                JsonSerializerOptions options)
            {
                // Each string is written only when it is neither null nor empty, so a fill with
                // nothing set is written as {}. Example: with FillForeColor set and the other two
                // null, the output holds a single ForeColor key.
                writer.WriteStartObject();
                if (!string.IsNullOrEmpty(wChartFill.FillForeColor))
                {
                    writer.WriteUnicodeString(KeyWords.ForeColorProperty[WordDocument.KeyIndex], wChartFill.FillForeColor);
                }
                if (!string.IsNullOrEmpty(wChartFill.FillType))
                {
                    writer.WriteUnicodeString(KeyWords.TypeProperty[WordDocument.KeyIndex], wChartFill.FillType);
                }
                if (!string.IsNullOrEmpty(wChartFill.FillForeRGB))
                {
                    // The Rgb keyword is also used by WChartLine, so fill objects and line objects
                    // carry their RGB value under the same key.
                    writer.WriteUnicodeString(KeyWords.RgbProperty[WordDocument.KeyIndex], wChartFill.FillForeRGB);
                }
                writer.WriteEndObject();
            }
        }
    }
    /// <summary>
    /// Pattern, colour and RGB strings for a chart line, written under the same rule as WChartFill:
    /// a value is left out when it is null or empty.
    /// </summary>
    [JsonConverter(typeof(WChartLine.ChartLineConverter))]
    internal class WChartLine
    {
        internal string LinePattern { get; set; }

        internal string LineColor { get; set; }

        internal string LineRGB { get; set; }

        internal void Dispose()
        {
            LinePattern = null;
            LineColor = null;
            LineRGB = null;
        }
        public class ChartLineConverter : JsonConverter<WChartLine>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WChartLine)).IsAssignableFrom(typeToConvert);
            }
            public override WChartLine Read(
                ref Utf8JsonReader reader,
                Type typeToConvert,
                JsonSerializerOptions options) => throw new NotSupportedException();

            public override void Write(
                Utf8JsonWriter writer,
                WChartLine wChartLine,
                JsonSerializerOptions options)
            {
                // Keys appear in the order Pattern, Color, Rgb, each one only when its string is
                // non-empty; if none is set, the result is {}.
                writer.WriteStartObject();
                if (!string.IsNullOrEmpty(wChartLine.LinePattern))
                {
                    writer.WriteUnicodeString(KeyWords.PatternProperty[WordDocument.KeyIndex], wChartLine.LinePattern);
                }
                if (!string.IsNullOrEmpty(wChartLine.LineColor))
                {
                    writer.WriteUnicodeString(KeyWords.ColorProperty[WordDocument.KeyIndex], wChartLine.LineColor);
                }
                if (!string.IsNullOrEmpty(wChartLine.LineRGB))
                {
                    writer.WriteUnicodeString(KeyWords.RgbProperty[WordDocument.KeyIndex], wChartLine.LineRGB);
                }
                writer.WriteEndObject();
            }
        }
    }
    /// <summary>
    /// Position of a chart element, stored as two doubles.
    /// </summary>
    [JsonConverter(typeof(WChartLayout.ChartLayoutConverter))]
    internal class WChartLayout
    {
        internal double LayoutX { get; set; }

        internal double LayoutY { get; set; }

        /// <summary>
        /// Resets both coordinates to 0 rather than clearing them, since a double cannot be null.
        /// </summary>
        internal void Dispose()
        {
            LayoutX = 0.0;
            LayoutY = 0.0;
        }
        public class ChartLayoutConverter : JsonConverter<WChartLayout>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WChartLayout)).IsAssignableFrom(typeToConvert);
            }
            public override WChartLayout Read(
                ref Utf8JsonReader reader,
                Type typeToConvert,
                JsonSerializerOptions options) => throw new NotSupportedException();

            public override void Write(
                Utf8JsonWriter writer,
                WChartLayout wChartLayout,
                JsonSerializerOptions options)
            {
                // Both coordinates are written every time, including 0, so a reader always finds
                // both keys. They must be finite for WriteNumber to succeed.
                writer.WriteStartObject();
                writer.WriteNumber(KeyWords.LayoutXProperty[WordDocument.KeyIndex], wChartLayout.LayoutX);
                writer.WriteNumber(KeyWords.LayoutYProperty[WordDocument.KeyIndex], wChartLayout.LayoutY);
                writer.WriteEndObject();
            }
        }
    }
    /// <summary>
    /// Error-bar settings: three optional strings and one numeric value.
    /// </summary>
    [JsonConverter(typeof(WChartErrorBar.ChartErrorBarConverter))]
    internal class WChartErrorBar
    {
        internal string Type { get; set; }

        internal string Direction { get; set; }

        internal string EndStyle { get; set; }

        internal double NumberValue { get; set; }

        /// <summary>
        /// Clears only the strings, so NumberValue keeps its value after Dispose.
        /// </summary>
        internal void Dispose()
        {
            if (Type != null)
            {
                Type = null;
            }
            if (Direction != null)
            {
                Direction = null;
            }
            if (EndStyle != null)
            {
                EndStyle = null;
            }
        }
        public class ChartErrorBarConverter : JsonConverter<WChartErrorBar>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WChartErrorBar)).IsAssignableFrom(typeToConvert);
            }
            public override WChartErrorBar Read(
                ref Utf8JsonReader reader,
                Type typeToConvert,
                JsonSerializerOptions options) => throw new NotSupportedException();
            public override void Write(
                Utf8JsonWriter writer,
                WChartErrorBar wChartErrorBar,
                JsonSerializerOptions options)
            {
                // The three strings are written only when non-empty, while NumberValue is always
                // written. The smallest possible output is therefore an object holding only the
                // number-value key.
                writer.WriteStartObject();
                if (!string.IsNullOrEmpty(wChartErrorBar.Type))
                {
                    writer.WriteUnicodeString(KeyWords.TypeProperty[WordDocument.KeyIndex], wChartErrorBar.Type);
                }
                if (!string.IsNullOrEmpty(wChartErrorBar.Direction))
                {
                    writer.WriteUnicodeString(KeyWords.DirectionProperty[WordDocument.KeyIndex], wChartErrorBar.Direction);
                }
                if (!string.IsNullOrEmpty(wChartErrorBar.EndStyle))
                {
                    writer.WriteUnicodeString(KeyWords.EndStyleProperty[WordDocument.KeyIndex], wChartErrorBar.EndStyle);
                }
                writer.WriteNumber(KeyWords.NumberValueProperty[WordDocument.KeyIndex], wChartErrorBar.NumberValue);
                writer.WriteEndObject();
            }
        }
    }
    /// <summary>
    /// Marker settings and a fill for a chart series. This class has no constructor, unlike
    /// WChartDataFormat, so Fill stays null until a caller assigns one.
    /// </summary>
    [JsonConverter(typeof(WChartSeriesFormat.ChartSeriesFormatConverter))]
    internal class WChartSeriesFormat
    {
        internal string MarkerStyle { get; set; }

        internal double MarkerSize { get; set; }

        internal string MarkerColor { get; set; }

        internal WChartFill Fill { get; set; }

        /// <summary>
        /// Clears only the marker strings; Fill and MarkerSize keep their values.
        /// </summary>
        internal void Dispose()
        {
            if (MarkerStyle != null)
            {
                MarkerStyle = null;
            }
            if (MarkerColor != null)
            {
                MarkerColor = null;
            }
        }
        public class ChartSeriesFormatConverter : JsonConverter<WChartSeriesFormat>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WChartSeriesFormat)).IsAssignableFrom(typeToConvert);
            }
            public override WChartSeriesFormat Read(
                ref Utf8JsonReader reader,
                Type typeToConvert,
                JsonSerializerOptions options) => throw new NotSupportedException();
            public override void Write(
                Utf8JsonWriter writer,
                WChartSeriesFormat wChartSeriesFormat,
                JsonSerializerOptions options)
            {
                // Fill is written first and every time, then the marker strings when non-empty,
                // and finally MarkerSize every time, which must be finite.
                writer.WriteStartObject();
                writer.WritePropertyName(KeyWords.FillProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wChartSeriesFormat.Fill, typeof(WChartFill), options);
                if (!string.IsNullOrEmpty(wChartSeriesFormat.MarkerStyle))
                {
                    writer.WriteUnicodeString(KeyWords.MarkerStyleProperty[WordDocument.KeyIndex], wChartSeriesFormat.MarkerStyle);
                }
                if (!string.IsNullOrEmpty(wChartSeriesFormat.MarkerColor))
                {
                    writer.WriteUnicodeString(KeyWords.MarkerColorProperty[WordDocument.KeyIndex], wChartSeriesFormat.MarkerColor);
                }
                writer.WriteNumber(KeyWords.MarkerSizeProperty[WordDocument.KeyIndex], wChartSeriesFormat.MarkerSize);
                writer.WriteEndObject();
            }
        }
    }
    /// <summary>
    /// A trend line: type, name, forward and backward extensions, intercept, and two display flags.
    /// </summary>
    [JsonConverter(typeof(WChartTrendLines.ChartTrendLinesConverter<WChartTrendLines>))]
    internal class WChartTrendLines
    {
        internal string Type { get; set; }

        internal string Name { get; set; }

        internal double Forward { get; set; }

        internal double BackWard { get; set; }

        internal double Intercept { get; set; }

        internal bool DisplayRSquared { get; set; }

        internal bool DisplayEquation { get; set; }

        /// <summary>
        /// Clears the two strings, while the numeric and boolean fields keep their values.
        /// </summary>
        internal void Dispose()
        {
            if (Type != null)
            {
                Type = null;
            }
            if (Name != null)
            {
                Name = null;
            }
        }
        public class ChartTrendLinesConverter<T> : JsonConverter<T> where T : WChartTrendLines
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WChartTrendLines)).IsAssignableFrom(typeToConvert);
            }
            public override T Read(
                ref Utf8JsonReader reader,
                Type typeToConvert,
                JsonSerializerOptions options) => throw new NotSupportedException();
            public override void Write(
                Utf8JsonWriter writer,
                T chartTrendLines,
                JsonSerializerOptions options)
            {
                WChartTrendLines trendline = chartTrendLines;
                writer.WriteStartObject();
                if (!string.IsNullOrEmpty(trendline.Type))
                {
                    writer.WriteUnicodeString(KeyWords.TypeProperty[WordDocument.KeyIndex], trendline.Type);
                }
                if (!string.IsNullOrEmpty(trendline.Name))
                {
                    writer.WriteUnicodeString(KeyWords.NameProperty[WordDocument.KeyIndex], trendline.Name);
                }
                // Forward and backward are written with WriteNumber, so both must be finite.
                writer.WriteNumber(KeyWords.ForwardProperty[WordDocument.KeyIndex], trendline.Forward);
                writer.WriteNumber(KeyWords.BackwardProperty[WordDocument.KeyIndex], trendline.BackWard);
                writer.WritePropertyName(KeyWords.InterceptProperty[WordDocument.KeyIndex]);
                // The intercept goes through JsonSerializer with a copy of the options that adds
                // AllowNamedFloatingPointLiterals. A NaN or infinite intercept is then written as
                // "NaN", "Infinity" or "-Infinity" instead of throwing; 1.5 is written as 1.5.
                // Copying leaves the caller's options unchanged for the rest of the write.
                JsonSerializer.Serialize(writer, trendline.Intercept, new JsonSerializerOptions(options) { NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals });
                // HelperMethods.AddBoolInfo receives the whole keyword array and the index rather
                // than a chosen name, so the key is picked inside that helper.
                HelperMethods.AddBoolInfo(writer, KeyWords.IsDisplayRSquaredProperty, WordDocument.KeyIndex, trendline.DisplayRSquared);
                HelperMethods.AddBoolInfo(writer, KeyWords.IsDisplayEquationProperty, WordDocument.KeyIndex, trendline.DisplayEquation);
                writer.WriteEndObject();
            }
        }
    }
    #endregion
}
#pragma warning restore CS1591
