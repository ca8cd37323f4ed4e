/*
 * Defines the abstract base for block content, paragraphs and tables among them, that sits in a
 * container held in Owner. Navigation works off the owner's child list: OwnerChild picks the list
 * by owner type, IndexInOwner finds this block in it, and PreviousWidget and NextWidget step to
 * neighbours. On the way they step into block content controls and cross into adjacent sections at
 * the ends of a list. Section climbs through cells, rows, tables, footnotes, shapes and other
 * holders to the enclosing section, which GetContainerWidth uses for page geometry. Serialization
 * goes through BlockConverter, which hands each block to the converter of its concrete type;
 * reading throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Represents base class for WParagraph and WTable.
    /// </summary>
    [JsonConverter(typeof(BlockConverter<WBlock>))]
    internal abstract class WBlock
    {
        #region Properties

        /// <summary>
        /// Gets or sets the Owner of WordDocument.
        /// </summary>
        /// <value>The document.</value>
        internal object Owner { get; set; }

        /// <summary>
        /// Gets the left indent.
        /// </summary>
        /// <value>The left indent.</value>
        internal double LeftIndent
        {
            get
            {
                // Paragraphs take the indent from their paragraph format and tables from their
                // table format; any other block kind reports 0.
                if (this is WParagraph)
                    return (this as WParagraph).ParagraphFormat.LeftIndent;
                else if (this is WTable)
                    return (this as WTable).TableFormat.LeftIndent;
                return 0;
            }
        }

        /// <summary>
        /// Gets the Right indent.
        /// </summary>
        /// <value>The Right indent.</value>
        internal double RightIndent
        {
            get
            {
                // Only paragraphs carry a right indent here; tables and every other block kind
                // report 0.
                if (this is WParagraph)
                    return (this as WParagraph).ParagraphFormat.RightIndent;
                return 0;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is inside table.
        /// </summary>
        /// <value><c>true</c> if this instance is inside table; otherwise, <c>false</c>.</value>
        internal bool IsInsideTable
        {
            // True only when the direct owner is a cell. A block inside a content control that
            // sits in a cell has the control as owner, so it reports false.
            get { return this.Owner is WCell; }
        }

        /// <summary>
        /// Gets the TableCell.
        /// </summary>
        /// <value>The associated cell.</value>
        internal WCell AssociatedCell
        {
            get
            {
                // Returns null for any owner other than a cell, in line with IsInsideTable.
                if (this.Owner is WCell)
                    return this.Owner as WCell;
                else
                    return null;
            }
        }
               
        /// <summary>
        /// Gets the index.
        /// </summary>
        /// <value>The index.</value>
        internal int IndexInOwner
        {
            get
            {
                // IndexOf gives -1 when this block is not in the list. A null list, from an owner
                // of no recognised type, also gives -1, and PreviousWidget then returns null.
                List<WBlock> ownerChild = OwnerChild;
                if (ownerChild != null)
                    return ownerChild.IndexOf(this);
                return -1;
            }
        }

        /// <summary>
        /// Gets the previous element.
        /// </summary>
        /// <value>The previous element.</value>
        internal WBlock PreviousWidget
        {
            get
            {
                List<WBlock> ownerChild = OwnerChild;
                if (ownerChild != null)
                {
                    int index = IndexInOwner;
                    // A block content control neighbour is entered rather than returned, one level
                    // deep. The result is its last child, or the control itself when it has no
                    // blocks.
                    if (index > 0)
                    {
                        WBlock block = ownerChild[index - 1];
                        if (block is WBlockContentControl && (block as WBlockContentControl).Blocks.Count > 0)
                            return (block as WBlockContentControl).Blocks[(block as WBlockContentControl).Blocks.Count - 1];
                        return block;
                    }
                    else if (index == 0)
                    {
                        // At the start of a list inside a content control, the search continues
                        // from the control's own previous neighbour. If that yields nothing, or
                        // the owner is a cell, header/footer or other container, it falls back to
                        // the last block of the previous section.
                        if (this.Owner != null && this.Owner is WBlockContentControl)
                        {
                            WBlock block = (this.Owner as WBlock).PreviousWidget;
                            if (block != null)
                                return block;
                        }
                        if (this.Section != null)
                        {
                            WSection section = this.Section.PreviousWidget;
                            if (section != null)
                                return section.Blocks[section.Blocks.Count - 1];
                        }
                    }
                }
                // Null when there is no owner list, or no neighbour in the list, the enclosing
                // control or an adjacent section.
                return null;
            }
        }

        /// <summary>
        /// Gets the next element.
        /// </summary>
        /// <value>The next element.</value>
        internal WBlock NextWidget
        {
            get
            {
                List<WBlock> ownerChild = OwnerChild;
                if (ownerChild != null)
                {
                    int index = IndexInOwner;
                    // Mirrors PreviousWidget: a following content control with blocks yields its
                    // first child instead of itself.
                    if (index < ownerChild.Count - 1)
                    {
                        WBlock block = ownerChild[index + 1];
                        if (block is WBlockContentControl && (block as WBlockContentControl).Blocks.Count > 0)
                            return (block as WBlockContentControl).Blocks[0];
                        return block;
                    }
                    else if (index == ownerChild.Count - 1)
                    {
                        // At the end of the list the search moves to the enclosing control's next
                        // neighbour, then to the first block of the next section.
                        if (this.Owner != null && this.Owner is WBlockContentControl)
                        {
                            WBlock block = (this.Owner as WBlock).NextWidget;
                            if (block != null)
                                return block;
                        }
                        if (this.Section != null)
                        {
                            WSection section = this.Section.NextWidget;
                            if (section != null)
                                return section.Blocks[0];
                        }
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the owner child list.
        /// </summary>
        /// <value>The owner child list.</value>
        internal List<WBlock> OwnerChild
        {
            get
            {
                List<WBlock> ownerChildren = null;
                // Text frames keep their blocks in TextBody rather than Blocks. Owners of any
                // other type, including null, leave the result null.
                if (this.Owner is WSection)
                    ownerChildren = (this.Owner as WSection).Blocks;
                else if (this.Owner is WCell)
                    ownerChildren = (this.Owner as WCell).Blocks;
                else if (this.Owner is WHeaderFooter)
                    ownerChildren = (this.Owner as WHeaderFooter).Blocks;
                else if (this.Owner is WTextFrame)
                    ownerChildren = (this.Owner as WTextFrame).TextBody;
                else if (this.Owner is WFootnote)
                    ownerChildren = (this.Owner as WFootnote).Blocks;
                else if (this.Owner is WBlockContentControl)
                    ownerChildren = (this.Owner as WBlockContentControl).Blocks;
                return ownerChildren;
            }
        }

        /// <summary>
        /// Gets the section.
        /// </summary>
        /// <value>The section.</value>
        internal WSection Section
        {
            get
            {
                object owner = this.Owner;
                // Climbs the owner chain until a section is reached; an owner of none of these
                // types, including null, ends the climb and the result is null.
                while (!(owner is WSection))
                {
                    // Footnotes are followed through their Paragraph, as are shapes and group
                    // shapes. Paragraphs, header/footers and content controls jump straight to
                    // their own Section, and text frames, cells, rows and tables climb through
                    // Owner.
                    if (owner is WCell)
                        owner = (owner as WCell).Owner;
                    else if (owner is WRow)
                        owner = (owner as WRow).Owner;
                    else if (owner is WTable)
                        owner = (owner as WTable).Owner;
                    else if (owner is WFootnote)
                        owner = (owner as WFootnote).Paragraph;
                    else if (owner is WParagraph)
                        owner = (owner as WParagraph).Section;
                    else if (owner is WHeaderFooter)
                        owner = (owner as WHeaderFooter).Section;
                    else if (owner is WBlockContentControl)
                        owner = (owner as WBlockContentControl).Section;
                    else if (owner is WTextFrame)
                        owner = (owner as WTextFrame).Owner;
                    else if (owner is WShape)
                        owner = (owner as WShape).Paragraph;
                    else if (owner is WGroupshape)
                        owner = (owner as WGroupshape).Paragraph;
                    else
                        break;
                }
                return owner as WSection;

            }
            // Only a table, paragraph or header/footer owner is updated; for a table the section
            // replaces the table's Owner outright. With any other owner the assignment has no
            // effect.
            set
            {
                if (this.Owner is WTable)
                {
                    (this.Owner as WTable).Owner = value;
                }
                else if (this.Owner is WParagraph)
                {
                    (this.Owner as WParagraph).Section = value;
                }
                else if (this.Owner is WHeaderFooter)
                    (this.Owner as WHeaderFooter).Section = value;
            }
        }

        /// <summary>
        /// Gets the valid next element which used to track the comment.
        /// </summary>
        /// <value>The next element.</value>
        internal object NextValidElementForTracking
        {
            get
            {
                // NextWidget already steps into non-empty content controls. So the result is the
                // first inline of the next paragraph, or that paragraph itself when it has no
                // inlines, or the first row of a following table. Anything else, or a table with
                // no rows, gives null.
                WParagraph para = this.NextWidget as WParagraph;
                WTable table = this.NextWidget as WTable;
                if (para != null)
                {
                    if (para.Inlines.Count > 0)
                        return para.Inlines[0];
                    return this.NextWidget as WParagraph;
                }
                else if (table != null)
                {
                    if (table.Rows.Count > 0)
                        return table.Rows[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the valid previous element which used to track the comment.
        /// </summary>
        /// <value>The previous element.</value>
        internal object PreviousValidElementForTracking
        {
            get
            {
                // Unlike the next-element lookup, a paragraph answers with its own last inline. It
                // falls back to the previous paragraph only when it has no inlines.
                WParagraph para = this as WParagraph;
                WTable table = this as WTable;
                if (para != null)
                {
                    if (para.Inlines.Count > 0)
                        return para.Inlines[para.Inlines.Count - 1];
                    return this.PreviousWidget as WParagraph;
                }
                else if (table != null)
                {
                    // A table answers with the previous paragraph, or with the last row of a
                    // previous table; when there is neither, the result is null.
                    WParagraph previousPara = this.PreviousWidget as WParagraph;
                    WTable previousTable = this.PreviousWidget as WTable;
                    if (previousPara != null)
                        return previousPara;
                    else if (previousTable != null)
                    {
                        if (previousTable.Rows.Count > 0)
                            return previousTable.Rows[previousTable.Rows.Count - 1];
                    }
                }
                return null;
            }
        }

        #endregion

        internal double GetContainerWidth()
        {
            if (this.IsInsideTable)
            {
                var table = this as WTable;
                if (table != null && table.TableFormat.PreferredWidthType == 0)
                {
                    var tableWidth = 0d;
                    var columnSpan = AssociatedCell.CellFormat.ColumnSpan;
                    var columnIndex = AssociatedCell.Index;
                    if(tableWidth > 0d)
                    {
                        return tableWidth;
                    }
                }
                
                return 0d;
            }
            else
            {
                // Outside tables the width is the page width less both margins, plus an indent of
                // 0. Example: a 612-point page with 72-point margins gives 612 - (72 + 72) = 468.
                // Section must resolve to a section here.
                var format = Section.SectionFormat;
                var indent = 0d;
                return format.PageWidth - (format.LeftMargin + format.RightMargin) + indent;
            }
        }

        /// <summary>
        /// Destroys the widget.
        /// </summary>
        internal virtual void Dispose()
        {
            // Only the owner link is cleared here. Overrides such as WParagraph's call this first,
            // then release their own children and formats.
            this.Owner = null;
        }

        /// <summary>
        /// Converts body json to sfdt format.
        /// </summary>
        public class BlockConverter<T> : JsonConverter<T> where T : WBlock
        {
            /// <inheritdoc/>
            public override bool CanConvert(Type typeToConvert)
            {
                // Accepts WBlock and every type derived from it.
                return typeof(WBlock).IsAssignableFrom(typeToConvert);
            }
            /// <inheritdoc/>
            public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Skip the reading which serializes the values.
                throw new NotSupportedException();
            }

            /// <inheritdoc/>
            public override void Write(Utf8JsonWriter writer, T block, JsonSerializerOptions options)
            {
                // Serializing with the runtime type rather than T lets the converter attached to
                // the concrete class, such as ParagraphConverter or BlockContentControlConverter,
                // write the object. As a result, each element of a List<WBlock> comes out in its
                // own shape.
                JsonSerializer.Serialize(writer, block, block.GetType(), options);
            }
        }
    }
}
