using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// WContentControlListItems.
    /// </summary>
    [JsonConverter(typeof(ContentControlListItemsConverter<WContentControlListItems>))]
    internal class WContentControlListItems
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WContentControlListItems" /> class.
        /// </summary>
        internal WContentControlListItems() { }

        /// <summary>
        /// Gets the DisplayText.
        /// </summary>
        internal string DisplayText { get; set; }

        /// <summary>
        /// Gets the Value.
        /// </summary>
        internal string Value { get; set; }

        /// <summary>
        /// Represents the class with methods and properties to convert the object to and from JSON. 
        /// </summary>
        /// <typeparam name="T">Item.</typeparam>
        public class ContentControlListItemsConverter<T>:JsonConverter<T> where T : WContentControlListItems
        {
            /// <summary>
            /// Determines whether the current type can be converted. 
            /// </summary>
            /// <param name="typeToConvert">The type to check for convert possibility.</param>
            /// <returns>True if possible.</returns>
            public override bool CanConvert(Type typeToConvert)
            {
                // The converter is generic over T, but the check is made against the base type, so
                // any subclass is accepted.
                return typeof(WContentControlListItems).IsAssignableFrom(typeToConvert);
            }

            /// <summary>
            /// Method is not implemented. 
            /// </summary>
            /// <param name="reader">Read the JSON.</param>
            /// <param name="typeToConvert">Type of the structure.</param>
            /// <param name="options">Options for the Serializer.</param>
            /// <returns>Not implmented.</returns>
            /// <exception cref="NotSupportedException">Not supported.</exception>
            public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Reading is not supported. Only writing to JSON is.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Writes a specified object as JSON. 
            /// </summary>
            /// <param name="writer">To write the ContentControlListItems.</param>
            /// <param name="contentControlListItems">ContentControlListItems to be written.</param>
            /// <param name="options">Options to write wContentControlListItems.</param>
            public override void Write(Utf8JsonWriter writer, T contentControlListItems, JsonSerializerOptions options)
            {
                // The cast to the base type gives access to its internal properties. The generic
                // constraint ensures the cast succeeds.
                WContentControlListItems wContentControlListItems = contentControlListItems;
                writer.WriteStartObject();
                // Empty or null strings are left out. An item with neither field set is written as
                // {}.
                if (!string.IsNullOrEmpty(wContentControlListItems.DisplayText))
                {
                    // Value shares its key table with WCheckBoxState.Value, so both appear under
                    // the same JSON name.
                    writer.WriteUnicodeString(KeyWords.DisplayTextProperty[WordDocument.KeyIndex], wContentControlListItems.DisplayText);
                }
                if (!string.IsNullOrEmpty(wContentControlListItems.Value))
                {
                    writer.WriteUnicodeString(KeyWords.ValueProperty[WordDocument.KeyIndex], wContentControlListItems.Value);
                }
                writer.WriteEndObject();
            }
        }
    }
}
