/*
 * Represents a bookmark start or end marker inside a paragraph and writes it to JSON with a
 * write-only converter. Name and type are always written. Optional table-column bounds and the
 * after-paragraph, cell, row and table flags go into a nested properties object that appears only
 * when at least one of them applies. The column bounds are nullable ints, where null and any
 * negative value both count as not set.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Represents the bookmark start/end in an paragraph.
    /// </summary>
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
    [JsonConverter(typeof(WBookmark.BookmarkConverter))]
    internal class WBookmark : WInline
    {
        #region Internal Properties

        // 0 - start, 1 - end
        internal byte Type { get; set; }

        internal string? Name { get; set; }

        internal int? ColumnFirst { get; set; }

        internal int? ColumnLast { get; set; }

        internal bool IsAfterParagraphMark { get; set; }

        internal bool IsAfterTableMark { get; set; }

        internal bool IsAfterRowMark { get; set; }

        internal bool IsAfterCellMark { get; set; }
        #endregion

        /// <summary> 
        /// Initializes a new instance of the <see cref="T:Syncfusion.Blazor.DocumentEditor.WBookmark" /> class.
        /// </summary>
        /// <param name="type">The Bookmark type.</param>
        internal WBookmark(byte type)
        {
            this.Type = type;
        }
        public class BookmarkConverter : JsonConverter<WBookmark>
        {
            public override bool CanConvert(Type typeToConvert) =>
                typeof(WBookmark).IsAssignableFrom(typeToConvert);

            public override WBookmark Read(ref Utf8JsonReader reader,
                Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, WBookmark bookmark, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                writer.WriteUnicodeString(KeyWords.NameProperty[WordDocument.KeyIndex], bookmark.Name);
                writer.WriteNumber(KeyWords.BookmarkTypeProperty[WordDocument.KeyIndex], bookmark.Type);

                // && binds tighter than ||, so the block opens when both column bounds are at
                // least 0, or when any flag is true. Example: ColumnFirst 2, ColumnLast null and
                // no flags writes no properties object; the same bounds with IsAfterCellMark true
                // open it and write ColumnFirst 2 alone.
                if ((bookmark.ColumnFirst ?? -1) >= 0 && (bookmark.ColumnLast ?? -1) >= 0 || bookmark.IsAfterParagraphMark || bookmark.IsAfterCellMark || bookmark.IsAfterRowMark || bookmark.IsAfterTableMark)
                {
                    writer.WritePropertyName(KeyWords.PropertiesProperty[WordDocument.KeyIndex]);
                    writer.WriteStartObject();
                    // The ?? -1 maps null to -1, so an unset bound fails the >= 0 test the same
                    // way a negative one does.
                    if ((bookmark.ColumnFirst ?? -1) >= 0)
                    {
                        writer.WriteNumber(KeyWords.ColumnFirstProperty[WordDocument.KeyIndex], Convert.ToInt32(bookmark.ColumnFirst));
                    }
                    if ((bookmark.ColumnLast ?? -1) >= 0)
                    {
                        writer.WriteNumber(KeyWords.ColumnLastProperty[WordDocument.KeyIndex], Convert.ToInt32(bookmark.ColumnLast));
                    }
                    if (bookmark.IsAfterParagraphMark)
                    {
                        // Flags are written as the number 1 rather than a JSON boolean, and false
                        // flags are omitted.
                        writer.WriteNumber(KeyWords.IsAfterParagraphMarkProperty[WordDocument.KeyIndex], 1);
                    }
                    if (bookmark.IsAfterCellMark)
                    {
                        writer.WriteNumber(KeyWords.IsAfterCellMarkProperty[WordDocument.KeyIndex], 1);
                    }
                    if (bookmark.IsAfterRowMark)
                    {
                        writer.WriteNumber(KeyWords.IsAfterRowMarkProperty[WordDocument.KeyIndex], 1);
                    }
                    if (bookmark.IsAfterTableMark)
                    {
                        writer.WriteNumber(KeyWords.IsAfterTableMarkProperty[WordDocument.KeyIndex], 1);
                    }
                    writer.WriteEndObject();
                }
                writer.WriteEndObject();
            }
        }
    }
}
