/*
 * Represents the end marker of an editable range and serializes it, write-only, as its id plus a
 * full copy of the matching start marker. The start is linked through EditableRangeStart. Write
 * delegates that object to the WEditableRangeStart converter, so the end's JSON embeds the start's
 * id, columns, user and group.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    #region WEditableRanges
    /// <summary>
    /// Represents range end.
    /// </summary>
    /// <remarks>Specifies that the contents starting from the corresponding start elements should not be editable.</remarks>
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
    [JsonConverter(typeof(WEditableRangeEnd.EditableRangeEndConverter))]
    internal class WEditableRangeEnd : WInline
    {
        #region Internal Properties
        internal string? Id { get; set; }

        /// <summary>
        /// The start marker that this end closes; it is written nested inside the end's JSON
        /// object.
        /// </summary>
        internal WEditableRangeStart EditableRangeStart { get; set; }
        #endregion

        internal WEditableRangeEnd()
        {
        }
        public class EditableRangeEndConverter : JsonConverter<WEditableRangeEnd>
        {
            public override bool CanConvert(Type typeToConvert) =>
                typeof(WEditableRangeEnd).IsAssignableFrom(typeToConvert);

            public override WEditableRangeEnd Read(ref Utf8JsonReader reader,
                Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, WEditableRangeEnd editableRangeEnd, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                writer.WriteUnicodeString(KeyWords.EditRangeIdProperty[WordDocument.KeyIndex], editableRangeEnd.Id);
                // The start property is written unconditionally, even when EditableRangeStart has
                // not been assigned, so the nested value is whatever JsonSerializer produces for
                // it.
                writer.WritePropertyName(KeyWords.EditableRangeStartProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, editableRangeEnd.EditableRangeStart, typeof(WEditableRangeStart), options);
                writer.WriteEndObject();
            }
        }
    }
    #endregion
}
