using System.Text.Json;
using System.Text.Json.Serialization;

#nullable disable
namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Specifies the font scheme struct
    /// </summary>
    [JsonConverter(typeof(FontSchemeStrctConvertor))]
    internal class FontSchemeStruct
    {
        #region Properties
        /// <summary>
        /// To specify the name of font type face that the language will use by default. 
        /// </summary>  
        internal string Name { get; set; }
        /// <summary>
        /// Specifies the typeface of the font.
        /// </summary>
        internal string Typeface { get; set; }
        /// <summary>
        /// Panose value
        /// </summary>
        internal string Panose { get; set; }
        #endregion

        /// <summary>
        /// Font scheme struct convertor class for serialization
        /// </summary>
        public class FontSchemeStrctConvertor : JsonConverter<FontSchemeStruct>
        {
            /// <summary>
            /// To check the font scheme struct can be converted or not
            /// </summary>
            /// <param name="typeToConvert">object type</param>
            /// <returns>struct scheme convert flag</returns>
            public override bool CanConvert(System.Type typeToConvert)
            {
                // Types derived from FontSchemeStruct are accepted as well as FontSchemeStruct
                // itself.
                return typeof(FontSchemeStruct).IsAssignableFrom(typeToConvert);
            }
            /// <summary>
            /// To read the serialized JSON string
            /// </summary>
            /// <param name="reader">serialized string</param>
            /// <param name="typeToConvert">object type</param>
            /// <param name="options">serialized options</param>
            /// <returns>serialized font scheme struct object</returns>
            public override FontSchemeStruct Read(ref System.Text.Json.Utf8JsonReader reader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
            {
                // Reading is not supported, so deserializing any JSON into FontSchemeStruct
                // throws.
                throw new System.NotSupportedException();
            }
            /// <summary>
            /// To write the font scheme struct object properties to serialized JSON string
            /// </summary>
            /// <param name="writer">serialized object</param>
            /// <param name="fontSchemeStruct">font scheme struct</param>
            /// <param name="options">serialized  options</param>
            public override void Write(Utf8JsonWriter writer, FontSchemeStruct fontSchemeStruct, JsonSerializerOptions options)
            {
                // A null struct never reaches this method: HandleNull is not overridden, so the
                // serializer writes null itself.
                writer.WriteStartObject();
                // Null and empty values are both left out, so these keys never carry an empty
                // string. With all three empty, the result is {}.
                if (!string.IsNullOrEmpty(fontSchemeStruct.Name))
                {
                    // The key comes from KeyWords at WordDocument.KeyIndex, the same index
                    // FontScheme uses for its keys.
                    writer.WriteUnicodeString(KeyWords.NameProperty[WordDocument.KeyIndex], fontSchemeStruct.Name);
                }
                if (!string.IsNullOrEmpty(fontSchemeStruct.Typeface))
                {
                    writer.WriteUnicodeString(KeyWords.TypefaceProperty[WordDocument.KeyIndex], fontSchemeStruct.Typeface);
                }
                if (!string.IsNullOrEmpty(fontSchemeStruct.Panose))
                {
                    writer.WriteUnicodeString(KeyWords.PanoseProperty[WordDocument.KeyIndex], fontSchemeStruct.Panose);
                }
                writer.WriteEndObject();
            }
        }
    }
}
