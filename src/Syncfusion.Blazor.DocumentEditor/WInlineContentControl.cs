/*
 * An inline that wraps its own list of child inlines, together with content-control properties and
 * revision data, so one paragraph position can hold a nested run sequence. The children are
 * navigated through the methods on WInline and disposed front to back by Dispose. The converter
 * writes the control as a single JSON object whose inner inlines go back through the WInline
 * converter, so nested controls are written recursively.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System;
using System.Collections.Generic;

namespace Syncfusion.Blazor.DocumentEditor
{
    [JsonConverter(typeof(InlineContentControlConverter))]
    internal class WInlineContentControl : WInline
    {
        internal WInlineContentControl()
        {
            this.Inlines = new List<WInline>();
            this.ContentControlProperties = new WContentControlProperties();
        }

        internal List<WInline> Inlines { get; set; }

        internal WContentControlProperties ContentControlProperties { get; set; }

        internal bool IsInsertRevision { get; set; }

        internal bool IsDeleteRevision { get; set; }

        internal string AuthorName { get; set; }

        internal DateTime RevDateTime { get; set; }

        internal override void Dispose()
        {
            if (this.Inlines != null)
            {
                // The pair i--, i++ leaves i at 0, so each pass takes the current first element,
                // removes it and then disposes it; the loop ends once the list is empty.
                for (int i = 0; i < Inlines.Count; i--, i++)
                {
                    WInline inline = Inlines[i];
                    Inlines.RemoveAt(i);
                    inline.Dispose();
                }
                this.Inlines = null;
            }
            this.ContentControlProperties = null;
        }

        public class InlineContentControlConverter : JsonConverter<WInlineContentControl>
        {
            public override bool CanConvert(System.Type typeToConvert)
            {
                return typeof(WInlineContentControl).IsAssignableFrom(typeToConvert);
            }

            public override WInlineContentControl Read(ref Utf8JsonReader reader, System.Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, WInlineContentControl inlineContentControl,
               JsonSerializerOptions options)
            {
                // Inlines are always written, even when the list is empty, while the properties
                // are written only when HasValue reports content; key names come from the keyword
                // tables indexed by WordDocument.KeyIndex.
                writer.WriteStartObject();
                writer.WritePropertyName(KeyWords.InlinesProperty[WordDocument.KeyIndex]);
                // Typed as List<WInline> so each child is dispatched through the WInline
                // converter.
                JsonSerializer.Serialize(writer, inlineContentControl.Inlines, typeof(List<WInline>),
                    options);
                if (inlineContentControl.ContentControlProperties.HasValue())
                {
                    writer.WritePropertyName(KeyWords.ContentControlPropertiesProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, inlineContentControl.ContentControlProperties, typeof(WContentControlProperties),
                        options);
                }
                HelperMethods.AddBoolInfo(writer, KeyWords.IsInsertRevisionProperty, WordDocument.KeyIndex, inlineContentControl.IsInsertRevision);
                HelperMethods.AddBoolInfo(writer, KeyWords.IsDeleteRevisionProperty, WordDocument.KeyIndex, inlineContentControl.IsDeleteRevision);
                writer.WriteUnicodeString(KeyWords.AuthorNameProperty[WordDocument.KeyIndex], inlineContentControl.AuthorName);
                writer.WriteDateTimeString(KeyWords.RevDateTimeProperty[WordDocument.KeyIndex], inlineContentControl.RevDateTime);
                writer.WriteEndObject();
            }
        }
    }
}
