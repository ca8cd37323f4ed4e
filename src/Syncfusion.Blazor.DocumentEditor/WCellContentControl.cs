namespace Syncfusion.Blazor.DocumentEditor
{
    using System;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    /// <summary>
    /// The cell-level content controls shall specify the ability to define a cell within a table that contains
    /// content control properties and content control ranges.
    /// </summary>
    [JsonConverter(typeof(CellContentControlConverter))]
    internal class WCellContentControl
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WCellContentControl" /> class.
        /// </summary>
        internal WCellContentControl()
        {
        }
        #endregion

        #region internal properties

        internal bool IsInsertRevision { get; set; }

        internal bool IsDeleteRevision { get; set; }

        internal string AuthorName { get; set; }

        internal DateTime RevDateTime { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Dispose resets to defaults rather than nulling, so a disposed control still serializes
        /// as blank revision info with an empty author.
        /// </summary>
        internal void Dispose()
        {
            this.IsInsertRevision = false;
            this.IsDeleteRevision = false;
            this.AuthorName = string.Empty;
            // The reset date is DateTime.MinValue, which is the same default an unset RevDateTime
            // carries.
            this.RevDateTime = new DateTime();
        }
        #endregion

        #region CellContentControl Converter Class

        /// <summary>
        /// Converts body json to sfdt format.
        /// </summary>
        public class CellContentControlConverter : JsonConverter<WCellContentControl>
        {
            /// <inheritdoc/>
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WCellContentControl).IsAssignableFrom(typeToConvert);
            }
            /// <inheritdoc/>
            public override WCellContentControl Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Skip the reading which serializes the values.
                throw new NotSupportedException();
            }

            /// <inheritdoc/>
            public override void Write(Utf8JsonWriter writer, WCellContentControl cellContentControl, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                // All four revision fields are always written, so an unset control emits false
                // flags and a default date.
                HelperMethods.AddBoolInfo(writer, KeyWords.IsInsertRevisionProperty, WordDocument.KeyIndex, cellContentControl.IsInsertRevision);
                HelperMethods.AddBoolInfo(writer, KeyWords.IsDeleteRevisionProperty, WordDocument.KeyIndex, cellContentControl.IsDeleteRevision);
                ExtensionMethods.WriteUnicodeString(writer, KeyWords.AuthorNameProperty[WordDocument.KeyIndex], cellContentControl.AuthorName);
                ExtensionMethods.WriteDateTimeString(writer, KeyWords.RevDateTimeProperty[WordDocument.KeyIndex], cellContentControl.RevDateTime);
                writer.WriteEndObject();
            }
        }

        #endregion
    }
}
