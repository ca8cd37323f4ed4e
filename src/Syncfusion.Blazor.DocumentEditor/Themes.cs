/*
 * Holds the document theme as a font scheme and writes it to JSON through a write-only converter.
 * The constructor always creates a FontScheme, and Write nests it under the font-scheme key only
 * when its FontSchemeName is set; otherwise the theme is written as an empty object. Deserializing
 * throws NotSupportedException.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    #region Theme
    /// <summary>
    /// Represent the themes in Word Document.
    /// </summary>
#pragma warning disable CA1716 // Identifiers should not match keywords
#pragma warning disable CA1724 // Type names should not match namespaces
    [JsonConverter(typeof(Themes.ThemesConvertor))]
    internal class Themes 
    {
        #region private variable
        FontScheme fontScheme;
        #endregion
        public Themes()
        {
            this.FontScheme = new FontScheme();
        }
        internal FontScheme FontScheme
        {
            get
            {
                return fontScheme;
            }
            set
            {
                fontScheme = value;
            }
        }

        public class ThemesConvertor : JsonConverter<Themes>
        {
            public override bool CanConvert(Type typeToConvert) =>
                typeof(Themes).IsAssignableFrom(typeToConvert);

            public override Themes Read(ref Utf8JsonReader reader,
                Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, Themes themes, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                // The test looks only at FontSchemeName being non-null, so a scheme without a name
                // is dropped from the output whatever else it holds.
                if(themes.FontScheme.FontSchemeName != null)
                {
                    writer.WritePropertyName(KeyWords.FontSchemeProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, themes.FontScheme, typeof(FontScheme), options);
                }
                writer.WriteEndObject();
            }
        }
        #endregion
    }
}
