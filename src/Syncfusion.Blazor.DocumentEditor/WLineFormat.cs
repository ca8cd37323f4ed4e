using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using static Syncfusion.Blazor.DocumentEditor.WLineFormat;
namespace Syncfusion.Blazor.DocumentEditor
{
/// <summary>
/// Specifies the line format.
/// </summary>
[JsonConverter(typeof(LineFormatConverter))]
internal class WLineFormat
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WLineFormat"/> class.
    /// </summary>
    internal WLineFormat()
    {
    }

    /// <summary>
    /// Value is a true for parse line ornament(border). false for not a parse line ornament(border).
    /// </summary>
    internal bool Line { get; set; }

    /// <summary>
    /// Gets or sets the types of line properties.
    /// </summary>
    internal Syncfusion.DocIO.DLS.LineFormatType LineFormatType { get; set; }

    /// <summary>
    /// Gets or sets the line foreground color.
    /// </summary>
    internal string Color { get; set; }

    /// <summary>
    /// Nullable backing field so an unset weight can be told apart from an explicit weight of zero.
    /// </summary>
    private float? weight;
    /// <summary>
    /// Gets or sets the width in points.
    /// </summary>
    internal float Weight
    {
        // Reads return 0 when no weight was ever set, but the converter checks the backing field
        // and omits the key in that case.
        get
        {
            if (weight == null)
                return 0f;
            return (float)weight;
        }
        set
        {
            weight = value;
        }
    }

    /// <summary>
    /// Gets or sets the line dash style.
    /// </summary>
    internal Syncfusion.DocIO.LineDashing LineDashing { get; set; }

    /// <summary>
    /// True once a weight has been assigned, even zero, or a non-empty color exists; Line,
    /// LineFormatType and LineDashing do not count.
    /// </summary>
    internal bool HasValue()
    {
        return (weight != null || !string.IsNullOrEmpty(Color));
    }

    public class LineFormatConverter : JsonConverter<WLineFormat>
    {
        public override bool CanConvert(Type typeToConvert)
        {
            return (typeof(WLineFormat).IsAssignableFrom(typeToConvert));
        }
        public override WLineFormat Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Line, format type and dash style are always written; color and weight only when present.
        /// </summary>
        public override void Write(Utf8JsonWriter writer, WLineFormat wLineFormat, JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            HelperMethods.AddBoolInfo(writer, KeyWords.LineProperty, WordDocument.KeyIndex, wLineFormat.Line);
            // With KeyIndex 1 the format type goes out as a number, otherwise as a text name
            // derived from that same number.
            if (WordDocument .KeyIndex == 1)
                writer.WriteNumber(KeyWords.LineFormatTypeProperty[WordDocument.KeyIndex], HelperMethods.GetLineFormatType(wLineFormat.LineFormatType));
            else writer.WriteUnicodeString(KeyWords.LineFormatTypeProperty[WordDocument.KeyIndex], WordExportHelper.GetLineFormatType(HelperMethods.GetLineFormatType(wLineFormat.LineFormatType).ToString()));
          
            if (!string.IsNullOrEmpty(wLineFormat.Color))
                writer.WriteUnicodeString(KeyWords.ColorProperty[WordDocument.KeyIndex], wLineFormat.Color);
            // Tests the backing field rather than Weight, so an explicitly set 0 is written and an
            // unset weight is omitted.
            if (wLineFormat.weight != null)
                writer.WriteNumber(KeyWords.WeightProperty[WordDocument.KeyIndex], wLineFormat.Weight);
            if (WordDocument.KeyIndex == 1)
                writer.WriteNumber(KeyWords.LineStyleProperty[WordDocument.KeyIndex], HelperMethods.GetLineDashStyle(wLineFormat.LineDashing));
            else writer.WriteUnicodeString(KeyWords.LineStyleProperty[WordDocument.KeyIndex], WordExportHelper.GetLineDashStyle(HelperMethods.GetLineDashStyle(wLineFormat.LineDashing).ToString()));
            writer.WriteEndObject();
        }
    }
}
}
