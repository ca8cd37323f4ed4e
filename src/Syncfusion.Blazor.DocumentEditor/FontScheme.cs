using System.Text.Json;
using System.Text.Json.Serialization;

#nullable disable
namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Specifies the font scheme properties
    /// </summary>
    [JsonConverter(typeof(FontSchemeConvertor))]
    internal class FontScheme
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the FontScheme class.
        /// </summary>
        public FontScheme()
        {
            // Both sets start as empty objects rather than null, so a new scheme still writes its
            // major and minor objects.
            MajorFontScheme = new MajorMinorFontScheme();
            MinorFontScheme = new MajorMinorFontScheme();
        }

        #endregion

        #region Destructor

        /// <summary>
        /// Disposing the FontScheme properties
        /// </summary>
        internal void Dispose()
        {
            // The null checks make a second Dispose call harmless. After Dispose both properties
            // read null, so Write leaves them out.
            if (majorFontScheme != null)
            {
                majorFontScheme.Dispose();
                majorFontScheme = null;
            }
            if (minorFontScheme != null)
            {
                minorFontScheme.Dispose();
                minorFontScheme = null;
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Specifies the name of the font scheme
        /// </summary>
        internal string FontSchemeName { get; set; }
        private MajorMinorFontScheme majorFontScheme;
        /// <summary>
        /// Specifies the major font scheme used for headings in the document.
        /// </summary>
        internal MajorMinorFontScheme MajorFontScheme
        {
            get { return majorFontScheme; }
            set { majorFontScheme = value; }
        }
        private MajorMinorFontScheme minorFontScheme;
        /// <summary>
        /// Specifies the name of the font used for the bulk text in the document.
        /// </summary>
        internal MajorMinorFontScheme MinorFontScheme
        {
            get { return minorFontScheme; }
            set { minorFontScheme = value; }
        }
        #endregion

        /// <summary>
        /// Font scheme convertor class for serialization
        /// </summary>
        public class FontSchemeConvertor : JsonConverter<FontScheme>
        {
            /// <summary>
            /// To check the font scheme can be converted or not
            /// </summary>
            /// <param name="typeToConvert">object type</param>
            /// <returns>font scheme convert flag</returns>
            public override bool CanConvert(System.Type typeToConvert)
            {
                // Types derived from FontScheme are accepted as well as FontScheme itself.
                return typeof(FontScheme).IsAssignableFrom(typeToConvert);
            }
            /// <summary>
            /// To read the serialized JSON string
            /// </summary>
            /// <param name="reader">serialized string</param>
            /// <param name="typeToConvert">object type</param>
            /// <param name="options">serialized options</param>
            /// <returns>serialized font scheme object</returns>
            public override FontScheme Read(ref System.Text.Json.Utf8JsonReader reader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
            {
                // Reading is not supported, so deserializing any JSON into FontScheme throws.
                throw new System.NotSupportedException();
            }
            /// <summary>
            /// To write the font scheme object properties to serialized JSON string
            /// </summary>
            /// <param name="writer">serialized object</param>
            /// <param name="fontScheme">font scheme</param>
            /// <param name="options">serialized  options</param>
            public override void Write(Utf8JsonWriter writer, FontScheme fontScheme, JsonSerializerOptions options)
            {
                // A null scheme never reaches this method: HandleNull is not overridden, so the
                // serializer writes null itself.
                writer.WriteStartObject();
                // Only null is skipped here; an empty name is still written as "".
                if (fontScheme.FontSchemeName != null)
                {
                    // Key names come from KeyWords at WordDocument.KeyIndex, so every key in this
                    // object follows the same index.
                    writer.WritePropertyName(KeyWords.FontSchemeNameProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, fontScheme.FontSchemeName, typeof(string), options);
                }
                if (fontScheme.MajorFontScheme != null)
                {
                    writer.WritePropertyName(KeyWords.MajorFontSchemeProperty[WordDocument.KeyIndex]);
                    // Passing options applies the caller's serializer settings to the nested
                    // object as well.
                    JsonSerializer.Serialize(writer, fontScheme.MajorFontScheme, typeof(MajorMinorFontScheme), options);
                }
                if (fontScheme.MinorFontScheme != null)
                {
                    writer.WritePropertyName(KeyWords.MinorFontSchemeProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, fontScheme.MinorFontScheme, typeof(MajorMinorFontScheme), options);
                }
                writer.WriteEndObject();
            }
        }
    }
}
