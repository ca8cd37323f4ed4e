using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using static Syncfusion.Blazor.DocumentEditor.WCommentCharacter;
namespace Syncfusion.Blazor.DocumentEditor
{
/// <summary>
/// Represents the comment marker. 
/// </summary>
[JsonConverter(typeof(CommentCharacterConverter))]
internal abstract class WCommentCharacter : WInline
{
    /// <summary>
    /// Fixed at construction by the subclass; it has no setter.
    /// </summary>
    private Syncfusion.DocIO.DLS.CommentMarkType commentCharacterType;
    /// <summary>
    /// Initializes a new instance of the <see cref="WCommentCharacter"/> class.
    /// </summary>
    /// <param name="type">The <see cref="Syncfusion.DocIO.DLS.CommentMarkType"/> value of the comment marker.</param>
    internal WCommentCharacter(Syncfusion.DocIO.DLS.CommentMarkType type)
    {
        // Defaults to empty so the converter never writes a null id unless one is later assigned.
        this.CommentId = string.Empty;
        this.commentCharacterType = type;
    }

    /// <summary>
    /// Gets or Sets the comment Id.
    /// </summary>
    public string CommentId { get; set; }

    /// <summary>
    /// Gets or sets the comment associated with this WCommentStart and WCommentEnd.
    /// </summary>
    internal WComment Comment { get; set; }
    /// <summary>
    /// Gets the comment character type.
    /// </summary>
    public Syncfusion.DocIO.DLS.CommentMarkType CommentCharacterType
    {
        get
        {
            return this.commentCharacterType;
        }
    }

    public class CommentCharacterConverter : JsonConverter<WCommentCharacter>
{
    public override bool CanConvert(Type typeToConvert)
    {
        return (typeof(WCommentCharacter).IsAssignableFrom(typeToConvert));
    }
    public override WCommentCharacter Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotSupportedException();
    }
    /// <summary>
    /// Only the id and marker type are written; the linked Comment object is not serialized.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, WCommentCharacter wCommentCharacter, JsonSerializerOptions options)
    {
        writer.WriteStartObject();
        writer.WriteUnicodeString(KeyWords.CommentIdProperty[WordDocument.KeyIndex], wCommentCharacter.CommentId);
        writer.WritePropertyName(KeyWords.CommentCharacterTypeProperty[WordDocument.KeyIndex]);
        // The marker type goes through the serializer with the caller's options, so its form,
        // number or name, depends on them and not on KeyIndex.
        JsonSerializer.Serialize(writer, wCommentCharacter.CommentCharacterType, typeof(Syncfusion.DocIO.DLS.CommentMarkType), options);
        writer.WriteEndObject();
    }
}
}
}
