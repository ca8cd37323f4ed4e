/*
 * Models a paragraph block: a list of inline elements plus paragraph-level character and paragraph
 * formats. Positions are counted so that a span counts its text length and every other inline
 * counts 1. GetLength sums these counts, and GetSpan maps a paragraph offset back to an inline and
 * an offset inside it. GetOffset goes the other way, using each inline's Length. The length and
 * span lookups walk recursively into inline content controls. ParagraphConverter writes the
 * formats only when they hold values, and always writes the inline list.
 */
namespace Syncfusion.Blazor.DocumentEditor
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    /// <summary>
    /// Represents paragraph.
    /// </summary>
    [JsonConverter(typeof(ParagraphConverter))]
    internal class WParagraph : WBlock
    {
        #region Constructor & Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WParagraph"/> class.
        /// </summary>
        /// <param name="owner">The _owner.</param>
        internal WParagraph(object owner)
        {
            // Every list and format starts non-null; the converter and the length methods use them
            // without null checks.
            this.Owner = owner;
            this.Inlines = new List<WInline>();
            this.CharacterFormat = new WCharacterFormat();
            this.ParagraphFormat = new WParagraphFormat();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the character format.
        /// </summary>
        /// <value>The character format.</value>
        internal WCharacterFormat CharacterFormat { get; set; }

        /// <summary>
        /// Gets or sets the paragraph format.
        /// </summary>
        /// <value>The paragraph format.</value>
        internal WParagraphFormat ParagraphFormat { get; set; }

        /// <summary>
        /// Gets or sets the inlines.
        /// </summary>
        /// <value>The inlines.</value>
        internal List<WInline> Inlines { get; set; }

        /// <summary>
        /// Gets or sets the paragraph id.
        /// </summary>
        /// <value>The paragraph id.</value>
        internal string ParaId { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Copies both the paragraph format and the paragraph-level character format of the given
        /// paragraph into this paragraph's existing format objects.
        /// </summary>
        internal void CopyParagraphFormat(WParagraph paragraph)
        {
            this.ParagraphFormat.CopyParagraphFormat(paragraph.ParagraphFormat);
            this.CharacterFormat.CopyCharacterFormat(paragraph.CharacterFormat);
        }

        /// <summary>
        /// Gets the paragraph length.
        /// </summary>
        /// <param name="includeShape">Shape includes with paragraph length or not.</param>
        /// <returns>Returns paragraph length.</returns>
        internal int GetLength(bool includeShape = false)
        {
            int length = 0;
            for (int j = 0; j < this.Inlines.Count; j++)
            {
                WInline inline = this.Inlines[j];
                // A span counts its text length, or 0 for null text; every other inline counts 1.
                int inlinelength = inline is WSpan ? (inline as WSpan).Text != null ? (inline as WSpan).Text.Length : 0 : 1;

                // With includeShape, a shape or footnote also adds, for each paragraph of its text
                // frame or blocks, that paragraph's length plus 1 for its mark. Nested paragraphs
                // are measured without shapes. Example: a shape holding one paragraph "Hi" counts
                // 1 + (2 + 1) = 4.
                if (includeShape)
                {
                    if (inline is WShape || inline is WFootnote)
                    {
                        if (inline is WShape)
                        {
                            WShape wShape = inline as WShape;
                            for (int i = 0; i < wShape.TextFrame.TextBody.Count; i++)
                            {
                                WParagraph paragraph = wShape.TextFrame.TextBody[i] as WParagraph;
                                inlinelength += paragraph.GetLength() + 1;
                            }
                        }
                        else if (inline is WFootnote)
                        {
                            WFootnote wFootNote = inline as WFootnote;
                            for (int i = 0; i < wFootNote.Blocks.Count; i++)
                            {
                                WParagraph paragraph = wFootNote.Blocks[i] as WParagraph;
                                inlinelength += paragraph.GetLength() + 1;
                            }
                        }
                    }
                }

                // A content control counts 1 for itself plus the length of its content. Example: a
                // control around the span "ab" adds 1 + 2 = 3.
                if (inline is WInlineContentControl)
                {
                    length += GetInlineContentControlLength(inline as WInlineContentControl);
                }

                length += inlinelength;
            }

            return length;
        }

        /// <summary>
        /// Applies the same counting to a control's inlines. It recurses for nested controls, so
        /// each level adds 1 for the control plus its contents.
        /// </summary>
        private static int GetInlineContentControlLength(WInlineContentControl inline)
        {
            var length = 0;
            for (int i = 0; i < inline.Inlines.Count; i++)
            {
                WInline element = inline.Inlines[i];
                int inlinelength = element is WSpan ? (element as WSpan).Text != null ? (element as WSpan).Text.Length : 0 : 1;
                //For nested Inline Content element support
                if (element is WInlineContentControl)
                {
                    length += GetInlineContentControlLength(element as WInlineContentControl);
                }
                length += inlinelength;
            }
            return length;
        }

        /// <summary>
        /// Gets the span or field at specified offset.
        /// </summary>
        /// <param name="offset">The offset.</param>
        /// <param name="inlineOffset">The offset width in the specified span or field.</param>
        /// <returns>returns the span or field at the specified offset.</returns>
        internal WInline GetSpan(int offset, ref int inlineOffset)
        {
            // currentCount is passed by reference through the recursion, so positions inside
            // content controls continue the paragraph-wide count.
            int currentCount = 0;
            return GetSpanOffset(Inlines, offset, ref inlineOffset, ref currentCount);
        }
        private static WInline GetSpanOffset(IList<WInline> inlines, int offset, ref int inlineOffset, ref int currentCount)
        {
            for (int i = 0; i < inlines.Count; i++)
            {
                WInline element = inlines[i];
                int elementLength = element is WSpan ? (element as WSpan).Text.Length : 1;

                if (element is WInlineContentControl)
                {
                    WInlineContentControl iContentControl = element as WInlineContentControl;
                    // The control's own position is counted first. An offset landing on it returns
                    // the control itself, with inlineOffset = offset - currentCount, which is 0 or
                    // negative; otherwise the search goes on into its inlines.
                    currentCount += elementLength;
                    if (offset <= currentCount)
                    {
                        inlineOffset = (offset - currentCount);
                        return element;
                    }

                    WInline contentInline = GetSpanOffset(iContentControl.Inlines, offset, ref inlineOffset, ref currentCount);
                    if (contentInline != null)
                        return contentInline;
                }
                else
                {
                    // Because of <=, an offset on a boundary resolves to the earlier element.
                    // Example: with spans "abc" and "de", offset 3 gives "abc" with inlineOffset
                    // 3, and offset 4 gives "de" with inlineOffset 1.
                    if (offset <= (currentCount + elementLength))
                    {
                        inlineOffset = (offset - currentCount);
                        return element;
                    }
                    currentCount += elementLength;
                }
            }

            // Null when the offset lies beyond every inline.
            return null;
        }

        /// <summary>
        /// Gets the offset.
        /// </summary>
        /// <param name="inline">The inline.</param>
        /// <param name="index">The index.</param>
        /// <returns>The offset.</returns>
        internal int GetOffset(WInline inline, int index)
        {
            // With no inline, the index is returned unchanged as the paragraph offset.
            if (inline == null)
                return index;
            int offset = index;
            for (int i = 0; i < Inlines.Count; i++)
            {
                WInline currentInline = Inlines[i];
                // Adds the Length of every inline before the target, compared with ==; if the
                // target is not in Inlines, all lengths are added. Example: inlines of Length 3
                // and 2, the second as target and index 1 give 3 + 1 = 4.
                if (inline == currentInline)
                {
                    break;
                }
                offset += currentInline.Length;
            }
            return offset;
        }

        /// <summary>
        /// Destroys the widget.
        /// </summary>
        internal override void Dispose()
        {
            //Dispose child elements
            base.Dispose();

            //Clear inlines
            if (this.Inlines != null)
            {
                // Removing at i and stepping back keeps i at 0, so the list empties front to back,
                // each inline removed before it is disposed.
                for (int i = 0; i < this.Inlines.Count; i++)
                {
                    WInline inline = this.Inlines[i];
                    this.Inlines.RemoveAt(i);
                    inline.Dispose();
                    i--;
                }
                this.Inlines = null;
            }
            // Each format is disposed and set to null, so a repeated Dispose skips it.
            if (this.CharacterFormat != null)
            {
                this.CharacterFormat.Dispose();
                this.CharacterFormat = null;
            }
            if (this.ParagraphFormat != null)
            {
                this.ParagraphFormat.Dispose();
                this.ParagraphFormat = null;
            }
        }

        #endregion

        #region Paragraph Converter Class

        /// <summary>
        /// Converts body json to sfdt format.
        /// </summary>
        public class ParagraphConverter : JsonConverter<WParagraph>
        {
            /// <inheritdoc/>
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WParagraph).IsAssignableFrom(typeToConvert);
            }
            /// <inheritdoc/>
            public override WParagraph Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Skip the reading which serializes the values.
                throw new NotSupportedException();
            }

            /// <inheritdoc/>
            public override void Write(Utf8JsonWriter writer, WParagraph paragraph, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                // Keys come from the table selected by WordDocument.KeyIndex. Each format is
                // written only when HasValue reports a set value.
                if (paragraph.CharacterFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, paragraph.CharacterFormat, typeof(WCharacterFormat), options);
                }

                if (paragraph.ParagraphFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, paragraph.ParagraphFormat, typeof(WParagraphFormat), options);
                }

                // The inline list is always written, so an empty paragraph still carries an empty
                // array.
                writer.WritePropertyName(KeyWords.InlinesProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, paragraph.Inlines, typeof(List<WInline>), options);
                writer.WriteEndObject();
            }
        }

        #endregion
    }
}
