using Syncfusion.DocIO.DLS;
using System.Text.Json.Serialization;
using System.Text.Json;
using System;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// CustomXMLPart.
    /// </summary>
    [JsonConverter(typeof(CustomXMLPartConverter))]
    internal class CustomXMLPart
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomXMLPart" /> class.
        /// </summary>
        internal CustomXMLPart() { }

        /// <summary>
        /// Gets the Id.
        /// </summary>
        internal string Id { get; set; }

        /// <summary>
        /// Gets the XML.
        /// </summary>
        internal string XML { get; set; }

        /// <summary>
        /// True when at least one of Id or XML is a non-empty string.
        /// </summary>
        internal bool HasValue()
        {
            return !string.IsNullOrEmpty(Id) || !string.IsNullOrEmpty(XML);
        }

        /// <summary>
        /// Represents the class with methods and properties to convert the object to and from JSON. 
        /// </summary>
        public class CustomXMLPartConverter:JsonConverter<CustomXMLPart>
        {
            /// <summary>
            /// Determines whether the current type can be converted. 
            /// </summary>
            /// <param name="typeToConvert">The type to check for convert possibility.</param>
            /// <returns>True if possible.</returns>
            public override bool CanConvert(Type typeToConvert)
            {
                // Also accepts subclasses of CustomXMLPart.
                return typeof(CustomXMLPart).IsAssignableFrom(typeToConvert);
            }

            /// <summary>
            /// Method is not implemented. 
            /// </summary>
            /// <param name="reader">Read the JSON.</param>
            /// <param name="typeToConvert">Type of the structure.</param>
            /// <param name="options">Options for the Serializer.</param>
            /// <returns>Not implmented.</returns>
            /// <exception cref="NotSupportedException">Not supported.</exception>
            public override CustomXMLPart Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Reading is not supported. Only writing to JSON is.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Writes a specified object as JSON. 
            /// </summary>
            /// <param name="writer">To write the customXMLPart.</param>
            /// <param name="customXMLPart">customXMLPart to be written.</param>
            /// <param name="options">Options to write customXMLPart.</param>
            public override void Write(Utf8JsonWriter writer, CustomXMLPart customXMLPart, JsonSerializerOptions options)
            {
                // Always writes an object. Callers check HasValue first so that an empty {} is not
                // emitted.
                writer.WriteStartObject();
                if (!string.IsNullOrEmpty(customXMLPart.Id))
                {
                    writer.WriteUnicodeString(KeyWords.IdProperty[WordDocument.KeyIndex], customXMLPart.Id);
                }
                if (!string.IsNullOrEmpty(customXMLPart.XML))
                {
                    writer.WriteUnicodeString(KeyWords.XmlProperty[WordDocument.KeyIndex], customXMLPart.XML);
                }
                writer.WriteEndObject();
            }
        }
    }
}
