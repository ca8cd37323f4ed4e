#region Using
using System;
using System.Text.Json.Serialization;
using System.Text.Json;
#endregion

namespace Syncfusion.Blazor.DocumentEditor;

/// <summary>
/// Represents the list formatting of a <see cref="WParagraphFormat"/> class.
/// </summary>
[JsonConverter(typeof(ListFormatConverter))]
internal class WListFormat
{
    #region Fields

    /// <summary>
    /// A null field means "not set": it is left out of the JSON and ignored by HasValue, while the
    /// getters return a fallback or throw.
    /// </summary>
    private int? listId;
    private long? nsid;
    private int? listLevelNumber;

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="WListFormat"/> class.
    /// </summary>
    internal WListFormat()
    {
    }

    #endregion
    #region Properties

    /// <summary>
    /// Gets or sets the list identifier. Specifies the identifier for the list to which the specified paragraph belongs.
    /// </summary>
    /// <returns>The list identifier.</returns>    
    internal int ListId
    {
        get
        {
            if (this.listId != null)
                return (int)this.listId;
            // -1 stands for "no list" when no identifier has been set, so callers can read ListId
            // without checking HasValue first.
            return -1;
        }
        set
        {
            this.listId = value;
        }
    }

    internal long Nsid
    {
        // An unset value reads as 0, but the converter still omits it because it checks the field,
        // not this property.
        get { return this.nsid ?? 0; }
        set { this.nsid = value; }
    }
    
    internal int ListLevelNumber
    {
        // Casting a null nullable throws InvalidOperationException, so read this only after a
        // level number has been set.
        get { return (int)this.listLevelNumber; }
        set { this.listLevelNumber = value; }
    }

    internal bool IsUpdated { get; set; } = false;

    #endregion

    #region Methods

    /// <summary>
    /// Checks whether the list level number or the list identifier is set.
    /// </summary>
    internal bool HasValue()
    {
        // Nsid is not counted here, so a format with only an nsid is treated as empty and the
        // paragraph converter skips it.
        return (this.listLevelNumber != null || this.listId != null);
    }

    /// <summary>
    /// Disposes the object.
    /// </summary>
    internal void Dispose()
    {
        // Nsid is not cleared, so a later set of ListId or the level makes the old nsid serialize
        // again.
        listId = null;
        listLevelNumber = null;
    }

    #endregion
    public class ListFormatConverter : JsonConverter<WListFormat>
    {
        public override bool CanConvert(Type typeToConvert)
        {
            return typeof(WListFormat).IsAssignableFrom(typeToConvert);
        }
        public override WListFormat Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // This converter is write-only; deserializing a WListFormat always throws.
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, WListFormat listFormat, JsonSerializerOptions options)
        {           
            writer.WriteStartObject();
            // The nullable fields are tested, not the properties, so unset values are omitted
            // instead of written as -1, 0 or throwing.
            if (listFormat.listLevelNumber !=null)
            {
                writer.WriteNumber(KeyWords.ListLevelNumberProperty[WordDocument.KeyIndex], listFormat.ListLevelNumber);
            }
            if(listFormat.listId !=null)
            {
                writer.WriteNumber(KeyWords.ListIdProperty[WordDocument.KeyIndex], listFormat.ListId);
            }            
            if (listFormat.nsid != null)
            {
                // The nsid key is used directly, without the KeyIndex lookup that selects between
                // the two key sets used for the other keys.
                writer.WriteNumber(KeyWords.NsidProperty, listFormat.Nsid);
            }
            writer.WriteEndObject();
        }
    }
}
