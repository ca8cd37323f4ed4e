// Stand-in for the maker's Word document library: writes the document model as .docx. The
// package, its parts and the WordprocessingML come from DocumentFormat.OpenXml; this class only
// maps the model onto them (units: the model holds points, WordprocessingML twentieths of a
// point, half points for font sizes, eighths for border widths and EMUs for drawings).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Syncfusion.Drawing;
using W = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace Syncfusion.DocIO.DLS
{
    internal partial class DocxWriter
    {
        private readonly WordDocument document;
        private MainDocumentPart mainPart;
        private readonly Dictionary<string, int> bookmarkIds = new Dictionary<string, int>();
        private readonly Dictionary<string, int> commentIds = new Dictionary<string, int>();
        private readonly List<WComment> comments = new List<WComment>();
        private readonly List<WFootnote> footnotes = new List<WFootnote>();
        private readonly List<WFootnote> endnotes = new List<WFootnote>();
        private readonly Dictionary<string, int> listIds = new Dictionary<string, int>();
        private readonly Dictionary<Revision, int> revisionIds = new Dictionary<Revision, int>();
        private uint drawingId;
        private readonly Dictionary<(StyleType, string), string> styleIds = new Dictionary<(StyleType, string), string>();

        internal DocxWriter(WordDocument document)
        {
            this.document = document;
        }

        internal void Write(Stream stream)
        {
            using (WordprocessingDocument package = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document, true))
            {
                mainPart = package.AddMainDocumentPart();
                AssignStyleIds();
                WriteNumbering();
                W.Body body = new W.Body();
                List<WSection> sections = document.Sections.OfType<WSection>().ToList();
                for (int i = 0; i < sections.Count; i++)
                {
                    List<OpenXmlElement> blocks = WriteBlocks(sections[i].Body).ToList();
                    W.SectionProperties sectPr = WriteSectionProperties(sections[i]);
                    if (i < sections.Count - 1)
                    {
                        // A section other than the last ends with a paragraph that carries its properties.
                        W.Paragraph last = blocks.LastOrDefault() as W.Paragraph;
                        if (last == null)
                        {
                            last = new W.Paragraph();
                            blocks.Add(last);
                        }
                        W.ParagraphProperties pPr = last.ParagraphProperties ?? last.PrependChild(new W.ParagraphProperties());
                        pPr.Append(sectPr);
                    }
                    body.Append(blocks);
                    if (i == sections.Count - 1)
                    {
                        body.Append(sectPr);
                    }
                }
                mainPart.Document = new W.Document(body);
                WriteStyles();
                WriteSettings();
                WriteComments();
                WriteNotes();
                mainPart.Document.Save();
            }
        }

        #region Blocks

        private IEnumerable<OpenXmlElement> WriteBlocks(WTextBody textBody)
        {
            foreach (Entity entity in textBody.ChildEntities)
            {
                if (entity is WParagraph)
                {
                    yield return WriteParagraph((WParagraph)entity);
                }
                else if (entity is WTable)
                {
                    yield return WriteTable((WTable)entity);
                }
                else if (entity is BlockContentControl)
                {
                    BlockContentControl control = (BlockContentControl)entity;
                    W.SdtBlock sdt = new W.SdtBlock(WriteContentControlProperties(control.ContentControlProperties));
                    W.SdtContentBlock content = new W.SdtContentBlock(WriteBlocks(control.TextBody));
                    if (!content.HasChildren)
                    {
                        content.Append(new W.Paragraph());
                    }
                    sdt.Append(content);
                    yield return sdt;
                }
            }
        }

        private W.Paragraph WriteParagraph(WParagraph paragraph)
        {
            W.Paragraph p = new W.Paragraph();
            W.ParagraphProperties pPr = new W.ParagraphProperties();
            if (!string.IsNullOrEmpty(paragraph.StyleName))
            {
                pPr.Append(new W.ParagraphStyleId { Val = StyleIdOf(paragraph.StyleName, StyleType.ParagraphStyle) });
            }
            AppendParagraphFormat(pPr, paragraph.ParagraphFormat, paragraph.ListFormat);
            List<OpenXmlElement> markProps = RunPropertyElements(paragraph.BreakCharacterFormat, false).ToList();
            if (markProps.Count > 0)
            {
                pPr.Append(new W.ParagraphMarkRunProperties(markProps));
            }
            if (pPr.HasChildren)
            {
                p.Append(pPr);
            }
            if (!string.IsNullOrEmpty(paragraph.ParaId))
            {
                p.ParagraphId = paragraph.ParaId;
            }
            p.Append(WriteItems(paragraph.Items));
            return p;
        }

        private IEnumerable<OpenXmlElement> WriteItems(IEnumerable<Entity> items)
        {
            foreach (Entity item in items)
            {
                foreach (OpenXmlElement element in WriteItem(item))
                {
                    yield return element;
                }
            }
        }

        private IEnumerable<OpenXmlElement> WriteItem(Entity item)
        {
            if (item is WCheckBox || item is WTextFormField || item is WDropDownFormField)
            {
                WFormField field = (WFormField)item;
                yield return Run(field.CharacterFormat, new W.FieldChar(WriteFormFieldData(field)) { FieldCharType = W.FieldCharValues.Begin });
                yield return Run(field.CharacterFormat, new W.FieldCode(" " + FormFieldCode(field) + " ") { Space = SpaceProcessingModeValues.Preserve });
            }
            else if (item is WField)
            {
                WField field = (WField)item;
                yield return Run(field.CharacterFormat, new W.FieldChar { FieldCharType = W.FieldCharValues.Begin });
                yield return Run(field.CharacterFormat, new W.FieldCode(field.FieldCode ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve });
            }
            else if (item is WFieldMark)
            {
                WFieldMark mark = (WFieldMark)item;
                yield return Run(mark.CharacterFormat, new W.FieldChar { FieldCharType = mark.Type == FieldMarkType.FieldSeparator ? W.FieldCharValues.Separate : W.FieldCharValues.End });
            }
            else if (item is WTextRange)
            {
                WTextRange range = (WTextRange)item;
                yield return TrackRevisions(range.RevisionsInternal, range.CharacterFormat, TextElement(range.Text, IsDeleted(range.RevisionsInternal, range.CharacterFormat)));
            }
            else if (item is Break)
            {
                Break br = (Break)item;
                W.Break element = new W.Break();
                if (br.BreakType == BreakType.PageBreak)
                {
                    element.Type = W.BreakValues.Page;
                }
                else if (br.BreakType == BreakType.ColumnBreak)
                {
                    element.Type = W.BreakValues.Column;
                }
                else if (br.BreakType == BreakType.TextWrappingBreak)
                {
                    element.Type = W.BreakValues.TextWrapping;
                    element.Clear = ClearOf(br.CharacterFormat.BreakClear);
                }
                yield return TrackRevisions(br.RevisionsInternal, br.CharacterFormat, element);
            }
            else if (item is BookmarkStart)
            {
                BookmarkStart start = (BookmarkStart)item;
                W.BookmarkStart element = new W.BookmarkStart { Name = start.Name, Id = BookmarkId(start.Name).ToString(CultureInfo.InvariantCulture) };
                if (start.ColumnFirst >= 0)
                {
                    element.ColumnFirst = start.ColumnFirst;
                }
                if (start.ColumnLast >= 0)
                {
                    element.ColumnLast = start.ColumnLast;
                }
                yield return element;
            }
            else if (item is BookmarkEnd)
            {
                yield return new W.BookmarkEnd { Id = BookmarkId(((BookmarkEnd)item).Name).ToString(CultureInfo.InvariantCulture) };
            }
            else if (item is EditableRangeStart)
            {
                EditableRangeStart start = (EditableRangeStart)item;
                W.PermStart element = new W.PermStart { Id = ParseId(start.Id) };
                if (!string.IsNullOrEmpty(start.SingleUser))
                {
                    element.Ed = start.SingleUser;
                }
                if (!string.IsNullOrEmpty(start.EdGrp))
                {
                    element.EditorGroup = new EnumValue<W.RangePermissionEditingGroupValues>(new W.RangePermissionEditingGroupValues(start.EdGrp));
                }
                if (start.FirstColumn >= 0)
                {
                    element.ColumnFirst = start.FirstColumn;
                }
                if (start.LastColumn >= 0)
                {
                    element.ColumnLast = start.LastColumn;
                }
                yield return element;
            }
            else if (item is EditableRangeEnd)
            {
                yield return new W.PermEnd { Id = ParseId(((EditableRangeEnd)item).Id) };
            }
            else if (item is WCommentMark)
            {
                WCommentMark mark = (WCommentMark)item;
                string id = CommentId(mark.CommentId);
                if (mark.Type == CommentMarkType.CommentStart)
                {
                    yield return new W.CommentRangeStart { Id = id };
                }
                else
                {
                    yield return new W.CommentRangeEnd { Id = id };
                }
            }
            else if (item is WComment)
            {
                WComment comment = (WComment)item;
                comments.Add(comment);
                yield return new W.Run(new W.CommentReference { Id = CommentId(comment.Format.TagBkmk) });
            }
            else if (item is WFootnote)
            {
                WFootnote note = (WFootnote)item;
                List<OpenXmlElement> rPr = RunPropertyElements(note.MarkerCharacterFormat, true).ToList();
                if (!rPr.Any(e => e is W.VerticalTextAlignment))
                {
                    rPr.Add(new W.VerticalTextAlignment { Val = W.VerticalPositionValues.Superscript });
                }
                W.Run run = new W.Run(new W.RunProperties(rPr));
                if (note.FootnoteType == FootnoteType.Endnote)
                {
                    endnotes.Add(note);
                    run.Append(new W.EndnoteReference { Id = endnotes.Count, CustomMarkFollows = note.IsAutoNumbered ? null : OnOff(true) });
                }
                else
                {
                    footnotes.Add(note);
                    run.Append(new W.FootnoteReference { Id = footnotes.Count, CustomMarkFollows = note.IsAutoNumbered ? null : OnOff(true) });
                }
                if (!note.IsAutoNumbered && !string.IsNullOrEmpty(note.CustomMarker))
                {
                    run.Append(new W.Text(note.CustomMarker));
                }
                yield return run;
            }
            else if (item is WPicture)
            {
                WPicture picture = (WPicture)item;
                if (picture.ImageBytes != null && picture.ImageBytes.Length > 0)
                {
                    yield return TrackRevisions(picture.RevisionsInternal, picture.CharacterFormat, WritePicture(picture));
                }
            }
            else if (item is InlineContentControl)
            {
                InlineContentControl control = (InlineContentControl)item;
                W.SdtRun sdt = new W.SdtRun(WriteContentControlProperties(control.ContentControlProperties));
                sdt.Append(new W.SdtContentRun(WriteItems(control.ParagraphItems)));
                yield return sdt;
            }
            else if (item is Shape)
            {
                // A shape's own drawing is not written; the text of its text box is kept in place.
                foreach (WParagraph paragraph in ((Shape)item).TextBody.Paragraphs)
                {
                    // Items from every text-box paragraph go straight into the host paragraph.
                    // Paragraph breaks and paragraph formatting inside the text box are lost,
                    // while DocIO itself keeps them as separate paragraphs inside the shape's text
                    // box content.
                    foreach (OpenXmlElement element in WriteItems(paragraph.Items))
                    {
                        yield return element;
                    }
                }
            }
            else if (item is WChart)
            {
                OpenXmlElement chart = WriteChart((WChart)item);
                if (chart != null)
                {
                    yield return chart;
                }
            }
        }

        private static OpenXmlElement TextElement(string text, bool deleted)
        {
            return deleted ? new W.DeletedText(text ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve } : new W.Text(text ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve };
        }

        private static bool IsDeleted(List<Revision> revisions, WCharacterFormat format)
        {
            return revisions.Any(r => r.RevisionType == RevisionType.Deletions) || format.IsDeleteRevision;
        }

        private W.Run Run(WCharacterFormat format, params OpenXmlElement[] content)
        {
            W.Run run = new W.Run();
            List<OpenXmlElement> rPr = format == null ? new List<OpenXmlElement>() : RunPropertyElements(format, true).ToList();
            if (rPr.Count > 0)
            {
                run.Append(new W.RunProperties(rPr));
            }
            run.Append(content);
            return run;
        }

        /// <summary>Wraps the run in an insertion or deletion mark when its revisions say so.</summary>
        private OpenXmlElement TrackRevisions(List<Revision> revisions, WCharacterFormat format, OpenXmlElement content)
        {
            W.Run run = Run(format, content);
            Revision revision = revisions.FirstOrDefault(r => r.RevisionType == RevisionType.Insertions || r.RevisionType == RevisionType.Deletions);
            if (revision == null)
            {
                if (format.IsDeleteRevision)
                {
                    return new W.DeletedRun(run) { Id = NextRevisionId(null), Author = format.AuthorName ?? "Unknown", Date = format.RevDateTime };
                }
                if (format.IsInsertRevision)
                {
                    return new W.InsertedRun(run) { Id = NextRevisionId(null), Author = format.AuthorName ?? "Unknown", Date = format.RevDateTime };
                }
                return run;
            }
            if (revision.RevisionType == RevisionType.Deletions)
            {
                return new W.DeletedRun(run) { Id = NextRevisionId(revision), Author = revision.Author, Date = revision.Date };
            }
            return new W.InsertedRun(run) { Id = NextRevisionId(revision), Author = revision.Author, Date = revision.Date };
        }

        private string NextRevisionId(Revision revision)
        {
            int id = revisionIds.Count + 1;
            if (revision != null)
            {
                if (revisionIds.TryGetValue(revision, out int known))
                {
                    return known.ToString(CultureInfo.InvariantCulture);
                }
                revisionIds[revision] = id;
            }
            else
            {
                revisionIds[new Revision(RevisionType.None, null, DateTime.MinValue, null)] = id;
            }
            return id.ToString(CultureInfo.InvariantCulture);
        }

        private int BookmarkId(string name)
        {
            if (!bookmarkIds.TryGetValue(name ?? string.Empty, out int id))
            {
                id = bookmarkIds.Count;
                bookmarkIds[name ?? string.Empty] = id;
            }
            return id;
        }

        private string CommentId(string tag)
        {
            if (!commentIds.TryGetValue(tag ?? string.Empty, out int id))
            {
                id = commentIds.Count;
                commentIds[tag ?? string.Empty] = id;
            }
            return id.ToString(CultureInfo.InvariantCulture);
        }

        private static int ParseId(string id)
        {
            return int.TryParse(id, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : Math.Abs((id ?? string.Empty).GetHashCode());
        }

        private static W.BreakTextRestartLocationValues ClearOf(BreakClearType clear)
        {
            switch (clear)
            {
                case BreakClearType.Left: return W.BreakTextRestartLocationValues.Left;
                case BreakClearType.Right: return W.BreakTextRestartLocationValues.Right;
                case BreakClearType.All: return W.BreakTextRestartLocationValues.All;
                default: return W.BreakTextRestartLocationValues.None;
            }
        }

        private static string FormFieldCode(WFormField field)
        {
            if (field is WCheckBox)
            {
                return "FORMCHECKBOX";
            }
            return field is WDropDownFormField ? "FORMDROPDOWN" : "FORMTEXT";
        }

        private static W.FormFieldData WriteFormFieldData(WFormField field)
        {
            W.FormFieldData data = new W.FormFieldData(new W.FormFieldName { Val = field.Name ?? string.Empty }, new W.Enabled { Val = field.Enabled }, new W.CalculateOnExit { Val = false });
            if (!string.IsNullOrEmpty(field.Help))
            {
                data.Append(new W.HelpText { Type = W.InfoTextValues.Text, Val = field.Help });
            }
            if (!string.IsNullOrEmpty(field.StatusBarHelp))
            {
                data.Append(new W.StatusText { Type = W.InfoTextValues.Text, Val = field.StatusBarHelp });
            }
            if (field is WCheckBox)
            {
                WCheckBox box = (WCheckBox)field;
                W.CheckBox checkBox = new W.CheckBox();
                if (box.SizeType == CheckBoxSizeType.Exactly)
                {
                    checkBox.Append(new W.FormFieldSize { Val = (box.CheckBoxSize * 2).ToString(CultureInfo.InvariantCulture) });
                }
                else
                {
                    checkBox.Append(new W.AutomaticallySizeFormField());
                }
                checkBox.Append(new W.DefaultCheckBoxFormFieldState { Val = box.DefaultCheckBoxValue });
                checkBox.Append(new W.Checked { Val = box.Checked });
                data.Append(checkBox);
            }
            else if (field is WDropDownFormField)
            {
                WDropDownFormField dropDown = (WDropDownFormField)field;
                W.DropDownListFormField list = new W.DropDownListFormField(new W.DropDownListSelection { Val = dropDown.DropDownSelectedIndex });
                foreach (string entry in dropDown.DropDownItems)
                {
                    list.Append(new W.ListEntryFormField { Val = entry });
                }
                data.Append(list);
            }
            else
            {
                WTextFormField text = (WTextFormField)field;
                W.TextInput input = new W.TextInput(new W.TextBoxFormFieldType { Val = TextInputType(text.Type) });
                if (!string.IsNullOrEmpty(text.DefaultText))
                {
                    input.Append(new W.DefaultTextBoxFormFieldString { Val = text.DefaultText });
                }
                if (text.MaximumLength > 0)
                {
                    input.Append(new W.MaxLength { Val = (short)Math.Min(text.MaximumLength, short.MaxValue) });
                }
                string format = text.Type == TextFormFieldType.RegularText ? TextFormatName(text.TextFormat) : text.StringFormat;
                if (!string.IsNullOrEmpty(format))
                {
                    input.Append(new W.Format { Val = format });
                }
                data.Append(input);
            }
            return data;
        }

        private static W.TextBoxFormFieldValues TextInputType(TextFormFieldType type)
        {
            switch (type)
            {
                case TextFormFieldType.NumberText: return W.TextBoxFormFieldValues.Number;
                case TextFormFieldType.DateText: return W.TextBoxFormFieldValues.Date;
                case TextFormFieldType.CurrentDateText: return W.TextBoxFormFieldValues.CurrentDate;
                case TextFormFieldType.CurrentTimeText: return W.TextBoxFormFieldValues.CurrentTime;
                case TextFormFieldType.Calculation: return W.TextBoxFormFieldValues.Calculated;
                default: return W.TextBoxFormFieldValues.Regular;
            }
        }

        private static string TextFormatName(TextFormat format)
        {
            switch (format)
            {
                case TextFormat.Uppercase: return "UPPERCASE";
                case TextFormat.Lowercase: return "LOWERCASE";
                case TextFormat.FirstCapital: return "FIRST CAPITAL";
                case TextFormat.Titlecase: return "TITLE CASE";
                default: return null;
            }
        }

        #endregion
    }
}
