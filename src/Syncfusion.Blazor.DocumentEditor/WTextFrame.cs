using Syncfusion.DocIO.DLS;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using static Syncfusion.Blazor.DocumentEditor.WTextFrame;
namespace Syncfusion.Blazor.DocumentEditor
{

/// <summary>
/// Represents a text frame.
/// </summary>
[JsonConverter(typeof(TextFrameConverter))]
internal class WTextFrame
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WTextFrame"/> class.
    /// </summary>
    internal WTextFrame()
    {
        // Starts with an empty list so the converter always writes a blocks array, possibly empty,
        // instead of null.
        TextBody = new List<WBlock>();
    }

    /// <summary>
    /// Gets or sets the owner.
    /// </summary>
    internal object Owner { get; set; }

    /// <summary>
    /// Gets or sets the text vertical alignment.
    /// </summary>
    internal VerticalAlignment TextVerticalAlignment { get; set; }

    /// <summary>
    /// Gets or sets left margin.
    /// </summary>
    internal float LeftMargin { get; set; }

    /// <summary>
    /// Gets or sets right margin.
    /// </summary>
    internal float RightMargin { get; set; }

    /// <summary>
    /// Gets or sets top margin.
    /// </summary>
    internal float TopMargin { get; set; }

    /// <summary>
    /// Gets or sets bottom margin.
    /// </summary>
    internal float BottomMargin { get; set; }

    /// <summary>
    /// Gets or sets the content of the text body.
    /// </summary>
    internal List<WBlock> TextBody { get; set; }

    /// <summary>
    /// Owner is not serialized; only alignment, the four margins and the text body are written.
    /// </summary>
    public class TextFrameConverter : JsonConverter<WTextFrame>
{
    public override bool CanConvert(Type typeToConvert)
    {
        return (typeof(WTextFrame).IsAssignableFrom(typeToConvert));
    }
    public override WTextFrame Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotSupportedException();
    }
    public override void Write(Utf8JsonWriter writer, WTextFrame wTextFrame, JsonSerializerOptions options)
    {
        writer.WriteStartObject();
        // Vertical alignment is written as a number under key set 1 and as a text name otherwise.
        if(WordDocument.KeyIndex == 1)
            writer.WriteNumber(KeyWords.TextVerticalAlignmentProperty[WordDocument.KeyIndex], HelperMethods.GetTextVerticalAlignment(wTextFrame.TextVerticalAlignment));
        else writer.WriteUnicodeString(KeyWords.TextVerticalAlignmentProperty[WordDocument.KeyIndex], WordExportHelper.GetTextVerticalAlignment(HelperMethods.GetTextVerticalAlignment(wTextFrame.TextVerticalAlignment).ToString()));
        
        writer.WriteNumber(KeyWords.LeftMarginProperty[WordDocument.KeyIndex], wTextFrame.LeftMargin);
        writer.WriteNumber(KeyWords.RightMarginProperty[WordDocument.KeyIndex], wTextFrame.RightMargin);
        writer.WriteNumber(KeyWords.TopMarginProperty[WordDocument.KeyIndex], wTextFrame.TopMargin);
        writer.WriteNumber(KeyWords.BottomMarginProperty[WordDocument.KeyIndex], wTextFrame.BottomMargin);
        writer.WritePropertyName(KeyWords.BlocksProperty[WordDocument.KeyIndex]);
        // The blocks are serialized with the caller's options, so nested block converters see the
        // same settings.
        JsonSerializer.Serialize(writer, wTextFrame.TextBody, typeof(List <WBlock>), options);
        writer.WriteEndObject();
    }
}
}
}
