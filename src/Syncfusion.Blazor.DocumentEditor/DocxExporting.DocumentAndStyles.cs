/*
 * Converts SFDT JSON text into a DocIO WordDocument. ConvertSfdtToDocIO parses the top-level
 * object and unwraps a compressed payload when needed. It then copies document-wide settings and
 * hands each part of the JSON (default formats, lists, styles, themes, comments, revisions, custom
 * XML, sections, notes, protection) to its own Serialize method in a fixed order. Every key lookup
 * goes through KeyWords arrays indexed by the static WordDocument.KeyIndex, which is set once per
 * call from the optimizeSfdt flag and so must be set before any other property is read. Comments,
 * revisions, custom XML parts, style names and comment paragraph ids are gathered in instance
 * fields keyed by their SFDT ids or names, and these fields are cleared and set to null at the end
 * of each conversion.
 */
#region Namespace
using System.Collections.Generic;
using System.IO;
using System;
using System.Text.Json;
using Syncfusion.Drawing;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIO;
using Syncfusion.OfficeChart;
#endregion

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Importing SFDT into DOCX.
    /// </summary>
    internal partial class DocxExporting
    {
        #region Importing SFDT into DOCX
        /// <summary>
        /// Exporting SFDT content into WordDocument.
        /// </summary>
        internal DocIO.DLS.WordDocument ConvertSfdtToDocIO(string sfdt)
        {
            // The input is first read as a flat map of top-level keys; nested values stay as JSON
            // elements, and the helpers below parse them again from their ToString text.
            var container = JsonSerializer.Deserialize<Dictionary<string, object>>(sfdt);
            // A container with exactly one key is treated as the compressed form. Its "sfdt" value
            // is Base64 text of a zip archive whose first item holds the real SFDT JSON, and that
            // JSON replaces both sfdt and container before any property is read.
            if (container.Count == 1)
            {
                MemoryStream stream = new MemoryStream(Convert.FromBase64String(container["sfdt"].ToString()));
                Compression.Zip.ZipArchive compressedArchive = new Compression.Zip.ZipArchive();
                compressedArchive.Open(stream, false);
                // Only the first archive item is read; any other items are ignored.
                StreamReader reader = new StreamReader(compressedArchive.Items[0].DataStream);
                sfdt = reader.ReadToEnd();
                stream.Close();
                compressedArchive.Close();
                reader.Close();
                container = JsonSerializer.Deserialize<Dictionary<string, object>>(sfdt);
            }
            // optimizeSfdt picks the key spelling. KeyIndex 1 makes every later KeyWords lookup
            // use the second entry of each array, and 0 uses the first. Because KeyIndex is
            // static, the value stays set after this method returns and is shared with any other
            // reader of it.
            if (container.ContainsKey("optimizeSfdt") && bool.Parse(container["optimizeSfdt"].ToString()))
            {
                WordDocument.KeyIndex = 1;
            }
            else
            {
                WordDocument.KeyIndex = 0;
            }
            // Each block below is optional, and an absent key leaves the DocIO default untouched.
            DocIO.DLS.WordDocument document = new DocIO.DLS.WordDocument();
            if (container.ContainsKey(KeyWords.AllowHyphensInBookmarkNamesProperty[WordDocument.KeyIndex]))
            {
                document.Settings.AllowHyphensInBookmarkNames = Helper.ParseBoolValue(container[KeyWords.AllowHyphensInBookmarkNamesProperty[WordDocument.KeyIndex]].ToString());
            }
            if (container.ContainsKey(KeyWords.DefaultTabWidthProperty[WordDocument.KeyIndex]))
            {
                // The tab width is read as a plain number from the JSON text, so "36" becomes 36f.
                document.DefaultTabWidth = float.Parse(container[KeyWords.DefaultTabWidthProperty[WordDocument.KeyIndex]].ToString());
            }
            if (container.ContainsKey(KeyWords.ImagesProperty[WordDocument.KeyIndex]))
            {
                // The image map is stored on the instance rather than applied here, and it stays
                // there until the cleanup at the end of this method.
                this.images = JsonSerializer.Deserialize<Dictionary<long, List<string>>>(container[KeyWords.ImagesProperty[WordDocument.KeyIndex]].ToString());
            }
            if (container.ContainsKey(KeyWords.TrackChangesProperty[WordDocument.KeyIndex]))
            {
                document.TrackChanges = Helper.ParseBoolValue(container[KeyWords.TrackChangesProperty[WordDocument.KeyIndex]].ToString());
            }
            if (container.ContainsKey(KeyWords.DontUseHTMLParagraphAutoSpacingProperty[WordDocument.KeyIndex]))
            {
                document.DOP.Dop2000.Copts.DontUseHTMLParagraphAutoSpacing = Helper.ParseBoolValue(container[KeyWords.DontUseHTMLParagraphAutoSpacingProperty[WordDocument.KeyIndex]].ToString());
            }
            if (container.ContainsKey(KeyWords.AllowSpaceOfSameStyleInTableProperty[WordDocument.KeyIndex]))
            {
                document.DOP.Dop2000.Copts.AllowSpaceOfSameStyleInTable = Helper.ParseBoolValue(container[KeyWords.AllowSpaceOfSameStyleInTableProperty[WordDocument.KeyIndex]].ToString());
            }
            if (container.ContainsKey(KeyWords.AlignTablesRowByRowProperty[WordDocument.KeyIndex]))
            {
                document.DOP.Dop2000.Copts.AlignTablesRowByRow = Helper.ParseBoolValue(container[KeyWords.AlignTablesRowByRowProperty[WordDocument.KeyIndex]].ToString());
            }
            if (container.ContainsKey(KeyWords.FormFieldShadingProperty[WordDocument.KeyIndex]))
            {
                document.DOP.FormFieldShading = Helper.ParseBoolValue(container[KeyWords.FormFieldShadingProperty[WordDocument.KeyIndex]].ToString());
            }
            if (container.ContainsKey(KeyWords.CompatibilityModeProperty[WordDocument.KeyIndex]))
            {
                // With KeyIndex 1 the stored value first goes through
                // WordExportHelper.GetCompatibilityMode. Otherwise it must already be a
                // CompatibilityMode member name, since Enum.Parse throws on text that matches no
                // member.
                document.Settings.CompatibilityMode = (CompatibilityMode)Enum.Parse(typeof(CompatibilityMode), WordDocument.KeyIndex == 1 ? WordExportHelper.GetCompatibilityMode(container[KeyWords.CompatibilityModeProperty[WordDocument.KeyIndex]].ToString()) : container[KeyWords.CompatibilityModeProperty[WordDocument.KeyIndex]].ToString());
            }
            if (container.ContainsKey(KeyWords.BackgroundProperty[WordDocument.KeyIndex]))
            {
                var background = JsonSerializer.Deserialize<Dictionary<string, string>>(container[KeyWords.BackgroundProperty[WordDocument.KeyIndex]].ToString());
                if (background.ContainsKey(KeyWords.ColorProperty[WordDocument.KeyIndex]))
                {
                    string color = background[KeyWords.ColorProperty[WordDocument.KeyIndex]];
                    // GetRgbCode normalises the stored colour. Its "empty" result maps to
                    // Color.Empty instead of being parsed as a colour.
                    color = GetRgbCode(color);
                    if (color == "empty")
                    {
                        document.Background.Color = Color.Empty;
                    }
                    else
                    {
                        document.Background.Color = HelperMethods.GetColor(color);
                    }
                }
            }
            if (container.ContainsKey(KeyWords.FontSubstitutionTableProperty[WordDocument.KeyIndex]))
            {
                document.FontSubstitutionTable = JsonSerializer.Deserialize<Dictionary<string, string>>(container[KeyWords.FontSubstitutionTableProperty[WordDocument.KeyIndex]].ToString());
            }
            // The document defaults are built on fresh format objects. SerializeCharacterformat is
            // given the object that holds the character format entry, not the entry itself, which
            // is the same calling pattern used for styles below.
            if (container.ContainsKey(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]))
            {
                document.DefCharFormat = new DocIO.DLS.WCharacterFormat(document);
                SerializeCharacterformat(container, document.DefCharFormat);
            }
            if (container.ContainsKey(KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex]))
            {
                document.DefParaFormat = new DocIO.DLS.WParagraphFormat(document);
                SerializeParagraphFormat(container, document.DefParaFormat);
            }
            // Lists come before styles, and both come before sections, so list and style
            // definitions are already in the document when SerializeSection runs.
            if (container.ContainsKey(KeyWords.ListsProperty[WordDocument.KeyIndex]))
            {
                SerializeList(container, document);
            }
            if (container.ContainsKey(KeyWords.StylesProperty[WordDocument.KeyIndex]))
            {
                SerializeStyles(container[KeyWords.StylesProperty[WordDocument.KeyIndex]], document);
            }
            if (container.ContainsKey(KeyWords.ThemesProperty[WordDocument.KeyIndex]))
            {
                SerializeThemes(container[KeyWords.ThemesProperty[WordDocument.KeyIndex]], document);
            }
            // Comments, revisions and custom XML parts are loaded into their id-keyed fields
            // before SerializeSection runs, so those maps are already filled when body content is
            // built. Passing null as parentParaId marks these entries as top-level comments.
            if (container.ContainsKey(KeyWords.CommentsProperty[WordDocument.KeyIndex]))
            {
                SerializeComments(container[KeyWords.CommentsProperty[WordDocument.KeyIndex]], null, document);
            }
            if (container.ContainsKey(KeyWords.RevisionsProperty[WordDocument.KeyIndex]))
            {
                SerializeRevisions(container[KeyWords.RevisionsProperty[WordDocument.KeyIndex]], document);
            }
            if (container.ContainsKey(KeyWords.CustomXmlProperty[WordDocument.KeyIndex]))
            {
                SerializeXml(container[KeyWords.CustomXmlProperty[WordDocument.KeyIndex]], document);
            }
            if (container.ContainsKey(KeyWords.SectionsProperty[WordDocument.KeyIndex]))
            {
                SerializeSection(container[KeyWords.SectionsProperty[WordDocument.KeyIndex]], document);
            }
            // Footnote and endnote settings are read after the sections. Both calls take the whole
            // container, and the flag picks which key is read.
            if (container.ContainsKey(KeyWords.FootnotesProperty[WordDocument.KeyIndex]))
            {
                SerializeFootAndEndnotes(container, document, true);
            }
            if (container.ContainsKey(KeyWords.EndnotesProperty[WordDocument.KeyIndex]))
            {
                SerializeFootAndEndnotes(container, document, false);
            }
            if (container.ContainsKey(KeyWords.ProtectionTypeProperty[WordDocument.KeyIndex]))
            {
                SerializeDocumentProtection(container, document);
            }

            // Per-conversion state is cleared and set to null here, so comment ids, style names,
            // the image map and the other lookups of this document are not kept after the result
            // is returned. The null checks let this run for fields that were never created.
            fieldBegin = null;
            if (listID != null)
            {
                listID.Clear();
                listID = null;
            }
            if (commentCollection != null)
            {
                commentCollection.Clear();
                commentCollection = null;
            }
            if (revisionCollection != null)
            {
                revisionCollection.Clear();
                revisionCollection = null;
            }
            if (customXmlPart != null)
            {
                customXmlPart.Clear();
                customXmlPart = null;
            }
            if (fieldBeginCollection != null)
            {
                fieldBeginCollection.Clear();
                fieldBeginCollection = null;
            }
            if (styleNames != null)
            {
                styleNames.Clear();
                styleNames = null;
            }
            if (images != null)
            {
                images.Clear();
                images = null;
            }
            if (uniqueCommentParaIds != null)
            {
                uniqueCommentParaIds.Clear();
                uniqueCommentParaIds = null;
            }
            return document;
        }
        /// <summary>
        /// Serialize footnotes and endnotes
        /// </summary>
        /// <param name="data">Footnote data</param>
        /// <param name="document">footnote document object</param>
        /// <param name="isForFootnote">Footnote</param>
        private void SerializeFootAndEndnotes(Dictionary<string, object> data, DocIO.DLS.WordDocument document, bool isForFootnote)
        {
            // Footnotes and endnotes share one layout in SFDT, so the flag only chooses the source
            // key and the target, document.Footnotes or document.Endnotes.
            Dictionary<string, object> footnotes;
            if (isForFootnote)
            {
                footnotes = JsonSerializer.Deserialize<Dictionary<string, object>>(data[KeyWords.FootnotesProperty[WordDocument.KeyIndex]].ToString());
            }
            else
            {
                footnotes = JsonSerializer.Deserialize<Dictionary<string, object>>(data[KeyWords.EndnotesProperty[WordDocument.KeyIndex]].ToString());
            }
            // Each of the three parts (separator, continuation separator, continuation notice) is
            // a list of block objects. Only entries with a paragraph or character format are
            // serialised and assigned, and each assignment replaces the previous one, so in a
            // separator list with two formatted entries the second becomes the separator.
            if (footnotes.ContainsKey(KeyWords.SeparatorProperty[WordDocument.KeyIndex]))
            {
                var seperators = JsonSerializer.Deserialize<List<object>>(footnotes[KeyWords.SeparatorProperty[WordDocument.KeyIndex]].ToString());
                for (int i = 0; i < seperators.Count; i++)
                {
                    // A text body is created for every entry, but it is discarded unused when the
                    // entry has neither format key.
                    WTextBody textbody = new WTextBody(document, document.Owner);
                    var textobj = JsonSerializer.Deserialize<Dictionary<string, object>>(seperators[i].ToString());
                    if (textobj.ContainsKey(KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex]) || textobj.ContainsKey(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]))
                    {
                        SerializeParagraph(textobj, textbody);
                        if (isForFootnote)
                        {
                            document.Footnotes.Separator = textbody;
                        }
                        else
                        {
                            document.Endnotes.Separator = textbody;
                        }
                    }
                }
            }
            // The continuation separator follows the same rule: the last formatted entry wins.
            if (footnotes.ContainsKey(KeyWords.ContinuationSeparatorProperty[WordDocument.KeyIndex]))
            {
                var continueseperators = JsonSerializer.Deserialize<List<object>>(footnotes[KeyWords.ContinuationSeparatorProperty[WordDocument.KeyIndex]].ToString());
                for (int i = 0; i < continueseperators.Count; i++)
                {
                    WTextBody textbody = new WTextBody(document, document.Owner);
                    var textobj = JsonSerializer.Deserialize<Dictionary<string, object>>(continueseperators[i].ToString());
                    if (textobj.ContainsKey(KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex]) || textobj.ContainsKey(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]))
                    {
                        SerializeParagraph(textobj, textbody);
                        if (isForFootnote)
                        {
                            document.Footnotes.ContinuationSeparator = textbody;
                        }
                        else
                        {
                            document.Endnotes.ContinuationSeparator = textbody;
                        }
                    }
                }
            }
            // The continuation notice follows the same rule: the last formatted entry wins.
            if (footnotes.ContainsKey(KeyWords.ContinuationNoticeProperty[WordDocument.KeyIndex]))
            {
                var continuenotice = JsonSerializer.Deserialize<List<object>>(footnotes[KeyWords.ContinuationNoticeProperty[WordDocument.KeyIndex]].ToString());
                for (int i = 0; i < continuenotice.Count; i++)
                {
                    WTextBody textbody = new WTextBody(document, document.Owner);
                    var textobj = JsonSerializer.Deserialize<Dictionary<string, object>>(continuenotice[i].ToString());
                    if (textobj.ContainsKey(KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex]) || textobj.ContainsKey(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]))
                    {
                        SerializeParagraph(textobj, textbody);
                        if (isForFootnote)
                        {
                            document.Footnotes.ContinuationNotice = textbody;
                        }
                        else
                        {
                            document.Endnotes.ContinuationNotice = textbody;
                        }
                    }
                }
            }
        }
        #region Comments Serializing
        /// <summary>
        /// Serialize comments
        /// </summary>
        /// <param name="data">comments data</param>
        /// <param name="parentParaId">parent para Id</param>
        /// <param name="document">word document</param>
        private void SerializeComments(object data, string parentParaId, DocIO.DLS.WordDocument document)
        {
            // Comments arrive as a JSON array. Replies are nested inside their parent and handled
            // by the recursive call below, which receives the parent's paragraph id.
            var comments = JsonSerializer.Deserialize<List<object>>(data.ToString());
            for (int i = 0; i < comments.Count; i++)
            {
                var comment = JsonSerializer.Deserialize<Dictionary<string, object>>(comments[i].ToString());
                // A comment whose id is already in commentCollection is skipped entirely, replies
                // included, so a repeated id keeps its first occurrence. commentCollection must be
                // non-null when this runs.
                if (!commentCollection.ContainsKey(comment[KeyWords.CommentIdProperty[WordDocument.KeyIndex]].ToString()))
                {
                    DocIO.DLS.WComment wComment = new DocIO.DLS.WComment(document);
                    // One generated hex id ties together the comment, its extended record and its
                    // last paragraph.
                    wComment.Format.TagBkmk = GenerateCommentParaId();
                    if (comment.ContainsKey(KeyWords.AuthorProperty[WordDocument.KeyIndex]))
                    {
                        wComment.Format.User = comment[KeyWords.AuthorProperty[WordDocument.KeyIndex]].ToString();
                    }
                    if (comment.ContainsKey(KeyWords.InitialProperty[WordDocument.KeyIndex]))
                    {
                        wComment.Format.UserInitials = comment[KeyWords.InitialProperty[WordDocument.KeyIndex]].ToString();
                    }
                    // The date key is read without a presence check, so every comment object must
                    // carry it.
                    wComment.Format.DateTime = GetDateTime(comment[KeyWords.DateProperty[WordDocument.KeyIndex]]);
                    if (comment.ContainsKey(KeyWords.BlocksProperty[WordDocument.KeyIndex]))
                    {
                        // Body blocks go into the comment's own text body before the paragraph id
                        // is stamped, so the id lands on the last paragraph of that content.
                        SerializeBlocks(comment[KeyWords.BlocksProperty[WordDocument.KeyIndex]], wComment.TextBody);
                    }
                    // The comment is registered under its SFDT id before its replies are
                    // processed.
                    commentCollection.Add(comment[KeyWords.CommentIdProperty[WordDocument.KeyIndex]].ToString(), wComment);
                    // One WCommentExtended per comment is appended to CommentsEx in visiting
                    // order, so a parent's record always comes before the records of its replies.
                    DocIO.DLS.WCommentExtended commentex = new DocIO.DLS.WCommentExtended();
                    document.CommentsEx.Add(commentex);
                    commentex.ParaId = wComment.Format.TagBkmk;
                    // Recording the id stops GenerateCommentParaId from handing it out again
                    // during this conversion.
                    if (!uniqueCommentParaIds.Contains(wComment.Format.TagBkmk))
                    {
                        uniqueCommentParaIds.Add(wComment.Format.TagBkmk);
                    }

                    DocIO.DLS.WParagraph paragraph = null;
                    // A comment with no blocks gets an empty paragraph so that the paragraph id
                    // has a paragraph to go on.
                    if (wComment.TextBody.ChildEntities.Count > 0)
                        paragraph = wComment.TextBody.LastParagraph;
                    else
                        paragraph = wComment.TextBody.AddParagraph();

                    if (paragraph != null)
                    {
                        paragraph.ParaId = commentex.ParaId;
                    }
                    // Only replies receive a parent id, because top-level calls pass null.
                    if (!string.IsNullOrEmpty(parentParaId))
                    {
                        commentex.ParentParaId = wComment.ParentParaId = parentParaId;
                    }
                    if (comment.ContainsKey(KeyWords.ReplyCommentsProperty[WordDocument.KeyIndex]))
                    {
                        // Recursion depth follows the nesting of replies, and each reply gets this
                        // comment's ParaId as its parent.
                        SerializeComments(comment[KeyWords.ReplyCommentsProperty[WordDocument.KeyIndex]], commentex.ParaId, document);
                    }
                    // The resolved flag is set on this comment's extended record only; the replies
                    // keep their own records.
                    if (comment.ContainsKey(KeyWords.DoneProperty[WordDocument.KeyIndex]))
                    {
                        commentex.IsResolved = Helper.ParseBoolValue(comment[KeyWords.DoneProperty[WordDocument.KeyIndex]].ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Generates a random value.
        /// </summary>
        /// <returns>Returns a Para Id string.</returns>
        internal string GenerateCommentParaId()
        {
            // Each draw lies between 0 and int.MaxValue - 1 and is formatted as eight uppercase
            // hex digits, so ids run from 00000000 to 7FFFFFFE. For example, 255 becomes 000000FF.
            Random intIDrand = new Random();
            int intID = intIDrand.Next(0, int.MaxValue);
            string commentParaId = intID.ToString("X8");
            // The loop redraws until the id is absent from uniqueCommentParaIds. The method does
            // not record the id itself, so the caller must add it before asking for another one.
            while (uniqueCommentParaIds.Contains(commentParaId))
            {
                intID = intIDrand.Next(0, int.MaxValue);
                commentParaId = intID.ToString("X8");
            }
            return commentParaId;
        }

        #endregion

        #region Revisions Serializing
        /// <summary>
        /// Serialize revisions
        /// </summary>
        /// <param name="data">Revision data</param>
        /// <param name="document">word document</param>
        internal void SerializeRevisions(object data, DocIO.DLS.WordDocument document)
        {
            // Only entries with a revision type produce a DocIO revision, and all other entries
            // are skipped.
            var revisions = JsonSerializer.Deserialize<List<object>>(data.ToString());
            for (int i = 0; i < revisions.Count; i++)
            {
                var revision = JsonSerializer.Deserialize<Dictionary<string, object>>(revisions[i].ToString());
                if (revision.ContainsKey(KeyWords.RevisionTypeProperty[WordDocument.KeyIndex]))
                {
                    // A revision without an author gets the author "Unknown".
                    string author = "Unknown";
                    if (revision.ContainsKey(KeyWords.AuthorProperty[WordDocument.KeyIndex]))
                    {
                        author = revision[KeyWords.AuthorProperty[WordDocument.KeyIndex]].ToString();
                    }
                    // As with comments, every typed revision must carry a date.
                    DateTime date = GetDateTime(revision[KeyWords.DateProperty[WordDocument.KeyIndex]]);
                    // The SFDT type text is mapped by WordExportHelper.GetRevisionType and then
                    // converted to a DocIO RevisionType.
                    DocIO.DLS.RevisionType Type = GetDOCIORevisionType(WordExportHelper.GetRevisionType(revision[KeyWords.RevisionTypeProperty[WordDocument.KeyIndex]].ToString()));
                    // A revision is created in the document for every typed entry, even when its
                    // id has been seen before.
                    var revisionObj = document.CreateNewRevision(Type, author, date, null);
                    if (revision.ContainsKey(KeyWords.RevisionIdProperty[WordDocument.KeyIndex]))
                    {
                        revisionObj.Name = revision[KeyWords.RevisionIdProperty[WordDocument.KeyIndex]].ToString();
                    }
                    // The revision id is read here without a presence check, so each typed
                    // revision needs one. Only the first revision with a given id is kept in
                    // revisionCollection; later duplicates stay in the document but are not
                    // mapped.
                    if (!revisionCollection.ContainsKey(revision[KeyWords.RevisionIdProperty[WordDocument.KeyIndex]].ToString()))
                        revisionCollection.Add(revision[KeyWords.RevisionIdProperty[WordDocument.KeyIndex]].ToString(), revisionObj);
                }
            }
        }
        #endregion

        #region CustomXml Serializing
        /// <summary>
        /// Serialize custom XML
        /// </summary>
        /// <param name="data">CustomXML data</param>
        /// <param name="document">word document</param>
        internal void SerializeXml(object data, DocIO.DLS.WordDocument document)
        {
            // Every entry must have both the xml key and the item id key, because both are read
            // without checks.
            var customXMlPart = JsonSerializer.Deserialize<List<object>>(data.ToString());
            for (int i = 0; i < customXMlPart.Count; i++)
            {
                var custom = JsonSerializer.Deserialize<Dictionary<string, object>>(customXMlPart[i].ToString());
                string xml = custom[KeyWords.XmlProperty[WordDocument.KeyIndex]].ToString();
                string id = custom[KeyWords.ItemIDProperty[WordDocument.KeyIndex]].ToString();
                var item = new DocIO.DLS.CustomXMLPart(document);
                // The XML text is loaded into a new CustomXMLPart, and the part is then registered
                // under its id. Dictionary.Add throws on a repeated key, so item ids must be
                // unique within the array.
                item.LoadXML(xml);
                item.Id = id;
                customXmlPart.Add(id, item);
            }
        }
        #endregion
        #region Styles Serializing
        /// <summary>
        /// Serialize styles
        /// </summary>
        /// <param name="data">style data</param>
        /// <param name="document">word document</param>
        internal void SerializeStyles(object data, DocIO.DLS.WordDocument document)
        {
            // Styles are processed in array order, and each one is fully serialised before it is
            // added to document.Styles.
            var styles = JsonSerializer.Deserialize<List<object>>(data.ToString());
            for (int i = 0; i < styles.Count; i++)
            {
                var style = JsonSerializer.Deserialize<Dictionary<string, object>>(styles[i].ToString());
                // With KeyIndex 1 the type goes through GetStyleType first. The comparisons below
                // expect Paragraph, Character or Table, and a style of any other type is not
                // added.
                var styleType = WordDocument.KeyIndex == 1 ? WordExportHelper.GetStyleType(style[KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString()) : style[KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString();
                if (styleType == "Paragraph")
                {
                    DocIO.DLS.WParagraphStyle paragraphStyle = new DocIO.DLS.WParagraphStyle(document);
                    // Serialising before Add means the name chosen by CheckCustomStyle is already
                    // set when the style joins the collection.
                    SerializeParagraphStyle(style, paragraphStyle);
                    document.Styles.Add(paragraphStyle);
                }
                else if (styleType == "Character")
                {
                    WCharacterStyle characterStyle = new WCharacterStyle(document);
                    // When the document already has a DefaultParagraphFont character style and the
                    // incoming style is named "Default Paragraph Font",
                    // IsDefaultParagraphFontStyleDefined is set to false before the incoming style
                    // is added.
                    if ((document.Styles.FindByName("DefaultParagraphFont", characterStyle.StyleType) != null) && (style[KeyWords.NameProperty[WordDocument.KeyIndex]].ToString() == "Default Paragraph Font"))
                    {
                        document.IsDefaultParagraphFontStyleDefined = false;
                    }
                    SerializeCharacterStyle(style, characterStyle);
                    document.Styles.Add(characterStyle);
                }
                else if (styleType == "Table")
                {
                    DocIO.DLS.WTableStyle tableStyle = new DocIO.DLS.WTableStyle(document);
                    SerializeTableStyle(style, tableStyle);
                    document.Styles.Add(tableStyle);
                }
            }

        }
        #region Serializing table style
        /// <summary>
        /// Serialize table style
        /// </summary>
        /// <param name="tableStyle">table style data</param>
        /// <param name="dlsTableStyle">word document table style</param>
        internal void SerializeTableStyle(Dictionary<string, object> tableStyle, DocIO.DLS.WTableStyle dlsTableStyle)
        {
            // A repeated name and type pair gets a suffixed name, and NextStyle is copied only
            // when the original name is kept.
            string styleName = tableStyle[KeyWords.NameProperty[WordDocument.KeyIndex]].ToString();
            string newStyleName;
            if (CheckCustomStyle(styleName, dlsTableStyle.StyleType.ToString(), out newStyleName))
            {
                dlsTableStyle.Name = newStyleName;
            }
            else
            {
                dlsTableStyle.Name = styleName;
                if (tableStyle.ContainsKey(KeyWords.NextProperty[WordDocument.KeyIndex]))
                {
                    dlsTableStyle.NextStyle = tableStyle[KeyWords.NextProperty[WordDocument.KeyIndex]].ToString();
                }
            }
            if (tableStyle.ContainsKey(KeyWords.BasedOnProperty[WordDocument.KeyIndex]))
            {
                // ApplyBaseStyle runs only when there is no base style yet or the current base has
                // a different name.
                if (dlsTableStyle.BaseStyle == null || dlsTableStyle.BaseStyle.Name != tableStyle[KeyWords.BasedOnProperty[WordDocument.KeyIndex]].ToString())
                {
                    dlsTableStyle.ApplyBaseStyle(tableStyle[KeyWords.BasedOnProperty[WordDocument.KeyIndex]].ToString());
                }
            }
        }
        /// <summary>
        /// styleNames maps name + "_" + type to a counter of renamed copies. Example for a style
        /// named Title seen three times with type T: the first call adds Title_T with 0 and returns
        /// false. The second finds Title_T, builds Title_0, raises the counter to 1, finds no
        /// Title_0_T, adds it with 0 and returns true. The third call yields Title_1.
        /// </summary>
        private bool CheckCustomStyle(string styleName, string styleType, out string newstyleName)
        {
            newstyleName = null;
            // The loop repeats while the candidate name is itself taken. If a style literally
            // named Title_0 was registered earlier, the next duplicate of Title moves on to
            // Title_0_0.
            while (styleNames.ContainsKey(styleName + "_" + styleType))
            {
                string currentStyleName = styleName;
                newstyleName = styleName + "_" + styleNames[styleName + "_" + styleType].ToString();
                styleNames[currentStyleName + "_" + styleType] = styleNames[currentStyleName + "_" + styleType] + 1;
                styleName = newstyleName;
            }
            // Both branches record the final name with a zero counter, which reserves it for later
            // calls.
            if (newstyleName != null)
            {
                styleNames.Add(newstyleName + "_" + styleType, 0);
                return true;
            }
            else
            {
                styleNames.Add(styleName + "_" + styleType, 0);
                return false;
            }
        }
        #endregion
        #region Serializing Paragraph styles
        /// <summary>
        /// Serialize paragraph style
        /// </summary>
        /// <param name="parastyle">paragraph style data</param>
        /// <param name="dlsParagraphStyle">word document paragraph style</param>
        internal void SerializeParagraphStyle(Dictionary<string, object> parastyle, DocIO.DLS.WParagraphStyle dlsParagraphStyle)
        {
            // Paragraph styles use the same rename rule as table styles, and NextStyle is copied
            // only when the name is unchanged.
            string styleName = parastyle[KeyWords.NameProperty[WordDocument.KeyIndex]].ToString();
            string newStyleName;
            bool isBasedOnDefined = false;
            if (CheckCustomStyle(styleName, dlsParagraphStyle.StyleType.ToString(), out newStyleName))
            {
                dlsParagraphStyle.Name = newStyleName;
            }
            else
            {
                dlsParagraphStyle.Name = styleName;
                if (parastyle.ContainsKey(KeyWords.NextProperty[WordDocument.KeyIndex]))
                {
                    dlsParagraphStyle.NextStyle = parastyle[KeyWords.NextProperty[WordDocument.KeyIndex]].ToString();
                }
            }
            if (parastyle.ContainsKey(KeyWords.LinkProperty[WordDocument.KeyIndex]))
            {
                dlsParagraphStyle.LinkStyle = parastyle[KeyWords.LinkProperty[WordDocument.KeyIndex]].ToString();
            }
            if (parastyle.ContainsKey(KeyWords.BasedOnProperty[WordDocument.KeyIndex]))
            {
                isBasedOnDefined = true;
                // After ApplyBaseStyle, a base style whose name differs from the requested one is
                // renamed to match, so the stored base name equals the SFDT value.
                if (dlsParagraphStyle.BaseStyle == null || dlsParagraphStyle.BaseStyle.Name != parastyle[KeyWords.BasedOnProperty[WordDocument.KeyIndex]].ToString())
                {
                    dlsParagraphStyle.ApplyBaseStyle(parastyle[KeyWords.BasedOnProperty[WordDocument.KeyIndex]].ToString());
                    if (dlsParagraphStyle.BaseStyle.Name != parastyle[KeyWords.BasedOnProperty[WordDocument.KeyIndex]].ToString())
                    {
                        dlsParagraphStyle.BaseStyle.Name = parastyle[KeyWords.BasedOnProperty[WordDocument.KeyIndex]].ToString();
                    }
                }
            }
            // The list format sits inside the nested paragraph format object, so that object is
            // parsed here just for the list. The paragraph format itself is read through the style
            // object, after the base style has been applied.
            if (parastyle.ContainsKey(KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex]))
            {
                var paraFormatprop = JsonSerializer.Deserialize<Dictionary<string, object>>(parastyle[KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex]].ToString());
                if (paraFormatprop != null && paraFormatprop.ContainsKey(KeyWords.ListFormatProperty[WordDocument.KeyIndex]))
                {
                    SerializeListFormat(paraFormatprop, dlsParagraphStyle.ListFormat);
                }
                SerializeParagraphFormat(parastyle, dlsParagraphStyle.ParagraphFormat);
            }
            if (parastyle.ContainsKey(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]))
            {
                SerializeCharacterformat(parastyle, dlsParagraphStyle.CharacterFormat);
            }
            // A paragraph style with no basedOn in the data loses any base style it has at this
            // point, so only an explicit basedOn leaves a base in place.
            if (!isBasedOnDefined && dlsParagraphStyle.BaseStyle != null)
            {
                dlsParagraphStyle.RemoveBaseStyle();
            }
        }
        #endregion
        #region Serializing character styles
        /// <summary>
        /// Serialize char style.
        /// </summary>
        /// <param name="charstyle">char style data</param>
        /// <param name="dlsCharacterStyle">word document char style</param>
        internal void SerializeCharacterStyle(Dictionary<string, object> charstyle, WCharacterStyle dlsCharacterStyle)
        {
            // Character styles go through the same rename check, but they have no next style to
            // copy.
            string styleName = charstyle[KeyWords.NameProperty[WordDocument.KeyIndex]].ToString();
            string newStyleName;
            if (CheckCustomStyle(styleName, dlsCharacterStyle.StyleType.ToString(), out newStyleName))
            {
                dlsCharacterStyle.Name = newStyleName;
            }
            else
            {
                dlsCharacterStyle.Name = styleName;
            }
            if (charstyle.ContainsKey(KeyWords.LinkProperty[WordDocument.KeyIndex]))
            {
                dlsCharacterStyle.LinkStyle = charstyle[KeyWords.LinkProperty[WordDocument.KeyIndex]].ToString();
            }
            if (charstyle.ContainsKey(KeyWords.BasedOnProperty[WordDocument.KeyIndex]))
            {
                // The base is applied only when its current name differs from the basedOn value.
                if (dlsCharacterStyle.BaseStyle.Name != charstyle[KeyWords.BasedOnProperty[WordDocument.KeyIndex]].ToString())
                {
                    dlsCharacterStyle.ApplyBaseStyle(charstyle[KeyWords.BasedOnProperty[WordDocument.KeyIndex]].ToString());
                }
            }
            // Character formatting is read last, after the link and the base style have been set.
            if (charstyle.ContainsKey(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]))
            {
                SerializeCharacterformat(charstyle, dlsCharacterStyle.CharacterFormat);
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
