using System.Text.Json.Serialization;
using System.Text.Json;
using System;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// XmlMapping.
    /// </summary>
    [JsonConverter(typeof(XmlMappingConverter))]
    internal class XmlMapping
    {
        /// <summary>
        /// Nullable so that "unset" differs from false. Reading IsMapped or IsWordML while unset
        /// throws InvalidOperationException.
        /// </summary>
        private bool? isMapped;
        private bool? isWordMl;

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlMapping" /> class.
        /// </summary>
        internal XmlMapping() {
            CustomXmlPart = new CustomXMLPart();
        }

        /// <summary>
        /// Gets if IsMapped.
        /// </summary>
        internal bool IsMapped
        {
            get { return isMapped.Value; }
            set { isMapped = value; }
        }

        /// <summary>
        /// Gets if IsWordML.
        /// </summary>
        internal bool IsWordML
        {
            get { return isWordMl.Value; }
            set { isWordMl = value; }
        }

        /// <summary>
        /// Gets the PrefixMapping.
        /// </summary>
        internal string PrefixMapping { get; set; }

        /// <summary>
        /// Gets the XPath.
        /// </summary>
        internal string XPath { get; set; }

        /// <summary>
        /// Gets the StoreItemID.
        /// </summary>
        internal string StoreItemID { get; set; }

        /// <summary>
        /// Gets the CustomXmlPart.
        /// </summary>
        internal CustomXMLPart CustomXmlPart { get; set; }

        /// <summary>
        /// isWordMl is not checked here. An instance with only IsWordML set counts as empty, so its
        /// owner skips it and the flag is never written.
        /// </summary>
        internal bool HasValue()
        {
            if (isMapped == null && string.IsNullOrEmpty(PrefixMapping) && string.IsNullOrEmpty(XPath) && !CustomXmlPart.HasValue() && string.IsNullOrEmpty(StoreItemID))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Represents the class with methods and properties to convert the object to and from JSON. 
        /// </summary>
        public class XmlMappingConverter:JsonConverter<XmlMapping>
        {
            /// <summary>
            /// Determines whether the current type can be converted. 
            /// </summary>
            /// <param name="typeToConvert">The type to check for convert possibility.</param>
            /// <returns>True if possible.</returns>
            public override bool CanConvert(Type typeToConvert)
            {
                // Also accepts subclasses of XmlMapping.
                return typeof(XmlMapping).IsAssignableFrom(typeToConvert);
            }

            /// <summary>
            /// Method is not implemented. 
            /// </summary>
            /// <param name="reader">Read the JSON.</param>
            /// <param name="typeToConvert">Type of the structure.</param>
            /// <param name="options">Options for the Serializer.</param>
            /// <returns>Not implmented.</returns>
            /// <exception cref="NotSupportedException">Not supported.</exception>
            public override XmlMapping Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Reading is not supported. Only writing to JSON is.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Writes a specified object as JSON. 
            /// </summary>
            /// <param name="writer">To write the xmlMapping.</param>
            /// <param name="xmlMapping">xmlMapping to be written.</param>
            /// <param name="options">Options to write xmlMapping.</param>
            public override void Write(Utf8JsonWriter writer, XmlMapping xmlMapping, JsonSerializerOptions options)
            {
                // Each field is written only when it is set. CustomXmlPart is nested only when it
                // has an Id or XML.
                writer.WriteStartObject();

                if (xmlMapping.isMapped != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.IsMappedProperty, WordDocument.KeyIndex, xmlMapping.IsMapped);
                }

                if (xmlMapping.isWordMl != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.IsWordMlProperty, WordDocument.KeyIndex, xmlMapping.IsWordML);
                }

                if (!string.IsNullOrEmpty(xmlMapping.PrefixMapping))
                {
                    writer.WriteUnicodeString(KeyWords.PrefixMappingProperty[WordDocument.KeyIndex], xmlMapping.PrefixMapping);
                }

                if (!string.IsNullOrEmpty(xmlMapping.XPath))
                {
                    writer.WriteUnicodeString(KeyWords.XPathProperty[WordDocument.KeyIndex], xmlMapping.XPath);
                }

                if (!string.IsNullOrEmpty(xmlMapping.StoreItemID))
                {
                    writer.WriteUnicodeString(KeyWords.StoreItemIdProperty[WordDocument.KeyIndex], xmlMapping.StoreItemID);
                }

                if (xmlMapping.CustomXmlPart.HasValue())
                {
                    writer.WritePropertyName(KeyWords.CustomXmlPartProperty[WordDocument.KeyIndex]);
                    System.Text.Json.JsonSerializer.Serialize(writer, xmlMapping.CustomXmlPart, typeof(CustomXMLPart), options);
                }

                writer.WriteEndObject();
            }
        }
    }
}
