/*
 * A paragraph style that owns one character format and one paragraph format and writes each of
 * them as a JSON property when it holds any value. The constructor creates both formats, plus a
 * list format on the paragraph format, so the converter's HasValue calls have objects to work on.
 * Dispose releases both and leaves them null, so the style must not be serialized after that.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// All System.Text.Json serialization of this type goes through ParagraphStyleConverter below.
    /// </summary>
    [JsonConverter(typeof(WParagraphStyle.ParagraphStyleConverter))]
    internal class WParagraphStyle : WStyle
    {

        #region Fields

        private WCharacterFormat charFormat;
        private WParagraphFormat paraFormat;
        #endregion

        #region Constructor

        /// <summary>
        /// Starts with empty formats rather than null ones, so CharacterFormat and ParagraphFormat
        /// can be read and serialized straight away.
        /// </summary>
        internal WParagraphStyle()
        {
            charFormat = new WCharacterFormat();
            paraFormat = new WParagraphFormat();
            paraFormat.ListFormat = new WListFormat();
        }
        #endregion

        #region Properties

        internal WCharacterFormat CharacterFormat
        {
            get
            {
                return charFormat;
            }
            set
            {
                charFormat = value;
            }
        }

        internal WParagraphFormat ParagraphFormat
        {
            get
            {
                return paraFormat;
            }
            set
            {
                paraFormat = value;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Base cleanup runs first, then each format is disposed and its reference dropped;
        /// afterwards both properties are null, so the converter's Write would throw
        /// NullReferenceException on this style.
        /// </summary>
        internal override void Dispose()
        {
            base.Dispose();
            if (CharacterFormat != null)
            {
                CharacterFormat.Dispose();
            }
            CharacterFormat = null;
            if (ParagraphFormat != null)
            {
                ParagraphFormat.Dispose();
            }
            ParagraphFormat = null;
        }
        #endregion

        /// <summary>
        /// This Converter is used to serialize the WParagraphStyle.
        /// </summary>
        public class ParagraphStyleConverter : JsonConverter<WParagraphStyle>
        {
            /// <summary>
            /// Checks whether the given type can be converted to Paragraph format or not.
            /// </summary>
            /// <param name="typeToConvert">Type of an object.</param>
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WParagraphStyle).IsAssignableFrom(typeToConvert);
            }

            /// <summary>
            /// Used to deserialize the WParagraphStyle information.
            /// </summary>
            public override WParagraphStyle Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// This method helps to write the WParagraphStyle information.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, WParagraphStyle paragraphStyle, JsonSerializerOptions options)
            {
                // Writes only property name and value pairs and never opens or closes an object,
                // so the caller must already have the writer inside a JSON object. Each format is
                // written only when its HasValue reports something set, under a name from KeyWords
                // picked by WordDocument.KeyIndex.
                if (paragraphStyle.CharacterFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]);
                    // Serializing as typeof(WCharacterFormat) routes the value through that type's
                    // own converter.
                    JsonSerializer.Serialize(writer, paragraphStyle.CharacterFormat, typeof(WCharacterFormat), options);
                }
                if (paragraphStyle.ParagraphFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, paragraphStyle.ParagraphFormat, typeof(WParagraphFormat), options);
                }
            }
        }
    }
}
