using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using static Syncfusion.Blazor.DocumentEditor.WImage;
namespace Syncfusion.Blazor.DocumentEditor
{
/// <summary>
/// Represents WImage class.
/// </summary>
[JsonConverter(typeof(ImageConverter))]
internal class WImage : WShapeBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WImage"/> class.
    /// </summary>
    internal WImage()
    {
    }

    /// <summary>
    /// Gets the number of static persistable elements in an object.
    /// </summary>
    internal static int Length
    {
        // Fixed at 1; the converter writes this constant for every image, whatever its content.
        get { return 1; }
    }

    /// <summary>
    /// Gets or sets image byte as string.
    /// </summary>
    internal string ImageString { get; set; }

    /// <summary>
    /// Gets or sets Meta file byte as string.
    /// </summary>
    internal string MetaFileImageString { get; set; }

    /// <summary>
    /// Gets or sets whether the image is inline or not.
    /// </summary>
    internal bool IsInlineImage { get; set; }

    /// <summary>
    /// Gets or sets whether the image is Meta file or not.
    /// </summary>
    internal bool IsMetaFile { get; set; }

    /// <summary>
    /// Gets or sets top value of the image if image is present in Cropping.
    /// </summary>
    internal double Top { get; set; }

    /// <summary>
    /// Gets or sets bottom value of the image if image is present in Cropping.
    /// </summary>
    internal double Bottom { get; set; }

    /// <summary>
    /// Gets or sets right value of the image if image is present in Cropping.
    /// </summary>
    internal double Right { get; set; }

    /// <summary>
    /// Gets or sets left value of the image if image is present in Cropping.
    /// </summary>
    internal double Left { get; set; }

    /// <summary>
    /// Despite the names, these are plain stored values; the converter writes height before width.
    /// </summary>
    internal double GetImageWidth { get; set; }

    internal double GetImageHeight { get; set; }

    internal bool HasImageReference { get; set; }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    internal override void Dispose()
    {
        // Only the image string is released; the metafile string and other properties stay as they
        // are.
        ImageString = null;
    }

    public class ImageConverter : JsonConverter<WImage>
{
    public override bool CanConvert(Type typeToConvert)
    {
        return (typeof(WImage).IsAssignableFrom(typeToConvert));
    }
    public override WImage Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotSupportedException();
    }
    public override void Write(Utf8JsonWriter writer, WImage wImage, JsonSerializerOptions options)
    {
        writer.WriteStartObject();
        // Base shape properties are written inside this object by serializing as WShapeBase;
        // serializing as WImage would recurse into this converter.
        JsonSerializer.Serialize(writer, wImage, typeof(WShapeBase), options);
        // ImageString is written even when null or empty, unlike MetaFileImageString, which is
        // written only when non-empty.
        writer.WriteUnicodeString(KeyWords.ImageStringProperty[WordDocument.KeyIndex], wImage.ImageString);
        if (!string.IsNullOrEmpty(wImage.MetaFileImageString))
            writer.WriteUnicodeString(KeyWords.MetaFileImageStringProperty[WordDocument.KeyIndex], wImage.MetaFileImageString);
        writer.WriteNumber(KeyWords.LengthProperty[WordDocument.KeyIndex], WImage.Length);
        HelperMethods.AddBoolInfo(writer, KeyWords.IsInlineImageProperty, WordDocument.KeyIndex, wImage.IsInlineImage);
        HelperMethods.AddBoolInfo(writer, KeyWords.IsMetaFileProperty, WordDocument.KeyIndex, wImage.IsMetaFile);
        HelperMethods.AddBoolInfo(writer, KeyWords.HasImageReferenceProperty, WordDocument.KeyIndex, wImage.HasImageReference);
        // The crop values Top, Bottom, Right and Left are always written, zero included.
        writer.WriteNumber(KeyWords.TopProperty[WordDocument.KeyIndex], wImage.Top);
        writer.WriteNumber(KeyWords.BottomProperty[WordDocument.KeyIndex], wImage.Bottom);
        writer.WriteNumber(KeyWords.RightProperty[WordDocument.KeyIndex], wImage.Right);
        writer.WriteNumber(KeyWords.LeftProperty[WordDocument.KeyIndex], wImage.Left);
        writer.WriteNumber(KeyWords.GetimageheightProperty[WordDocument.KeyIndex], wImage.GetImageHeight);
        writer.WriteNumber(KeyWords.GetimagewidthProperty[WordDocument.KeyIndex], wImage.GetImageWidth);
        
        // Character format and revision ids are optional keys, written only when they hold data.
        if (wImage.CharacterFormat.HasValue())
        {
            writer.WritePropertyName(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]);
            JsonSerializer.Serialize(writer, wImage.CharacterFormat, typeof(WCharacterFormat), options);
        }
        if (wImage.RevisionIds.Count > 0)
        {
            writer.WritePropertyName(KeyWords.RevisionIdsProperty[WordDocument.KeyIndex]);
            JsonSerializer.Serialize(writer, wImage.RevisionIds, typeof(List <string>), options);
        }
        writer.WriteEndObject();
    }
}
}
}
