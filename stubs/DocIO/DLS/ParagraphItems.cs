// Stand-in for the maker's Word document library: the items of a paragraph (text, breaks,
// fields, bookmarks, editable ranges, comments, notes), built from the document editor's (042)
// calls.
using System;
using System.Collections.Generic;

namespace Syncfusion.DocIO.DLS
{
    public interface IWTextRange
    {
        string Text { get; set; }
        WCharacterFormat CharacterFormat { get; }
    }

    public class WTextRange : ParagraphItem, IWTextRange
    {
        public WTextRange(WordDocument document) : base(document)
        {
        }

        public virtual string Text { get; set; }

        public WCharacterFormat CharacterFormat { get { return ParaItemCharFormat; } }
    }

    public class Break : ParagraphItem
    {
        public Break(WordDocument document, BreakType type) : base(document)
        {
            BreakType = type;
            TextRange = new WTextRange(document);
        }

        public BreakType BreakType { get; private set; }

        /// <summary>The run that carries the break; it shares the break's character format.</summary>
        public WTextRange TextRange { get; private set; }

        public WCharacterFormat CharacterFormat { get { return TextRange.CharacterFormat; } }
    }

    /// <summary>A field begin; its text is the field code, which may arrive in several pieces.</summary>
    public class WField : WTextRange
    {
        public WField(WordDocument document) : base(document)
        {
        }

        public string FieldCode
        {
            get { return Text; }
            set { Text = value; }
        }

        public WFieldMark FieldSeparator { get; set; }
        public WFieldMark FieldEnd { get; set; }
    }

    public class WFormField : WField
    {
        public WFormField(WordDocument document) : base(document)
        {
            Enabled = true;
        }

        public string Name { get; set; }
        public bool Enabled { get; set; }
        public string Help { get; set; }
        public string StatusBarHelp { get; set; }
    }

    public class WTextFormField : WFormField
    {
        public WTextFormField(WordDocument document) : base(document)
        {
        }

        public TextFormFieldType Type { get; set; }
        public int MaximumLength { get; set; }
        public string DefaultText { get; set; }
        public TextFormat TextFormat { get; set; }
        public string StringFormat { get; set; }
    }

    public class WCheckBox : WFormField
    {
        public WCheckBox(WordDocument document) : base(document)
        {
            CheckBoxSize = 10;
        }

        public CheckBoxSizeType SizeType { get; set; }
        public int CheckBoxSize { get; set; }
        public bool DefaultCheckBoxValue { get; set; }
        public bool Checked { get; set; }
    }

    public class WDropDownFormField : WFormField
    {
        public WDropDownFormField(WordDocument document) : base(document)
        {
            DropDownItems = new List<string>();
        }

        public List<string> DropDownItems { get; private set; }
        public int DropDownSelectedIndex { get; set; }
    }

    public class WFieldMark : ParagraphItem
    {
        public WFieldMark(WordDocument document, FieldMarkType type) : base(document)
        {
            Type = type;
        }

        public FieldMarkType Type { get; private set; }

        public WCharacterFormat CharacterFormat { get { return ParaItemCharFormat; } }
    }

    public class BookmarkStart : ParagraphItem
    {
        public BookmarkStart(WordDocument document, string name) : base(document)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public short ColumnFirst { get; set; } = -1;
        public short ColumnLast { get; set; } = -1;
    }

    public class BookmarkEnd : ParagraphItem
    {
        public BookmarkEnd(WordDocument document, string name) : base(document)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public bool IsAfterParagraphMark { get; set; }
        public bool IsAfterRowMark { get; set; }
        public bool IsAfterCellMark { get; set; }
    }

    public class EditableRangeStart : ParagraphItem
    {
        public EditableRangeStart(WordDocument document, string id) : base(document)
        {
            Id = id;
        }

        public string Id { get; private set; }
        /// <summary>The editor group allowed to edit the range (w:edGrp).</summary>
        public string EdGrp { get; set; }
        /// <summary>The single user allowed to edit the range (w:ed).</summary>
        public string SingleUser { get; set; }
        public short FirstColumn { get; set; } = -1;
        public short LastColumn { get; set; } = -1;
    }

    public class EditableRangeEnd : ParagraphItem
    {
        public EditableRangeEnd(WordDocument document, string id) : base(document)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }

    public class CommentFormat
    {
        /// <summary>The id that ties the comment to its range marks.</summary>
        public string TagBkmk { get; set; }
        public string User { get; set; }
        public string UserInitials { get; set; }
        public DateTime DateTime { get; set; }
    }

    public class WComment : ParagraphItem
    {
        public WComment(WordDocument document) : base(document)
        {
            Format = new CommentFormat();
            TextBody = new WTextBody(document, this);
        }

        public CommentFormat Format { get; private set; }
        public WTextBody TextBody { get; private set; }
        public WCommentMark CommentRangeStart { get; set; }
        public WCommentMark CommentRangeEnd { get; set; }
        public string ParentParaId { get; set; }
    }

    public class WCommentMark : ParagraphItem
    {
        public WCommentMark(WordDocument document, string commentId) : this(document, commentId, CommentMarkType.CommentStart)
        {
        }

        public WCommentMark(WordDocument document, string commentId, CommentMarkType type) : base(document)
        {
            CommentId = commentId;
            Type = type;
        }

        public string CommentId { get; private set; }
        public CommentMarkType Type { get; private set; }
        public WComment Comment { get; set; }
    }

    /// <summary>The extended record of a comment: its paragraph, its parent and whether it is done.</summary>
    public class WCommentExtended
    {
        public string ParaId { get; set; }
        public string ParentParaId { get; set; }
        public bool IsResolved { get; set; }
    }

    public class WFootnote : ParagraphItem
    {
        public WFootnote(WordDocument document) : base(document)
        {
            TextBody = new WTextBody(document, this);
            MarkerCharacterFormat = new WCharacterFormat(document, this);
            IsAutoNumbered = true;
        }

        public FootnoteType FootnoteType { get; set; }
        public WCharacterFormat MarkerCharacterFormat { get; private set; }
        public WTextBody TextBody { get; private set; }
        public byte SymbolCode { get; set; }
        public string SymbolFontName { get; set; }
        public string CustomMarker { get; set; }
        public bool IsAutoNumbered { get; set; }
    }

    /// <summary>The separators of the document's footnotes or endnotes.</summary>
    public class WFootEndnoteSeparators
    {
        public WTextBody Separator { get; set; }
        public WTextBody ContinuationSeparator { get; set; }
        public WTextBody ContinuationNotice { get; set; }
    }
}
