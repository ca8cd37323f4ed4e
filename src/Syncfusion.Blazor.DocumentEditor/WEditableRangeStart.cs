/*
 * Represents the start marker of an editable range and writes it to JSON with a write-only
 * converter. It carries an id, optional table-column bounds, and the user or group allowed to
 * edit. The id is always written. Each other field is written only when it holds a real value: -1
 * marks an unset column, and null or empty marks an unset user or group.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    #region WEditableRanges
    /// <summary>
    /// Represents range start.
    /// </summary>
    /// <remarks>Specifies that the contents between this paragraph and the corresponding end element should be editable.</remarks>
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
    [JsonConverter(typeof(WEditableRangeStart.EditableRangeStartConverter))]
    internal class WEditableRangeStart : WInline
    {
        #region Internal Properties
        internal string? Id { get; set; }

        /// <summary>
        /// This is a plain int that defaults to 0, so a new start writes column 0 unless the
        /// builder sets -1. Only -1 is treated as absent.
        /// </summary>
        internal int ColumnFirst { get; set; }

        internal int ColumnLast { get; set; }

        internal string? Ed { get; set; }

        internal string? EdGrp { get; set; }
        #endregion
        internal WEditableRangeStart()
        {
        }
        public class EditableRangeStartConverter : JsonConverter<WEditableRangeStart>
        {
            public override bool CanConvert(Type typeToConvert) =>
                typeof(WEditableRangeStart).IsAssignableFrom(typeToConvert);

            public override WEditableRangeStart Read(ref Utf8JsonReader reader,
                Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, WEditableRangeStart editableRangeStart, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                writer.WriteUnicodeString(KeyWords.EditRangeIdProperty[WordDocument.KeyIndex], editableRangeStart.Id);
                if (editableRangeStart.ColumnFirst != -1)
                {
                    writer.WriteNumber(KeyWords.ColumnFirstProperty[WordDocument.KeyIndex], editableRangeStart.ColumnFirst);
                }
                if (editableRangeStart.ColumnLast != -1)
                {
                    writer.WriteNumber(KeyWords.ColumnLastProperty[WordDocument.KeyIndex], editableRangeStart.ColumnLast);
                }
                // Ed and EdGrp go under the user and group keys, and empty strings are skipped the
                // same way null ones are.
                if (!string.IsNullOrEmpty(editableRangeStart.Ed))
                {
                    writer.WriteUnicodeString(KeyWords.UserProperty[WordDocument.KeyIndex], editableRangeStart.Ed);
                }
                if (!string.IsNullOrEmpty(editableRangeStart.EdGrp))
                {
                    writer.WriteUnicodeString(KeyWords.GroupProperty[WordDocument.KeyIndex], editableRangeStart.EdGrp);
                }
                writer.WriteEndObject();
            }
        }
    }
    #endregion
}
