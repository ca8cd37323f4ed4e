/*
 * Represents one column of a layout by its width and spacing, and writes both to JSON through a
 * write-only generic converter. Both numbers are always written, even when zero, and Read throws
 * NotSupportedException.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Represents a column in word document.
    /// </summary>
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
    [JsonConverter(typeof(WColumn.ColumnConverter<WColumn>))]
    internal class WColumn 
    {
        #region Properties
        internal double Width { get; set; }
        /// <summary>
        /// Gets or sets the column space.
        /// </summary>
        internal double Space { get; set; }
        #endregion
        internal WColumn()
        {

        }

        public class ColumnConverter<T> : JsonConverter<T> where T : WColumn
        {
            public override bool CanConvert(Type typeToConvert) =>
                typeof(WColumn).IsAssignableFrom(typeToConvert);

            public override T Read(ref Utf8JsonReader reader,
                Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, T column, JsonSerializerOptions options)
            {
                WColumn columnInfo = column;
                writer.WriteStartObject();
                // Width and then Space are written as stored, with no unit conversion. Key names
                // come from the KeyWords arrays at WordDocument.KeyIndex.
                writer.WriteNumber(KeyWords.WidthProperty[WordDocument.KeyIndex], columnInfo.Width);
                writer.WriteNumber(KeyWords.SpaceProperty[WordDocument.KeyIndex], columnInfo.Space);               
                writer.WriteEndObject();
            }
        }
    }

}
