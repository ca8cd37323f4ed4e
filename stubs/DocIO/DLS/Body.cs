// Stand-in for the maker's Word document library: sections, text bodies, paragraphs and tables,
// built from the document editor's (042) calls.
using System.Collections.Generic;
using Syncfusion.Drawing;

namespace Syncfusion.DocIO.DLS
{
    public interface IWSection : IEntity
    {
        WTextBody Body { get; }
        WPageSetup PageSetup { get; }
        SectionBreakCode BreakCode { get; set; }
        WHeadersFooters HeadersFooters { get; }
        Column AddColumn(float width, float spacing);
    }

    public class WSection : Entity, IWSection
    {
        public WSection(WordDocument document) : base(document)
        {
            Body = new WTextBody(document, this);
            PageSetup = new WPageSetup();
            HeadersFooters = new WHeadersFooters(document, this);
            Columns = new List<Column>();
            BreakCode = SectionBreakCode.NewPage;
        }

        public WTextBody Body { get; private set; }
        public WPageSetup PageSetup { get; private set; }
        public SectionBreakCode BreakCode { get; set; }
        public WHeadersFooters HeadersFooters { get; private set; }
        public List<Column> Columns { get; private set; }

        public Column AddColumn(float width, float spacing)
        {
            Column column = new Column { Width = width, Space = spacing };
            Columns.Add(column);
            return column;
        }
    }

    public class Column
    {
        public float Width { get; set; }
        public float Space { get; set; }
    }

    public class MarginsF
    {
        public float Left { get; set; }
        public float Right { get; set; }
        public float Top { get; set; }
        public float Bottom { get; set; }
    }

    /// <summary>Page size, margins, numbering and columns of a section, in points.</summary>
    public class WPageSetup
    {
        public WPageSetup()
        {
            PageSize = new SizeF(612, 792);
            Margins = new MarginsF { Left = 72, Right = 72, Top = 72, Bottom = 72 };
            HeaderDistance = 36;
            FooterDistance = 36;
            InitialFootnoteNumber = 1;
            InitialEndnoteNumber = 1;
            EndnoteNumberFormat = FootEndNoteNumberFormat.LowerCaseRoman;
            NumberOfColumns = 1;
            EqualColumnWidth = true;
            PageStartingNumber = 1;
        }

        public SizeF PageSize { get; set; }
        public MarginsF Margins { get; private set; }
        public bool DifferentFirstPage { get; set; }
        public bool DifferentOddAndEvenPages { get; set; }
        public bool Bidi { get; set; }
        public float HeaderDistance { get; set; }
        public float FooterDistance { get; set; }
        public FootEndNoteNumberFormat FootnoteNumberFormat { get; set; }
        public FootnoteRestartIndex RestartIndexForFootnotes { get; set; }
        public FootEndNoteNumberFormat EndnoteNumberFormat { get; set; }
        public EndnoteRestartIndex RestartIndexForEndnote { get; set; }
        public int InitialFootnoteNumber { get; set; }
        public int InitialEndnoteNumber { get; set; }
        public PageNumberStyle PageNumberStyle { get; set; }
        public bool EqualColumnWidth { get; set; }
        public bool DrawLinesBetweenCols { get; set; }
        public int NumberOfColumns { get; set; }
        public bool RestartPageNumbering { get; set; }
        public int PageStartingNumber { get; set; }
    }

    public class WHeadersFooters
    {
        internal WHeadersFooters(WordDocument document, WSection section)
        {
            Header = new HeaderFooter(document, section);
            Footer = new HeaderFooter(document, section);
            FirstPageHeader = new HeaderFooter(document, section);
            FirstPageFooter = new HeaderFooter(document, section);
            EvenHeader = new HeaderFooter(document, section);
            EvenFooter = new HeaderFooter(document, section);
        }

        public HeaderFooter Header { get; private set; }
        public HeaderFooter Footer { get; private set; }
        public HeaderFooter FirstPageHeader { get; private set; }
        public HeaderFooter FirstPageFooter { get; private set; }
        public HeaderFooter EvenHeader { get; private set; }
        public HeaderFooter EvenFooter { get; private set; }
    }

    /// <summary>A body of blocks: a section's body, a cell, a header, a comment, a note.</summary>
    public class WTextBody : Entity
    {
        public WTextBody(WordDocument document, Entity owner) : base(document)
        {
            Owner = owner;
            ChildEntities = new EntityCollection(this);
        }

        public EntityCollection ChildEntities { get; private set; }

        public IEnumerable<WParagraph> Paragraphs { get { return Of<WParagraph>(); } }

        /// <summary>
        /// Builds a new list on each call, so adding a table to it or removing one leaves the body
        /// unchanged, whereas DocIO's Tables collection reflects the body's tables as they are.
        /// </summary>
        public List<WTable> Tables { get { return new List<WTable>(Of<WTable>()); } }

        public WParagraph LastParagraph
        {
            get
            {
                for (int i = ChildEntities.Count - 1; i >= 0; i--)
                {
                    if (ChildEntities[i] is WParagraph)
                    {
                        return (WParagraph)ChildEntities[i];
                    }
                }
                return null;
            }
        }

        public WParagraph AddParagraph()
        {
            WParagraph paragraph = new WParagraph(Document);
            ChildEntities.Add(paragraph);
            return paragraph;
        }

        public WTable AddTable()
        {
            WTable table = new WTable(Document);
            ChildEntities.Add(table);
            return table;
        }

        public BlockContentControl AddBlockContentControl(ContentControlType type)
        {
            BlockContentControl control = new BlockContentControl(Document, type);
            ChildEntities.Add(control);
            return control;
        }

        private IEnumerable<T> Of<T>() where T : Entity
        {
            foreach (Entity entity in ChildEntities)
            {
                if (entity is T)
                {
                    yield return (T)entity;
                }
            }
        }
    }

    public class HeaderFooter : WTextBody
    {
        internal HeaderFooter(WordDocument document, WSection section) : base(document, section)
        {
        }

        /// <summary>True when the slot takes its content from the previous section.</summary>
        public bool LinkToPrevious { get; set; }
    }

    public class WParagraph : TextBodyItem
    {
        public WParagraph(WordDocument document) : base(document)
        {
            Items = new EntityCollection(this);
            ParagraphFormat = new WParagraphFormat(document, this);
            BreakCharacterFormat = new WCharacterFormat(document, this);
            ListFormat = new WListFormat(document, this);
        }

        public EntityCollection Items { get; private set; }

        public EntityCollection ChildEntities { get { return Items; } }

        public Entity LastItem { get { return Items.LastItem; } }

        public WParagraphFormat ParagraphFormat { get; private set; }

        /// <summary>The format of the paragraph mark.</summary>
        public WCharacterFormat BreakCharacterFormat { get; private set; }

        public WListFormat ListFormat { get; private set; }

        public string StyleName { get; private set; }

        /// <summary>The paragraph id (w14:paraId) that comments refer to.</summary>
        public string ParaId { get; set; }

        public void ApplyStyle(string styleName)
        {
            StyleName = styleName;
        }

        public string Text
        {
            get
            {
                var text = new System.Text.StringBuilder();
                foreach (Entity item in Items)
                {
                    if (item is WTextRange && !(item is WField))
                    {
                        text.Append(((WTextRange)item).Text);
                    }
                }
                return text.ToString();
            }
        }

        public IWTextRange AppendText(string text)
        {
            WTextRange range = new WTextRange(Document) { Text = text };
            Items.Add(range);
            return range;
        }

        public Break AppendBreak(BreakType type)
        {
            Break item = new Break(Document, type);
            Items.Add(item);
            return item;
        }

        public BookmarkStart AppendBookmarkStart(string name)
        {
            BookmarkStart item = new BookmarkStart(Document, name);
            Items.Add(item);
            return item;
        }

        public BookmarkEnd AppendBookmarkEnd(string name)
        {
            BookmarkEnd item = new BookmarkEnd(Document, name);
            Items.Add(item);
            return item;
        }

        public WFieldMark AppendFieldMark(FieldMarkType type)
        {
            WFieldMark item = new WFieldMark(Document, type);
            Items.Add(item);
            return item;
        }

        public EditableRangeEnd AppendEditableRangeEnd(string id)
        {
            EditableRangeEnd item = new EditableRangeEnd(Document, id);
            Items.Add(item);
            return item;
        }

        public IWPicture AppendPicture(byte[] imageBytes)
        {
            WPicture picture = new WPicture(Document);
            picture.LoadImage(imageBytes);
            Items.Add(picture);
            return picture;
        }

        /// <summary>An SVG picture with the raster image shown where SVG is not read.</summary>
        public IWPicture AppendPicture(byte[] svgBytes, byte[] imageBytes)
        {
            WPicture picture = (WPicture)AppendPicture(imageBytes);
            picture.SvgData = svgBytes;
            return picture;
        }

        public Shape AppendShape(AutoShapeType type, float width, float height)
        {
            Shape shape = new Shape(Document, type) { Width = width, Height = height };
            Items.Add(shape);
            return shape;
        }

        public WChart AppendChart(float width, float height)
        {
            WChart chart = new WChart(Document) { Width = width, Height = height };
            Items.Add(chart);
            return chart;
        }

        public IInlineContentControl AppendInlineContentControl(ContentControlType type)
        {
            InlineContentControl control = new InlineContentControl(Document, type);
            Items.Add(control);
            return control;
        }
    }

    public interface IWTable
    {
        RowFormat TableFormat { get; }
        WordDocument Document { get; }
        string Title { get; set; }
        string Description { get; set; }
        WTableRow LastRow { get; }
        WTableCell LastCell { get; }
        List<WTableRow> Rows { get; }
        WTableRow AddRow(bool isCopyFormat, bool autoPopulateCells);
    }

    public class WTable : TextBodyItem, IWTable
    {
        public WTable(WordDocument document) : base(document)
        {
            Rows = new List<WTableRow>();
            TableFormat = new RowFormat(document, this);
            DocxTableFormat = new DocxTableFormat();
        }

        public List<WTableRow> Rows { get; private set; }
        public RowFormat TableFormat { get; private set; }
        public DocxTableFormat DocxTableFormat { get; private set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool HasOnlyParagraphs { get; set; }
        public WTableRow LastRow { get { return Rows.Count > 0 ? Rows[Rows.Count - 1] : null; } }

        public WTableCell LastCell
        {
            get
            {
                WTableRow row = LastRow;
                return row != null && row.Cells.Count > 0 ? row.Cells[row.Cells.Count - 1] : null;
            }
        }

        public void ApplyStyle(string styleName)
        {
            DocxTableFormat.StyleName = styleName;
        }

        /// <summary>Adds an empty row; the flags ask for the previous row's formats and cells, which are not copied here.</summary>
        public WTableRow AddRow(bool isCopyFormat, bool autoPopulateCells)
        {
            WTableRow row = new WTableRow(Document) { OwnerTable = this, Owner = this };
            Rows.Add(row);
            return row;
        }
    }

    public class DocxTableFormat
    {
        public string StyleName { get; set; }
    }

    public class WTableRow : Entity
    {
        public WTableRow(WordDocument document) : base(document)
        {
            Cells = new List<WTableCell>();
            RowFormat = new RowFormat(document, this);
        }

        public List<WTableCell> Cells { get; private set; }
        public RowFormat RowFormat { get; private set; }
        public TableRowHeightType HeightType { get; set; }
        public WTable OwnerTable { get; internal set; }
        public RowContentControl ContentControl { get; set; }

        /// <summary>Adds an empty cell; the flag asks for the previous cell's format, which is not copied here.</summary>
        public WTableCell AddCell(bool isCopyFormat)
        {
            WTableCell cell = new WTableCell(Document) { OwnerRow = this, Owner = this };
            Cells.Add(cell);
            return cell;
        }
    }

    public class WTableCell : WTextBody
    {
        public WTableCell(WordDocument document) : base(document, null)
        {
            CellFormat = new CellFormat(document, this);
            GridSpan = 1;
        }

        public CellFormat CellFormat { get; private set; }
        public float Width { get; set; }
        public WTableRow OwnerRow { get; internal set; }
        public short GridSpan { get; set; }
        public CellContentControl ContentControl { get; set; }
        internal bool HasPreferredWidth { get; private set; }

        /// <summary>Marks the cell as carrying its own preferred width, when one was given.</summary>
        internal void SetHasPreferredWidth()
        {
            HasPreferredWidth = CellFormat.PreferredWidth.WidthType != FtsWidth.None && CellFormat.PreferredWidth.WidthType != FtsWidth.Auto || CellFormat.PreferredWidth.Width > 0;
        }
    }
}
