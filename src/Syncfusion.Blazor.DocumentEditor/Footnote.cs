/*
 * Models a footnote's separator content as three lists of blocks and serializes it, write-only, to
 * a JSON object. The constructor gives every list an empty instance. Write emits each list only
 * when it is non-null and holds at least one block, so a freshly built footnote serializes to an
 * empty object. Block lists are handed back to JsonSerializer with the same options, so each block
 * goes through whatever converter those options resolve for WBlock.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    #region Footnote    
    [JsonConverter(typeof(Footnote.FootnoteConverter))]
    internal class Footnote : WBlock
    {
        #region Internal Properties
        internal List<WBlock> Separator { get; set; }

        internal List<WBlock> ContinuationSeparator { get; set; }

        internal List<WBlock> ContinuationNotice { get; set; }
        #endregion
        internal Footnote()
        {
            // All three lists start empty rather than null, so callers can add blocks straight
            // away and Write skips them until they have content.
            this.Separator = new List<WBlock>();
            this.ContinuationSeparator = new List<WBlock>();
            this.ContinuationNotice = new List<WBlock>();
        }

        public class FootnoteConverter : JsonConverter<Footnote>
        {
            public override bool CanConvert(Type typeToConvert) =>
                typeof(Footnote).IsAssignableFrom(typeToConvert);

            public override Footnote Read(ref Utf8JsonReader reader,
                Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, Footnote footnote, JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                // Key names come from KeyWords arrays indexed by WordDocument.KeyIndex, so the
                // same data can be written under different property-name sets. The empty-list
                // check keeps unused separators out of the output.
                if (footnote.Separator != null && footnote.Separator.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.SeparatorProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, footnote.Separator, typeof(List<WBlock>), options);
                }
                if (footnote.ContinuationSeparator != null && footnote.ContinuationSeparator.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.ContinuationSeparatorProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, footnote.ContinuationSeparator, typeof(List<WBlock>), options);
                }
                if (footnote.ContinuationNotice != null && footnote.ContinuationNotice.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.ContinuationNoticeProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, footnote.ContinuationNotice, typeof(List<WBlock>), options);
                }
                writer.WriteEndObject();
            }
        }
    }
    #endregion

}
