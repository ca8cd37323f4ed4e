/*
 * Holds one theme font set as a list of FontSchemeStruct entries plus a map from script key to
 * typeface name, both created empty by the constructor. The nested converter turns it into JSON
 * and only writes. Dispose clears and nulls both collections, and the converter then skips a null
 * collection, so a disposed scheme is written as an empty JSON object.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

#nullable disable
namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// The fonts of one theme font set (major for headings, minor for body text): a typeface per
    /// script and the list of named fonts.
    /// </summary>
    [JsonConverter(typeof(MajorMinorFontSchemeConvertor))]
    internal class MajorMinorFontScheme
    {
        public MajorMinorFontScheme()
        {
            FontSchemeList = new List<FontSchemeStruct>();
            FontTypeface = new Dictionary<string, string>();
        }

        internal List<FontSchemeStruct> FontSchemeList { get; set; }

        internal Dictionary<string, string> FontTypeface { get; set; }

        internal void Dispose()
        {
            if (FontSchemeList != null)
            {
                FontSchemeList.Clear();
                FontSchemeList = null;
            }
            if (FontTypeface != null)
            {
                FontTypeface.Clear();
                FontTypeface = null;
            }
        }

        /// <summary>
        /// Writes the font list and the typefaces, each only when present; DocxExporting reads
        /// both back under the same keys.
        /// </summary>
        public class MajorMinorFontSchemeConvertor : JsonConverter<MajorMinorFontScheme>
        {
            public override bool CanConvert(System.Type typeToConvert)
            {
                return typeof(MajorMinorFontScheme).IsAssignableFrom(typeToConvert);
            }

            /// <summary>
            /// Reading is not supported, so deserializing this type through JsonSerializer always
            /// ends in NotSupportedException.
            /// </summary>
            public override MajorMinorFontScheme Read(ref Utf8JsonReader reader, System.Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, MajorMinorFontScheme fontScheme, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                if (fontScheme.FontSchemeList != null)
                {
                    // The property name is looked up in KeyWords by WordDocument.KeyIndex, so it
                    // follows whichever key set that index selects at the time of writing.
                    writer.WritePropertyName(KeyWords.FontSchemeListProperty[WordDocument.KeyIndex]);
                    // The list is serialized with the caller's options, so each FontSchemeStruct
                    // entry goes through whatever converters those options carry.
                    JsonSerializer.Serialize(writer, fontScheme.FontSchemeList, typeof(List<FontSchemeStruct>), options);
                }
                if (fontScheme.FontTypeface != null)
                {
                    writer.WritePropertyName(KeyWords.FontTypefaceProperty[WordDocument.KeyIndex]);
                    writer.WriteStartObject();
                    // Each dictionary entry becomes one property of the nested object, named by
                    // its script key. The keys of a dictionary are distinct, so no property name
                    // repeats.
                    foreach (KeyValuePair<string, string> typeface in fontScheme.FontTypeface)
                    {
                        writer.WriteUnicodeString(typeface.Key, typeface.Value);
                    }
                    writer.WriteEndObject();
                }
                writer.WriteEndObject();
            }
        }
    }
}
