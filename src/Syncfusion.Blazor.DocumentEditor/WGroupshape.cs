/*
 * Describes a group of shapes and writes it to JSON. The shared shape properties come from the
 * WShapeBase serialization, followed by the auto shape type, the child shapes and the group's
 * offset and extent values. Reading is not supported.
 */
using Syncfusion.DocIO.DLS;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using static Syncfusion.Blazor.DocumentEditor.WGroupshape;
using System.Runtime.CompilerServices;
namespace Syncfusion.Blazor.DocumentEditor
{

/// <summary>
/// CanConvert accepts WGroupshape and its subclasses, so all of them are written by
/// GroupShapeConverter.Write.
/// </summary>
[JsonConverter(typeof(GroupShapeConverter))]
internal class WGroupshape : WShapeBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WGroupshape"/> class.
    /// </summary>
    internal WGroupshape()
    {
    }

    /// <summary>
    /// Gets or sets Childs shapes.
    /// </summary>
    internal List<object> ChildShapes { get; set; } = new List<object>();

    /// <summary>
    /// Gets or sets shape types.
    /// </summary>
    internal AutoShapeType AutoShapeType { get; set; }

    internal float OffsetXValue { get; set; }

    internal float OffsetYValue { get; set; }

    internal float ExtentXValue { get; set; }

    internal float ExtentYValue { get; set; }

    public class GroupShapeConverter : JsonConverter<WGroupshape>
{
public override bool CanConvert(Type typeToConvert)
{
return (typeof(WGroupshape).IsAssignableFrom(typeToConvert));
}
public override WGroupshape Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
{
throw new NotSupportedException();
}
public override void Write(Utf8JsonWriter writer, WGroupshape wGroupshape, JsonSerializerOptions options)
{
writer.WriteStartObject();
// Serialized as WShapeBase, so the base shape's own serialization writes the shared properties
// with the same writer and options.
JsonSerializer.Serialize(writer, wGroupshape, typeof(WShapeBase), options);
// KeyIndex 1 writes the auto shape type as a number; any other index writes the string from
// WordExportHelper.GetAutoShapeType.
if(WordDocument .KeyIndex == 1)
writer.WriteNumber(KeyWords.AutoShapeTypeProperty[WordDocument.KeyIndex], HelperMethods.GetAutoShapeType(wGroupshape.AutoShapeType));
else writer.WriteUnicodeString(KeyWords.AutoShapeTypeProperty[WordDocument.KeyIndex], WordExportHelper.GetAutoShapeType(HelperMethods.GetAutoShapeType(wGroupshape.AutoShapeType).ToString()));
writer.WritePropertyName(KeyWords.ChildShapeProperty[WordDocument.KeyIndex]);
// Passes null options, so the caller's options do not apply to the child list; because the list
// holds object, each child is serialized by its runtime type.
JsonSerializer.Serialize(writer, wGroupshape.ChildShapes, typeof(List<object>), options: null);
// Offsets and extents are always written, even when they are zero.
writer.WriteNumber(KeyWords.OffsetXValueProperty[WordDocument.KeyIndex], wGroupshape.OffsetXValue);
writer.WriteNumber(KeyWords.OffsetYValueProperty[WordDocument.KeyIndex], wGroupshape.OffsetYValue);
writer.WriteNumber(KeyWords.ExtentXValueProperty[WordDocument.KeyIndex], wGroupshape.ExtentXValue);
writer.WriteNumber(KeyWords.ExtentYValueProperty[WordDocument.KeyIndex], wGroupshape.ExtentYValue);
writer.WriteEndObject();
}
}
}
}
