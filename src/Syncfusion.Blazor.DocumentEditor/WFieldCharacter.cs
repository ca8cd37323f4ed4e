/*
 * Holds the state shared by field begin, separator and end markers and writes them to JSON. The
 * constructor turns the DocIO FieldCharType into a byte code stored in FieldCharacterType, and the
 * converter writes that code as the field type after any kind-specific properties. Only writing is
 * supported, because Read throws NotSupportedException. Each property name is picked from a
 * KeyWords array by WordDocument.KeyIndex.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using static Syncfusion.Blazor.DocumentEditor.WFieldBegin;
using static Syncfusion.Blazor.DocumentEditor.WFieldCharacter;
namespace Syncfusion.Blazor.DocumentEditor
{
/// <summary>
/// Represents a base class for field begin, field separator and field end.
/// </summary>
[JsonConverter(typeof(FieldCharacterConverter))]
internal abstract class WFieldCharacter : WInline
{
    /// <summary>
    /// Byte code of the marker kind as set by the constructor: 0 for begin, 1 for end, 2 for
    /// separator.
    /// </summary>
    private byte fieldCharacterType;

    /// <summary>
    /// Initializes a new instance of the <see cref="WFieldCharacter" /> class.
    /// </summary>
    /// <param name="type">The type of field.</param>
    internal WFieldCharacter(Syncfusion.DocIO.DLS.FieldCharType type) : base()
    {
        // Starts at 0, so a FieldCharType that matches none of the cases below gets the same code
        // as Begin.
        byte charType = 0;
        switch (type)
        {
            case Syncfusion.DocIO.DLS.FieldCharType.Begin:
                charType = 0;
                break;

            // Separator gets 2 and End gets 1; the converter writes this byte directly, so
            // changing a code changes the field type in the output.
            case Syncfusion.DocIO.DLS.FieldCharType.Separator:            
                charType = 2;
                break;

            case Syncfusion.DocIO.DLS.FieldCharType.End:
                charType = 1;
                break;
        }
        FieldCharacterType = charType;
    }
    internal byte FieldCharacterType
    {
        get
        {            
            return fieldCharacterType;
        }
        set
        {
            fieldCharacterType = value;
        }
    }

    /// <summary>
    /// CanConvert accepts WFieldCharacter and every subclass, so begin, separator and end markers
    /// all go through Write below.
    /// </summary>
    public class FieldCharacterConverter : JsonConverter<WFieldCharacter>
{
    public override bool CanConvert(Type typeToConvert)
    {
        return (typeof(WFieldCharacter).IsAssignableFrom(typeToConvert));
    }
    public override WFieldCharacter Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotSupportedException();
    }
    public override void Write(Utf8JsonWriter writer, WFieldCharacter wFieldCharacter, JsonSerializerOptions options)
    {
        writer.WriteStartObject();
        // Begin markers add HasFieldEnd and, when present, form field data before the character
        // format; separators and ends carry only the character format.
        if (wFieldCharacter is WFieldBegin)
        {
            WFieldBegin wFieldBegin = wFieldCharacter as WFieldBegin;
            HelperMethods.AddBoolInfo(writer, KeyWords.HasFieldEndProperty, WordDocument.KeyIndex, wFieldBegin.HasFieldEnd);
            // Null for plain fields, so the form field data property is left out rather than
            // written as null.
            if (wFieldBegin.FormFieldData != null)
            {
                writer.WritePropertyName(KeyWords.FormFieldDataProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wFieldBegin.FormFieldData, typeof(FormFieldData), options);
            }
            // The character format is written only when HasValue reports that something is set,
            // which keeps empty formats out of the output.
            if (wFieldCharacter.CharacterFormat.HasValue())
            {
                writer.WritePropertyName(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wFieldCharacter.CharacterFormat, typeof(WCharacterFormat), options);
            }
        }
        else if (wFieldCharacter is WFieldSeparator || wFieldCharacter is WFieldEnd)
        {
            if (wFieldCharacter.CharacterFormat.HasValue())
            {
                writer.WritePropertyName(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wFieldCharacter.CharacterFormat, typeof(WCharacterFormat), options);
            }
        }
        // Written for every marker kind, after the kind-specific properties.
        writer.WriteNumber(KeyWords.FieldTypeProperty[WordDocument.KeyIndex], wFieldCharacter.FieldCharacterType);
        // An empty revision list is left out.
        if (wFieldCharacter.RevisionIds.Count > 0)
        {
            writer.WritePropertyName(KeyWords.RevisionIdsProperty[WordDocument.KeyIndex]);
            JsonSerializer.Serialize(writer, wFieldCharacter.RevisionIds, typeof(List<string>), options);
        }
        writer.WriteEndObject();
    }
}
}
}
