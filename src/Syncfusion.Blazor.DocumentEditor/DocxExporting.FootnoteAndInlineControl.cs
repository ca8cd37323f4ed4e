/*
 * Converts client-side footnote and inline content control data, given as string-keyed
 * dictionaries, into DocIO objects added to a paragraph. Every key is looked up through a KeyWords
 * array indexed by WordDocument.KeyIndex. When that index is 1, type values are first mapped
 * through WordExportHelper before enum parsing. Both methods hand nested content, character
 * formats and revisions to other DocxExporting methods, so they follow the same rules as the rest
 * of the export.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Text.Json;
using Syncfusion.Compression.Zip;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.OfficeChart;

#endregion

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// The DocxExporting class is used to get client side data in the form of blocks and inlines.
    /// </summary>
    internal partial class DocxExporting
    {
#region Deserialize method

        /// <summary>
        /// Builds a footnote or endnote from the inline's type, marker format, body blocks and
        /// optional symbol or custom marker, and adds it to the paragraph.
        /// </summary>
        internal void SerializeFootnote(Dictionary<string, object>? inline, DocIO.DLS.WParagraph paragraph)
        {
            string footnoteType = WordDocument.KeyIndex == 1 ? WordExportHelper.GetFootnoteType(inline![KeyWords.FootnoteTypeProperty[WordDocument.KeyIndex]].ToString()!) : inline![KeyWords.FootnoteTypeProperty[WordDocument.KeyIndex]].ToString()!;
            // Enum.Parse throws if the mapped string matches no FootnoteType name.
            DocIO.DLS.FootnoteType noteType = (DocIO.DLS.FootnoteType)Enum.Parse(typeof(DocIO.DLS.FootnoteType), footnoteType);

            DocIO.DLS.WFootnote footnote = new DocIO.DLS.WFootnote(paragraph.Document);

            // Revisions are read from the inline here but applied only after the footnote is fully
            // built.
            List<Revision>? revisions = RetrieveItemRevisions(inline!);

            footnote.FootnoteType = noteType;

            // The footnote is attached to the paragraph before its marker format and body are
            // filled in.
            paragraph.ChildEntities.Add(footnote);
            SerializeCharacterformat(inline!, footnote.MarkerCharacterFormat);
            SerializeBlocks(inline![KeyWords.BlocksProperty[WordDocument.KeyIndex]], footnote.TextBody);
            if (inline.ContainsKey(KeyWords.SymbolCodeProperty[WordDocument.KeyIndex]))
            {
                // Byte.Parse throws for non-numeric text or values outside 0 to 255.
                footnote.SymbolCode = Byte.Parse(inline[KeyWords.SymbolCodeProperty[WordDocument.KeyIndex]].ToString()!);
            }

            if (inline.ContainsKey(KeyWords.SymbolFontNameProperty[WordDocument.KeyIndex]))
            {
                footnote.SymbolFontName = inline[KeyWords.SymbolFontNameProperty[WordDocument.KeyIndex]].ToString();
            }

            if (inline.ContainsKey(KeyWords.CustomMarkerProperty[WordDocument.KeyIndex]))
            {
                footnote.CustomMarker = inline[KeyWords.CustomMarkerProperty[WordDocument.KeyIndex]].ToString();
                // A custom marker replaces automatic numbering, so numbering is switched off only
                // when that key is present.
                footnote.IsAutoNumbered = false;
            }

            // Revision marks go on the footnote's paragraph-item character format, not on its
            // marker format.
            AddRevisionsToRange(footnote, revisions!, footnote.ParaItemCharFormat);
        }

        /// <summary>
        /// Creates an inline content control on the paragraph, copies its properties, revision
        /// marks and any XML binding, then fills its content.
        /// </summary>
        internal void SerializeInlineContentControl(Dictionary<string, object>? inline, DocIO.DLS.WParagraph paragraph, IInlineContentControl parentInlineContentControl)
        {
            ContentControlType contentControlType = ContentControlType.RichText;

            // The control's properties arrive as a nested JSON string, so they are deserialized a
            // second time.
            Dictionary<string, object>? dictionary = JsonSerializer.Deserialize<Dictionary<string, object>>(inline![KeyWords.ContentControlPropertiesProperty[WordDocument.KeyIndex]].ToString()!);
            contentControlType = (ContentControlType)Enum.Parse(typeof(ContentControlType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetContentControlType(dictionary![KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString()!) : dictionary![KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString()!);
            // Building block galleries are dropped: nothing is appended and their inline content
            // is lost.
            if (contentControlType == ContentControlType.BuildingBlockGallery)
            {
                return;
            }

            // Check boxes are written as rich text controls.
            if (contentControlType == ContentControlType.CheckBox)
            {
                contentControlType = ContentControlType.RichText;
            }

            IInlineContentControl contentControl = paragraph.AppendInlineContentControl(contentControlType);
            SerializeContentControlProperties(inline, contentControl.ContentControlProperties);

            if (inline.ContainsKey(KeyWords.AuthorNameProperty[WordDocument.KeyIndex]))
            {
                contentControl.BreakCharacterFormat.AuthorName = inline[KeyWords.AuthorNameProperty[WordDocument.KeyIndex]].ToString();
            }

            DateTime dateTime;
            // A missing or unparsable revision date leaves the default untouched rather than
            // failing.
            if (inline.ContainsKey(KeyWords.RevDateTimeProperty[WordDocument.KeyIndex]) && DateTime.TryParse(inline[KeyWords.RevDateTimeProperty[WordDocument.KeyIndex]].ToString(), out dateTime))
            {
                contentControl.BreakCharacterFormat.RevDateTime = dateTime;
            }

            if (inline.ContainsKey(KeyWords.IsInsertRevisionProperty[WordDocument.KeyIndex]))
            {
                contentControl.BreakCharacterFormat.IsInsertRevision = Helper.ParseBoolValue(inline[KeyWords.IsInsertRevisionProperty[WordDocument.KeyIndex]].ToString()!);
            }

            if (inline.ContainsKey(KeyWords.IsDeleteRevisionProperty[WordDocument.KeyIndex]))
            {
                contentControl.BreakCharacterFormat.IsDeleteRevision = Helper.ParseBoolValue(inline[KeyWords.IsDeleteRevisionProperty[WordDocument.KeyIndex]].ToString()!);
            }

            if (parentInlineContentControl != null)
            {
                // With a parent control, the new control is also added to the parent's items after
                // being appended to the paragraph.
                parentInlineContentControl.ParagraphItems.Add(contentControl);
            }

            // The mapping key is checked in the properties dictionary, but the mapping values are
            // read from the inline itself.
            if (dictionary.ContainsKey(KeyWords.XmlMappingProperty[WordDocument.KeyIndex]))
            {
                DocIO.DLS.XmlMapping xmlMapping = new DocIO.DLS.XmlMapping(paragraph!);
                SerializeXmlProperties(inline, xmlMapping);
                contentControl.ContentControlProperties.XmlMapping = xmlMapping;

                string storeId = contentControl.ContentControlProperties.XmlMapping.StoreItemID;

                // The control is bound to the XML part only when its store ID is already known.
                // Otherwise the mapping is kept without a bound part.
                if (customXmlPart!.ContainsKey(storeId))
                {
                    DocIO.DLS.CustomXMLPart xmlPart = customXmlPart[storeId];
                    string xpath = contentControl.ContentControlProperties.XmlMapping.XPath;
                    string prefix = contentControl.ContentControlProperties.XmlMapping.PrefixMapping;

                    contentControl.ContentControlProperties.XmlMapping.SetMapping(xpath, prefix, xmlPart);
                }
            }

            // A plain text control's first item is a text range holding the text of each inline that
            // has text, in order, and taking its character format, so the last one wins; other types
            // rebuild their inline content.
            if (contentControlType == ContentControlType.Text)
            {
                // The cast yields null if the first item is not a text range, and the later text
                // writes then throw.
                WTextRange? text = contentControl.ParagraphItems[0] as WTextRange;
                List<object>? inlineObjects = JsonSerializer.Deserialize<List<object>>(inline![KeyWords.InlinesProperty[WordDocument.KeyIndex]].ToString()!);
                for (int j = 0; j < inlineObjects!.Count; j++)
                {
                    Dictionary<string, object>? inlines = JsonSerializer.Deserialize<Dictionary<string, object>>(inlineObjects[j].ToString()!);
                    if (inlines!.ContainsKey(KeyWords.TextProperty[WordDocument.KeyIndex]))
                    {
                        // For example, inlines with text "Hello" and " world" give the single
                        // range "Hello world". Inlines without text, such as images, are skipped.
                        text!.Text += inlines[KeyWords.TextProperty[WordDocument.KeyIndex]].ToString();
                        SerializeCharacterformat(inlines, text!.CharacterFormat);
                    }
                }
            }
            else
            {
                // Every other control type rebuilds its inline items inside the control through
                // SerializeInlineParagraph.
                SerializeInlineParagraph(inline, paragraph, contentControl);
            }
        }
        #endregion
    }
}
