namespace Syncfusion.Blazor.DocumentEditor
{
    using System;
    using System.Text.Json;
    using System.Text.Json.Serialization;

    /// <summary>
    /// Initializes a new instance of the <see cref="CustomXml"/> class.
    /// </summary>
    [JsonConverter(typeof(CustomXmlConverter<CustomXml>))]
    internal class CustomXml
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomXml"/> class.
        /// </summary>
        internal CustomXml() 
        {
        }

        /// <summary>
        /// Gets or sets item id of custom xml part.
        /// </summary>
        /// <value>Specifies item id.</value>
        internal string ItemID { get; set; }

        /// <summary>
        /// Gets or sets xml content of custom xml part.
        /// </summary>
        /// <value>Specifies xml content.</value>
        internal string Xml { get; set; }

        /// <summary>
        /// Converts body json to sfdt format.
        /// </summary>
        public class CustomXmlConverter<T> : JsonConverter<T> where T : CustomXml
        {
            /// <inheritdoc/>
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(CustomXml).IsAssignableFrom(typeToConvert);
            }
            /// <inheritdoc/>
            public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Skip the reading which serializes the values.
                throw new NotSupportedException();
            }

            /// <inheritdoc/>
            public override void Write(Utf8JsonWriter writer, T customXml_Obj, JsonSerializerOptions options)
            {
                // Both fields are optional: an item with no id and no xml serializes as an empty
                // object.
                CustomXml data = customXml_Obj;
                writer.WriteStartObject();
                if (!string.IsNullOrEmpty(data.ItemID))
                {
                    ExtensionMethods.WriteUnicodeString(writer, KeyWords.ItemIDProperty[WordDocument.KeyIndex], (data).ItemID);
                }

                if (!string.IsNullOrEmpty(data.Xml))
                {
                    ExtensionMethods.WriteUnicodeString(writer, KeyWords.XmlProperty[WordDocument.KeyIndex], (data).Xml);
                }

                writer.WriteEndObject();
            }
        }
    }
}
