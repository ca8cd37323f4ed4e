/*
 * Represents one element of a paragraph's run sequence and handles navigation between neighbouring
 * elements, including into and out of inline content controls and across paragraph boundaries.
 * Navigation reaches the list that holds the inline through Paragraph.Inlines, so Paragraph must
 * be set first. An inline nested in a WInlineContentControl is not in that list, which gives
 * IndexInOwner -1 and routes lookups through the owning control. The converter writes each inline
 * with its concrete type's contract and cannot read JSON back.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using Syncfusion.Blazor.DocumentEditor;

namespace Syncfusion.Blazor.DocumentEditor
{
    [JsonConverter(typeof(WInline.InlineConverter<WInline>))]
    internal abstract class WInline
    {
        #region constructor
        internal WInline()
        {
            this.CharacterFormat = new WCharacterFormat();
            this.RevisionIds = new List<string>();
        }
        #endregion
        #region fields
        internal WCharacterFormat CharacterFormat { get; set; }
        internal List<string> RevisionIds { get; set; }
        /// <summary>
        /// Set to null by Dispose, after which members that walk the paragraph throw
        /// NullReferenceException.
        /// </summary>
        internal WParagraph Paragraph { get; set; }
        internal List<WInline> OwnerChild
        {
            get
            {
                return this.Paragraph.Inlines;
            }
        }

        /// <summary>
        /// -1 when the inline is not a direct child of the paragraph; GetInlines and
        /// GetContentControlInline take that to mean it sits inside a content control.
        /// </summary>
        internal int IndexInOwner
        {
            get
            {
                List<WInline> inlines = this.OwnerChild;
                if (inlines != null)
                    return inlines.IndexOf(this);
                return -1;
            }
        }

        /// <summary>
        /// A span counts its characters and any other inline counts as one, so a span "abc" gives
        /// 3, a shape gives 1, and a span with null Text also gives 1.
        /// </summary>
        internal int Length
        {
            get
            {
                WSpan span = this as WSpan;
                if (span != null && span.Text != null)
                    return span.Text.Length;
                return 1;
            }
        }

        /// <summary>
        /// Returns the next sibling, or for the last inline the first inline of the following block
        /// when that block is a paragraph with content; any other block or an empty paragraph gives
        /// null. For [a, b, c], a gives b and c crosses into the next paragraph.
        /// </summary>
        internal WInline NextWidget
        {
            get
            {
                List<WInline> inlines = this.OwnerChild;
                if (inlines != null)
                {
                    int index = this.IndexInOwner;
                    if (index != -1 && index < inlines.Count - 1)
                        return inlines[index + 1];
                    if (index == inlines.Count - 1)
                    {
                        WBlock block = this.Paragraph.NextWidget;
                        if (block != null && block is WParagraph && ((WParagraph)block).Inlines.Count > 0)
                            return ((WParagraph)block).Inlines[0];
                    }
                }

                return null;
            }
        }

        internal object NextValidElementForTracking
        {
            get
            {
                // After the last inline the paragraph itself is returned, instead of the next
                // paragraph's first inline that NextWidget would give.
                if (this.IndexInOwner == this.OwnerChild.Count - 1)
                    return this.Paragraph;
                return this.NextWidget;
            }
        }

        internal object PreviousValidElementForTracking
        {
            get
            {
                List<WInline> inlines = this.OwnerChild;
                if (inlines != null)
                {
                    int index = this.IndexInOwner;
                    if (index > 0)
                        return inlines[index - 1];
                    // The first inline yields the preceding paragraph object itself, not its last
                    // inline; nested inlines with index -1 give null.
                    if (index == 0)
                    {
                        WBlock block = this.Paragraph.PreviousWidget;
                        if (block != null && block is WParagraph)
                            return block as WParagraph;
                    }
                }

                return null;
            }
        }
        #endregion
        #region methods
        /// <summary>
        /// Scans only the paragraph's top-level inlines, so an inline nested two controls deep
        /// finds no owner and gets null.
        /// </summary>
        internal WInlineContentControl GetInlineOwner()
        {
            foreach (WInline inline in this.Paragraph.Inlines)
            {
                if (inline is WInlineContentControl && (inline as WInlineContentControl).Inlines.Contains(this))
                    return inline as WInlineContentControl;
            }

            return null;
        }

        /// <summary>
        /// Returns the list that holds this inline: the paragraph's list for direct children, the
        /// owning control's list for nested ones, and the paragraph's list again when no owner is
        /// found.
        /// </summary>
        internal List<WInline> GetInlines()
        {
            if (this.IndexInOwner != -1)
                return this.Paragraph.Inlines;
            else
            {
                foreach (WInline inline in this.Paragraph.Inlines)
                {
                    if (inline is WInlineContentControl && (inline as WInlineContentControl).Inlines.Contains(this))
                        return (inline as WInlineContentControl).Inlines;
                }
            }

            return this.Paragraph.Inlines;
        }
        
        /// <summary>
        /// Walks forward within one paragraph, entering and leaving content controls. For [t1,
        /// cc{x, y}, t2]: t1 gives cc, cc gives x, x gives y, and y has no sibling, so the scan
        /// below finds cc and returns t2. If cc were last, y would give null, because this walk
        /// never moves to another paragraph.
        /// </summary>
        internal WInline GetNextInlineWidget()
        {
            List<WInline> inlines = this.GetInlines();
            if (inlines != null && inlines.Count > 0)
            {
                WInline inline = WInline.GetNextWidget(inlines, this);
                if (inline != null)
                    return inline;
            }
            if (this.Paragraph != null && this.Paragraph.Inlines != null)
            {
                foreach (WInline wInline in this.Paragraph.Inlines)
                {
                    if (wInline is WInlineContentControl)
                    {
                        WInlineContentControl control = wInline as WInlineContentControl;
                        if (control.Inlines.Contains(this))
                        {
                            int ind = this.Paragraph.Inlines.IndexOf(control); 
                            if (ind < this.Paragraph.Inlines.Count - 1)
                                return this.Paragraph.Inlines[ind + 1];
                            else
                                return null;
                        }

                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A non-empty content control yields its first child before its sibling, which is how the
        /// walk enters controls; an empty control moves on to the next sibling.
        /// </summary>
        private static WInline GetNextWidget(List<WInline> blocks, WInline inline)
        {
            int index = blocks.IndexOf(inline);
            if (index != -1)
            {
                if (blocks[index] is WInlineContentControl && (blocks[index] as WInlineContentControl).Inlines.Count > 0)
                    return (blocks[index] as WInlineContentControl).Inlines[0];

                else if (index < blocks.Count - 1)
                    return blocks[index + 1];
            }

            return null;
        }

        internal WInlineContentControl GetContentControlInline()
        {
            if (this.IndexInOwner != -1)
                return null;
            else
            {
                foreach (WInline inline in this.Paragraph.Inlines)
                {
                    if (inline is WInlineContentControl && (inline as WInlineContentControl).Inlines.Contains(this))
                        return inline as WInlineContentControl;
                }
            }
            return null;
        }

        /// <summary>
        /// Does not remove the inline from the list that holds it; RevisionIds is emptied but stays
        /// non-null.
        /// </summary>
        internal virtual void Dispose()
        {
            if (this.CharacterFormat != null)
            {
                this.CharacterFormat.Dispose();
                this.CharacterFormat = null;
            }
            this.RevisionIds.Clear();
            this.Paragraph = null;
        }

        public class InlineConverter<T> : JsonConverter<T> where T : WInline
        {
            public override bool CanConvert(System.Type typeToConvert)
            {
                return typeof(WInline).IsAssignableFrom(typeToConvert);
            }
            public override T Read(ref Utf8JsonReader reader, System
                .Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, T inline,
               JsonSerializerOptions options)
            {
                // Field and comment characters, including any subclasses, use those types'
                // contracts; other inlines use their runtime type so their own converter runs.
                // Passing WInline instead would re-enter this converter.
                if (inline is WFieldCharacter)
                    JsonSerializer.Serialize(writer, inline, typeof(WFieldCharacter), options);
                else if (inline is WCommentCharacter)
                    JsonSerializer.Serialize(writer, inline, typeof(WCommentCharacter), options);
                else
                    JsonSerializer.Serialize(writer, inline, inline.GetType(), options);
            }
        }
        #endregion
    }
}
