/*
 * A text run that can instead stand for a break carrying a clear type, serialized as one JSON
 * object. Whether breakClearType is set decides which of the two forms is written.
 */
using Syncfusion.DocIO.DLS;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    [JsonConverter(typeof(SpanConverter))]
    internal class WSpan : WInline
    {
        #region fields
        internal string Text { get; set; }
        /// <summary>
        /// Null for ordinary text; the BreakClearType getter reads .Value, so reading it before a
        /// value is assigned throws InvalidOperationException, which the converter avoids by
        /// checking this field.
        /// </summary>
        private BreakClearType? breakClearType;
        internal BreakClearType BreakClearType { get { return breakClearType.Value; } set { breakClearType = value; } }

        #endregion

        public class SpanConverter : JsonConverter<WSpan>
        {
            public override bool CanConvert(System.Type typeToConvert)
            {
                return typeof(WSpan).IsAssignableFrom(typeToConvert);
            }

            public override WSpan Read(ref Utf8JsonReader reader, System.Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, WSpan span,
               JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                // A break writes only its clear type and no text key, and a plain span writes its
                // Text instead. For example, a span with Text "abc" and no clear type yields the
                // text key with "abc".
                if (span.breakClearType != null)
                {
                    if (WordDocument.KeyIndex == 1)
                        writer.WriteNumber(KeyWords.BreakClearTypeProperty[WordDocument.KeyIndex], HelperMethods.GetBreakClearType(span.BreakClearType));
                    else
                        writer.WriteUnicodeString(KeyWords.BreakClearTypeProperty[WordDocument.KeyIndex], WordExportHelper.GetBreakClearType(HelperMethods.GetBreakClearType(span.BreakClearType).ToString()));
                }
                else
                {
                    writer.WriteUnicodeString(KeyWords.TextProperty[WordDocument.KeyIndex], span.Text);
                }
                // Character format and revision ids are emitted only when they carry something.
                if (span.CharacterFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, span.CharacterFormat, typeof(WCharacterFormat), options);
                }

                if (span.RevisionIds.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.RevisionIdsProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, span.RevisionIds, typeof(List<string>), options);
                }
                writer.WriteEndObject();
            }
        }
    }
}
