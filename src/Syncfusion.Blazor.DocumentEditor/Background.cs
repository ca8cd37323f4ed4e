/*
 * Holds a background colour and writes it to JSON as an object through a write-only
 * System.Text.Json converter attached by attribute. The converter's Read throws
 * NotSupportedException, so this type can be serialized but not deserialized; Dispose clears the
 * colour, so a later Write produces an empty object.
 */
using System;

using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    [JsonConverter(typeof(Background.BackgroundConverter))]
    class Background
    {

        #region Internal Properties

        internal string Color { get; set; }

        #endregion
        internal Background()
        {
        }
        internal void Dispose()
        {           
            Color = null!;
        }
        public class BackgroundConverter : JsonConverter<Background>
        {
            public override bool CanConvert(Type typeToConvert) =>
                typeof(Background).IsAssignableFrom(typeToConvert);

            public override Background Read(ref Utf8JsonReader reader,
                Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, Background background, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                // A null or empty Color leaves the JSON object empty rather than writing a blank
                // colour property.
                if (!string.IsNullOrEmpty(background.Color))
                {
                    writer.WriteUnicodeString(KeyWords.ColorProperty[WordDocument.KeyIndex], background.Color);
                }          

                writer.WriteEndObject();
            }
        }
    }
}
