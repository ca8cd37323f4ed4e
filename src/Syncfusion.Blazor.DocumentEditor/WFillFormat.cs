/*
 * Stores a shape's fill settings and writes them to JSON, leaving out values that were never set.
 * The fill flag is nullable so that an unset value can be told apart from an explicit false. The
 * Fill getter reports false in both cases, while HasValue and the converter look at the raw field.
 * Reading JSON is not supported.
 */
using Syncfusion.DocIO.DLS;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using static Syncfusion.Blazor.DocumentEditor.WFillFormat;
namespace Syncfusion.Blazor.DocumentEditor
{
/// <summary>
/// Specifies the fill color or fill formatting of a shape.
/// </summary>
[JsonConverter(typeof(FillFormatConverter))]
internal class WFillFormat
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WFillFormat"/> class.
    /// </summary>
    internal WFillFormat()
    {
    }

    /// <summary>
    /// Gets or sets the fill color.
    /// </summary>
    internal string Color { get; set; }

    /// <summary>
    /// Stays null until Fill is assigned; assigning false still makes it non-null.
    /// </summary>
    private bool? fill;
    /// <summary>
    /// Gets or sets a value indicating whether the shape is filled.
    /// The default value is <b>false</b>.
    /// </summary>
    internal bool Fill
    {
        get
        {
            if (fill == null)
                return false;
            return (bool)fill;
        }
        set
        {
            fill = value;
        }
    }

    internal bool IsDefaultFill { get; set; }

    internal FillType FillType { get; set; }

    internal string ForeColor { get; set; }

    /// <summary>
    /// True when the fill flag was assigned or Color is non-empty; FillType, ForeColor and
    /// IsDefaultFill are not considered.
    /// </summary>
    internal bool HasValue()
    {
        return (fill != null || !string.IsNullOrEmpty(Color));
    }

    public class FillFormatConverter : JsonConverter<WFillFormat>
    {
        public override bool CanConvert(Type typeToConvert)
        {
            return (typeof(WFillFormat).IsAssignableFrom(typeToConvert));
        }
        public override WFillFormat Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }
        public override void Write(Utf8JsonWriter writer, WFillFormat wFillFormat, JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            if (!string.IsNullOrEmpty(wFillFormat.Color))
                writer.WriteUnicodeString(KeyWords.ColorProperty[WordDocument.KeyIndex], wFillFormat.Color);
            if (!string.IsNullOrEmpty(wFillFormat.ForeColor))
                writer.WriteUnicodeString(KeyWords.ForeColorProperty[WordDocument.KeyIndex], wFillFormat.ForeColor);
            // With KeyIndex 1 the fill type is written as the number from GetFillType; otherwise
            // that number is turned into a string and mapped through WordExportHelper.GetFillType.
            if (WordDocument .KeyIndex == 1)
                writer.WriteNumber(KeyWords.FillTypeProperty[WordDocument.KeyIndex], HelperMethods.GetFillType(wFillFormat.FillType));
            else  writer.WriteUnicodeString(KeyWords.FillTypeProperty[WordDocument.KeyIndex], WordExportHelper.GetFillType(HelperMethods.GetFillType(wFillFormat.FillType).ToString()));
            // Reads the private field, so Fill is written only if it was assigned, including an
            // explicit false.
            if (wFillFormat.fill != null)
                HelperMethods.AddBoolInfo(writer, KeyWords.FillProperty, WordDocument.KeyIndex, wFillFormat.Fill);
            // IsDefaultFill is always written, whatever its value.
            HelperMethods.AddBoolInfo(writer, KeyWords.IsDefaultFillProperty, WordDocument.KeyIndex, wFillFormat.IsDefaultFill);
            writer.WriteEndObject();
        }
    }
}
}
