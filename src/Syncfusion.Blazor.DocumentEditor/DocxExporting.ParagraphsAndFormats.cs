/*
 * Converts the editor's JSON document model into DocIO objects for table rows, section headers and
 * footers, character formatting, paragraphs and list formatting. Each method takes a dictionary,
 * or raw JSON text that it deserializes into one, and copies only the keys that are present onto
 * an existing DocIO format object, so absent properties keep their current values. Key names are
 * looked up in KeyWords arrays indexed by WordDocument.KeyIndex. When that index is 1, several
 * enum-like values first go through WordExportHelper converters before they are parsed.
 * SerializeParagraph drives the paragraph path: it applies list format, style, paragraph format
 * and break character format, adds the paragraph to its body, and then serializes the inline
 * content; header and footer content is passed to SerializeBlocks. List ids are resolved through
 * the class's listID map, which must already be filled for SerializeListFormat to find list
 * styles.
 */
using System.Collections.Generic;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.Drawing;
using System.Text.Json;
using Syncfusion.Compression.Zip;
using Syncfusion.OfficeChart;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Represents the DocxExporting.
    /// </summary>
    internal partial class DocxExporting
    {
        #region DeSerialization

        /// <summary>
        /// Serialize rowFormat JSON data
        /// </summary>
        /// <param name="rowformat">rowformat</param>
        /// <param name="row">row table row</param>
        internal void SerializeRowFormat(Dictionary<string, object> rowformat, WTableRow row)
        {
            // Revisions stored in the row format dictionary are attached to the row format before
            // any layout value is copied onto it.
            List<Revision> rowrevisions = RetrieveItemRevisions(rowformat);
            AddRevisionsToRange(row.RowFormat, rowrevisions, null);
            // The four margin keys set the row's cell paddings. Each number is the element's JSON
            // text parsed with float.Parse, which uses the current culture and throws
            // FormatException on non-numeric text.
            if (rowformat.ContainsKey(KeyWords.LeftMarginProperty[WordDocument.KeyIndex]))
                row.RowFormat.Paddings.Left = float.Parse(rowformat[KeyWords.LeftMarginProperty[WordDocument.KeyIndex]].ToString());
            if (rowformat.ContainsKey(KeyWords.RightMarginProperty[WordDocument.KeyIndex]))
                row.RowFormat.Paddings.Right = float.Parse(rowformat[KeyWords.RightMarginProperty[WordDocument.KeyIndex]].ToString());
            if (rowformat.ContainsKey(KeyWords.TopMarginProperty[WordDocument.KeyIndex]))
                row.RowFormat.Paddings.Top = float.Parse(rowformat[KeyWords.TopMarginProperty[WordDocument.KeyIndex]].ToString());
            if (rowformat.ContainsKey(KeyWords.BottomMarginProperty[WordDocument.KeyIndex]))
                row.RowFormat.Paddings.Bottom = float.Parse(rowformat[KeyWords.BottomMarginProperty[WordDocument.KeyIndex]].ToString());
            if (rowformat.ContainsKey(KeyWords.LeftIndentProperty[WordDocument.KeyIndex]))
                row.RowFormat.LeftIndent = float.Parse(rowformat[KeyWords.LeftIndentProperty[WordDocument.KeyIndex]].ToString());
            if (rowformat.ContainsKey(KeyWords.HeightProperty[WordDocument.KeyIndex]))
                row.RowFormat.Height = float.Parse(rowformat[KeyWords.HeightProperty[WordDocument.KeyIndex]].ToString());
            // Boolean flags are read from the element text through Helper.ParseBoolValue rather
            // than as JSON booleans.
            if (rowformat.ContainsKey(KeyWords.AllowBreakAcrossPagesProperty[WordDocument.KeyIndex]))
                row.RowFormat.IsBreakAcrossPages = Helper.ParseBoolValue(rowformat[KeyWords.AllowBreakAcrossPagesProperty[WordDocument.KeyIndex]].ToString());
            if (rowformat.ContainsKey(KeyWords.HeightTypeProperty[WordDocument.KeyIndex]))
            {
                // When KeyIndex is 1 the raw value is first mapped by
                // WordExportHelper.GetHeightType; otherwise the text is used as is. In both cases
                // the local GetHeightType turns the string into the value set on the row itself,
                // not on RowFormat.
                string heightTypeValue = WordDocument.KeyIndex == 1 ? WordExportHelper.GetHeightType(rowformat[KeyWords.HeightTypeProperty[WordDocument.KeyIndex]].ToString()) : rowformat[KeyWords.HeightTypeProperty[WordDocument.KeyIndex]].ToString();
                row.HeightType = GetHeightType(heightTypeValue);
            }
            if (rowformat.ContainsKey(KeyWords.IsHeaderProperty[WordDocument.KeyIndex]))
                row.RowFormat.IsHeaderRow = Helper.ParseBoolValue(rowformat[KeyWords.IsHeaderProperty[WordDocument.KeyIndex]].ToString());
            // BeforeWidth and AfterWidth are plain floats, while the grid variants set Width and
            // WidthType separately on their own width objects.
            if (rowformat.ContainsKey(KeyWords.BeforeWidthProperty[WordDocument.KeyIndex]))
                row.RowFormat.BeforeWidth = float.Parse(rowformat[KeyWords.BeforeWidthProperty[WordDocument.KeyIndex]].ToString());
            if (rowformat.ContainsKey(KeyWords.GridBeforeWidthProperty[WordDocument.KeyIndex]))
                row.RowFormat.GridBeforeWidth.Width = float.Parse(rowformat[KeyWords.GridBeforeWidthProperty[WordDocument.KeyIndex]].ToString());
            // GetWidthType converts the text to an FtsWidth member name. That name is parsed
            // case-sensitively because no ignoreCase argument is given, so a name that does not
            // match exactly makes Enum.Parse throw ArgumentException. The same applies to the
            // grid-after width type below.
            if (rowformat.ContainsKey(KeyWords.GridBeforeWidthTypeProperty[WordDocument.KeyIndex]))
                row.RowFormat.GridBeforeWidth.WidthType = (FtsWidth)System.Enum.Parse(typeof(FtsWidth), GetWidthType(rowformat[KeyWords.GridBeforeWidthTypeProperty[WordDocument.KeyIndex]].ToString()));
            if (rowformat.ContainsKey(KeyWords.AfterWidthProperty[WordDocument.KeyIndex]))
                row.RowFormat.AfterWidth = float.Parse(rowformat[KeyWords.AfterWidthProperty[WordDocument.KeyIndex]].ToString());
            if (rowformat.ContainsKey(KeyWords.GridAfterWidthProperty[WordDocument.KeyIndex]))
                row.RowFormat.GridAfterWidth.Width = float.Parse(rowformat[KeyWords.GridAfterWidthProperty[WordDocument.KeyIndex]].ToString());
            if (rowformat.ContainsKey(KeyWords.GridAfterWidthTypeProperty[WordDocument.KeyIndex]))
                row.RowFormat.GridAfterWidth.WidthType = (FtsWidth)System.Enum.Parse(typeof(FtsWidth), GetWidthType(rowformat[KeyWords.GridAfterWidthTypeProperty[WordDocument.KeyIndex]].ToString()));
            if (rowformat.ContainsKey(KeyWords.BordersProperty[WordDocument.KeyIndex]))
            {
                // Values deserialized as object arrive as JsonElement, and ToString on an object
                // element returns its raw JSON. That text is parsed again into a dictionary so
                // SerializeBorders can read the borders key by key.
                var data = JsonSerializer.Deserialize<Dictionary<string, object>>(rowformat[KeyWords.BordersProperty[WordDocument.KeyIndex]].ToString(), (JsonSerializerOptions)null);
                SerializeBorders(data, row.RowFormat.Borders);
            }
        }
        /// <summary>
        /// Serialize HeaderFooters Json data
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="section">section</param>
        internal void SerializeHeaderFooters(object data, IWSection section)
        {
            // The ToString of data must yield JSON object text, which is the case for a
            // JsonElement holding an object; otherwise Deserialize throws JsonException.
            Dictionary<string, object> item = JsonSerializer.Deserialize<Dictionary<string, object>>(data.ToString(), (JsonSerializerOptions)null);
            // Each of the six slots (header, footer, and the first-page and even variants) follows
            // the same rule. A present key has its content built from JSON; an absent key sets
            // LinkToPrevious so that the slot follows the previous section.
            if (item.ContainsKey(KeyWords.HeaderProperty[WordDocument.KeyIndex]))
            {
                SerializeHeadersFooters(item[KeyWords.HeaderProperty[WordDocument.KeyIndex]], section.HeadersFooters.Header);
            }
            else
                section.HeadersFooters.Header.LinkToPrevious = true;
            if (item.ContainsKey(KeyWords.FooterProperty[WordDocument.KeyIndex]))
            {
                SerializeHeadersFooters(item[KeyWords.FooterProperty[WordDocument.KeyIndex]], section.HeadersFooters.Footer);
            }
            else
                section.HeadersFooters.Footer.LinkToPrevious = true;
            if (item.ContainsKey(KeyWords.FirstPageHeaderProperty[WordDocument.KeyIndex]))
            {
                SerializeHeadersFooters(item[KeyWords.FirstPageHeaderProperty[WordDocument.KeyIndex]], section.HeadersFooters.FirstPageHeader);
            }
            else
                section.HeadersFooters.FirstPageHeader.LinkToPrevious = true;
            if (item.ContainsKey(KeyWords.FirstPageFooterProperty[WordDocument.KeyIndex]))
            {
                SerializeHeadersFooters(item[KeyWords.FirstPageFooterProperty[WordDocument.KeyIndex]], section.HeadersFooters.FirstPageFooter);
            }
            else
                section.HeadersFooters.FirstPageFooter.LinkToPrevious = true;
            if (item.ContainsKey(KeyWords.EvenHeaderProperty[WordDocument.KeyIndex]))
            {
                SerializeHeadersFooters(item[KeyWords.EvenHeaderProperty[WordDocument.KeyIndex]], section.HeadersFooters.EvenHeader);
            }
            else
                section.HeadersFooters.EvenHeader.LinkToPrevious = true;
            if (item.ContainsKey(KeyWords.EvenFooterProperty[WordDocument.KeyIndex]))
            {
                SerializeHeadersFooters(item[KeyWords.EvenFooterProperty[WordDocument.KeyIndex]], section.HeadersFooters.EvenFooter);
            }
            else
                section.HeadersFooters.EvenFooter.LinkToPrevious = true;

        }
        /// <summary>
        /// Serialize HeaderFooters Json data
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="headerFooters">headerFooters</param>
        internal void SerializeHeadersFooters(object data, HeaderFooter headerFooters)
        {
            // Only the blocks entry is read. A header or footer object without blocks is left
            // unchanged, and the blocks are built directly into the HeaderFooter by
            // SerializeBlocks.
            Dictionary<string, object> item = JsonSerializer.Deserialize<Dictionary<string, object>>(data.ToString(), (JsonSerializerOptions)null);
            if (item.ContainsKey(KeyWords.BlocksProperty[WordDocument.KeyIndex]))
            {
                SerializeBlocks(item[KeyWords.BlocksProperty[WordDocument.KeyIndex]], headerFooters);
            }
        }
        /// <summary>
        /// Serialize CharacterFormat data from JSON
        /// </summary>
        /// <param name="dict">dict</param>
        /// <param name="textRange">TextRange</param>
        internal void SerializeCharacterformat(Dictionary<string, object> dict, DocIO.DLS.WCharacterFormat textRange)
        {
            // dict is the owner's JSON (a run or a paragraph), not the format itself. The
            // character format is nested under its key and re-parsed from its JSON text. Nothing
            // happens when that key is absent.
            if (dict.ContainsKey(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> charProps = JsonSerializer.Deserialize<Dictionary<string, object>>(dict[KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]].ToString(), (JsonSerializerOptions)null);
                // Revisions in the character format are attached to the target format before any
                // property is copied.
                List<Revision> revisions = RetrieveItemRevisions(charProps);
                AddRevisionsToRange(textRange, revisions, null);
                if (charProps != null)
                {
                    if (charProps.ContainsKey(KeyWords.BoldProperty[WordDocument.KeyIndex]))
                        textRange.Bold = Helper.ParseBoolValue(charProps[KeyWords.BoldProperty[WordDocument.KeyIndex]].ToString());
                    if (charProps.ContainsKey(KeyWords.ItalicProperty[WordDocument.KeyIndex]))
                        textRange.Italic = Helper.ParseBoolValue(charProps[KeyWords.ItalicProperty[WordDocument.KeyIndex]].ToString());
                    // Ligature, underline, font hint, bidi override and baseline values are enum
                    // names. With KeyIndex 1 each is first mapped by the matching WordExportHelper
                    // method. Parsing ignores case, so "single" and "Single" both resolve, and an
                    // unknown name throws ArgumentException.
                    if (charProps.ContainsKey(KeyWords.LigatureProperty[WordDocument.KeyIndex]))
                    {
                        string ligature = WordDocument.KeyIndex == 1 ? WordExportHelper.GetLigature(charProps[KeyWords.LigatureProperty[WordDocument.KeyIndex]].ToString()) : charProps[KeyWords.LigatureProperty[WordDocument.KeyIndex]].ToString();
                        textRange.Ligatures = (LigatureType)System.Enum.Parse(typeof(LigatureType), ligature, true);
                    }
                    if (charProps.ContainsKey(KeyWords.UnderlineProperty[WordDocument.KeyIndex]))
                    {
                        string underlineStyle = WordDocument.KeyIndex == 1 ? WordExportHelper.GetUnderline(charProps[KeyWords.UnderlineProperty[WordDocument.KeyIndex]].ToString()) : charProps[KeyWords.UnderlineProperty[WordDocument.KeyIndex]].ToString();
                        textRange.UnderlineStyle = (UnderlineStyle)System.Enum.Parse(typeof(UnderlineStyle), underlineStyle, true);
                    }
                    if (charProps.ContainsKey(KeyWords.UnderlineColorProperty[WordDocument.KeyIndex]))
                    {
                        // GetRgbCode normalizes the colour string before HelperMethods.GetColor
                        // turns it into a Color.
                        string code = charProps[KeyWords.UnderlineColorProperty[WordDocument.KeyIndex]].ToString();
                        code = GetRgbCode(code);
                        textRange.UnderlineColor = HelperMethods.GetColor(code);
                    }
                    if (charProps.ContainsKey(KeyWords.FontHintTypeProperty[WordDocument.KeyIndex]))
                    {
                        string fontHintType = WordDocument.KeyIndex == 1 ? WordExportHelper.GetFontHintType(charProps[KeyWords.FontHintTypeProperty[WordDocument.KeyIndex]].ToString()) : charProps[KeyWords.FontHintTypeProperty[WordDocument.KeyIndex]].ToString();
                        textRange.IdctHint = (FontHintType)System.Enum.Parse(typeof(FontHintType), fontHintType, true);
                    }
                    if (charProps.ContainsKey(KeyWords.FontSizeProperty[WordDocument.KeyIndex]))
                    {
                        var size = float.Parse(charProps[KeyWords.FontSizeProperty[WordDocument.KeyIndex]].ToString());
                        // Negative sizes are clamped: -4 becomes 0, while 11.5 stays 11.5.
                        textRange.FontSize = size >= 0 ? size : 0;
                    }
                    if (charProps.ContainsKey(KeyWords.FontFamilyProperty[WordDocument.KeyIndex]))
                    {
                        textRange.FontName = charProps[KeyWords.FontFamilyProperty[WordDocument.KeyIndex]].ToString();
                        // The bidi and far-east families are handled by presence. When the JSON
                        // has no separate value for one of them, entry 61 or 69 is removed from
                        // PropertiesHash after FontName is set. Entry 69 is the same one the
                        // far-east family key writes further down when it is present.
                        if (!charProps.ContainsKey(KeyWords.FontFamilyBidiProperty[WordDocument.KeyIndex]))
                            textRange.PropertiesHash.Remove(61);
                        if (!charProps.ContainsKey(KeyWords.FontFamilyFarEastProperty[WordDocument.KeyIndex]))
                            textRange.PropertiesHash.Remove(69);
                    }
                    // The bidi family name is set through its named property only when its own key
                    // exists, independent of the main font family.
                    if (charProps.ContainsKey(KeyWords.FontFamilyBidiProperty[WordDocument.KeyIndex]))
                        textRange.FontNameBidi = charProps[KeyWords.FontFamilyBidiProperty[WordDocument.KeyIndex]].ToString();
                    if (charProps.ContainsKey(KeyWords.BidiProperty[WordDocument.KeyIndex]))
                        textRange.Bidi = Helper.ParseBoolValue(charProps[KeyWords.BidiProperty[WordDocument.KeyIndex]].ToString());
                    if (charProps.ContainsKey(KeyWords.BdoProperty[WordDocument.KeyIndex]))
                    {
                        string direction = WordDocument.KeyIndex == 1 ? WordExportHelper.GetBiDirectionalOverride(charProps[KeyWords.BdoProperty[WordDocument.KeyIndex]].ToString()) : charProps[KeyWords.BdoProperty[WordDocument.KeyIndex]].ToString();
                        textRange.BiDirectionalOverride = (DocIO.DLS.BiDirectionalOverride)System.Enum.Parse(typeof(DocIO.DLS.BiDirectionalOverride), direction, true);
                    }
                    if (charProps.ContainsKey(KeyWords.BoldBidiProperty[WordDocument.KeyIndex]))
                        textRange.BoldBidi = Helper.ParseBoolValue(charProps[KeyWords.BoldBidiProperty[WordDocument.KeyIndex]].ToString());
                    if (charProps.ContainsKey(KeyWords.ItalicBidiProperty[WordDocument.KeyIndex]))
                        textRange.ItalicBidi = Helper.ParseBoolValue(charProps[KeyWords.ItalicBidiProperty[WordDocument.KeyIndex]].ToString());
                    if (charProps.ContainsKey(KeyWords.FontColorProperty[WordDocument.KeyIndex]))
                    {
                        string fontColor = charProps[KeyWords.FontColorProperty[WordDocument.KeyIndex]].ToString();
                        // Two literal strings mean no colour, "empty" and "#00000000". Both become
                        // Color.Empty and skip GetRgbCode.
                        if (fontColor == "empty" || fontColor == "#00000000")
                        {
                            textRange.TextColor = Color.Empty;
                        }
                        else
                        {
                            fontColor = GetRgbCode(fontColor);
                            textRange.TextColor = HelperMethods.GetColor(fontColor);
                        }
                    }
                    if (charProps.ContainsKey(KeyWords.HighlightColorProperty[WordDocument.KeyIndex]))
                    {
                        string highlightColor = WordDocument.KeyIndex == 1 ? WordExportHelper.GetHighlightColor(charProps[KeyWords.HighlightColorProperty[WordDocument.KeyIndex]].ToString()) : charProps[KeyWords.HighlightColorProperty[WordDocument.KeyIndex]].ToString();
                        // GetHighlightColor maps the name, already converted when KeyIndex is 1,
                        // to the highlight value.
                        textRange.HighlightColor = GetHighlightColor(highlightColor);
                    }
                    if (charProps.ContainsKey(KeyWords.BaselineAlignmentProperty[WordDocument.KeyIndex]))
                    {
                        string alignment = WordDocument.KeyIndex == 1 ? WordExportHelper.GetBaseAlignment(charProps[KeyWords.BaselineAlignmentProperty[WordDocument.KeyIndex]].ToString()) : charProps[KeyWords.BaselineAlignmentProperty[WordDocument.KeyIndex]].ToString();
                        // "Normal" is renamed to None before the case-insensitive parse. The
                        // rename happens after the KeyIndex conversion, so both key styles reach
                        // it; every other name is parsed as given.
                        if (alignment == "Normal")
                            alignment = "None";
                        textRange.SubSuperScript = (SubSuperScript)System.Enum.Parse(typeof(SubSuperScript), alignment, true);
                    }
                    // The character style name is stored as given, with no check here that a style
                    // of that name exists.
                    if (charProps.ContainsKey(KeyWords.StyleNameProperty[WordDocument.KeyIndex]))
                        textRange.CharStyleName = charProps[KeyWords.StyleNameProperty[WordDocument.KeyIndex]].ToString();
                    if (charProps.ContainsKey(KeyWords.StrikethroughProperty[WordDocument.KeyIndex]))
                    {
                        // The value is converted when KeyIndex is 1, then GetStrikethrough and
                        // ParseBoolValue reduce it to on or off.
                        string strikeThrough = WordDocument.KeyIndex == 1 ? WordExportHelper.GetStrikethrough(charProps[KeyWords.StrikethroughProperty[WordDocument.KeyIndex]].ToString()) : charProps[KeyWords.StrikethroughProperty[WordDocument.KeyIndex]].ToString();
                        bool option = Helper.ParseBoolValue(GetStrikethrough(strikeThrough));
                        // Only the exact, case-sensitive name "DoubleStrike" sets DoubleStrike;
                        // every other value sets Strikeout with the computed flag.
                        if (strikeThrough == "DoubleStrike")
                        {
                            textRange.DoubleStrike = option;
                        }
                        else
                        {
                            textRange.Strikeout = option;
                        }
                    }
                    // Applies the same clamp as FontSize: -1 becomes 0.
                    if (charProps.ContainsKey(KeyWords.FontSizeBidiProperty[WordDocument.KeyIndex]))
                    {
                        var size = float.Parse(charProps[KeyWords.FontSizeBidiProperty[WordDocument.KeyIndex]].ToString());
                        textRange.FontSizeBidi = size >= 0 ? size : 0;
                    }
                    if (charProps.ContainsKey(KeyWords.LocaleIdProperty[WordDocument.KeyIndex]))
                    {
                        // Locale ids are parsed as int and cast to short. In the default unchecked
                        // context a value above 32767 wraps, so 40000 becomes -25536. Non-numeric
                        // text makes int.Parse throw.
                        var localeIdValue = int.Parse(charProps[KeyWords.LocaleIdProperty[WordDocument.KeyIndex]].ToString());
                        textRange.LocaleIdASCII = (short)localeIdValue;
                    }
                    if (charProps.ContainsKey(KeyWords.LocaleIdFarEastProperty[WordDocument.KeyIndex]))
                    {
                        var localeIdValue = int.Parse(charProps[KeyWords.LocaleIdFarEastProperty[WordDocument.KeyIndex]].ToString());
                        textRange.LocaleIdFarEast = (short)localeIdValue;
                    }
                    if (charProps.ContainsKey(KeyWords.LocaleIdEastAsiaProperty[WordDocument.KeyIndex]))
                    {
                        var localeIdValue = int.Parse(charProps[KeyWords.LocaleIdEastAsiaProperty[WordDocument.KeyIndex]].ToString());
                        textRange.LocaleIdFarEast = (short)localeIdValue;
                    }
                    if (charProps.ContainsKey(KeyWords.LocaleIdBidiProperty[WordDocument.KeyIndex]))
                    {
                        var localeIdValue = int.Parse(charProps[KeyWords.LocaleIdBidiProperty[WordDocument.KeyIndex]].ToString());
                        textRange.LocaleIdBidi = (short)localeIdValue;
                    }
                    // AllCaps, ComplexScript and Hidden are plain flags read through
                    // ParseBoolValue.
                    if (charProps.ContainsKey(KeyWords.AllCapsProperty[WordDocument.KeyIndex]))
                        textRange.AllCaps = Helper.ParseBoolValue(charProps[KeyWords.AllCapsProperty[WordDocument.KeyIndex]].ToString());
                    if (charProps.ContainsKey(KeyWords.ComplexScriptProperty[WordDocument.KeyIndex]))
                        textRange.ComplexScript = Helper.ParseBoolValue(charProps[KeyWords.ComplexScriptProperty[WordDocument.KeyIndex]].ToString());
                    // The ASCII, far-east and non-far-east family names are written into the
                    // property store by numeric key rather than through named properties. They run
                    // after FontName, so they are the last writes to those entries in this method.
                    if (charProps.ContainsKey(KeyWords.FontFamilyAsciiProperty[WordDocument.KeyIndex]))
                        textRange.SetPropertyValue(68, charProps[KeyWords.FontFamilyAsciiProperty[WordDocument.KeyIndex]].ToString());
                    if (charProps.ContainsKey(KeyWords.FontFamilyFarEastProperty[WordDocument.KeyIndex]))
                        textRange.SetPropertyValue(69, charProps[KeyWords.FontFamilyFarEastProperty[WordDocument.KeyIndex]].ToString());
                    if (charProps.ContainsKey(KeyWords.FontFamilyNonFarEastProperty[WordDocument.KeyIndex]))
                        textRange.SetPropertyValue(70, charProps[KeyWords.FontFamilyNonFarEastProperty[WordDocument.KeyIndex]].ToString());
                    // CharacterSpacing and Scaling take the parsed number as is, with no clamping,
                    // unlike the font sizes.
                    if (charProps.ContainsKey(KeyWords.CharacterSpacingProperty[WordDocument.KeyIndex]))
                        textRange.CharacterSpacing = float.Parse(charProps[KeyWords.CharacterSpacingProperty[WordDocument.KeyIndex]].ToString());
                    if (charProps.ContainsKey(KeyWords.ScalingProperty[WordDocument.KeyIndex]))
                        textRange.Scaling = float.Parse(charProps[KeyWords.ScalingProperty[WordDocument.KeyIndex]].ToString());
                    if (charProps.ContainsKey(KeyWords.HiddenProperty[WordDocument.KeyIndex]))
                        textRange.Hidden = Helper.ParseBoolValue(charProps[KeyWords.HiddenProperty[WordDocument.KeyIndex]].ToString());
                }
            }
        }
        /// <summary>
        /// Serializing Paragraph content
        /// </summary>
        /// <param name="dict">dict</param>
        /// <param name="textBody">TextBody</param>
        internal void SerializeParagraph(Dictionary<string, object> dict, WTextBody textBody)
        {
            // The paragraph is created against the body's document but is not attached until its
            // formatting is set.
            DocIO.DLS.WParagraph paragraph = new DocIO.DLS.WParagraph(textBody.Document);
            if (dict.ContainsKey(KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex]))
            {
                // the "paragraphFormat" data object contains listFormat, styleName, paragraph alignment
                Dictionary<string, object> paragraphFormatValue = JsonSerializer.Deserialize<Dictionary<string, object>>(dict[KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex]].ToString(), (JsonSerializerOptions)null);
                // Order inside the paragraph format: list format first, then the named style, then
                // the remaining paragraph properties.
                if (paragraphFormatValue.ContainsKey(KeyWords.ListFormatProperty[WordDocument.KeyIndex]))
                {
                    // serialize listFormat to apply list for the paragraphs
                    SerializeListFormat(paragraphFormatValue, paragraph.ListFormat);
                }
                if (paragraphFormatValue.ContainsKey(KeyWords.StyleNameProperty[WordDocument.KeyIndex]))
                {
                    //serialize styles
                    paragraph.ApplyStyle(paragraphFormatValue[KeyWords.StyleNameProperty[WordDocument.KeyIndex]].ToString());
                }
                // This call receives the whole paragraph dictionary and reads the nested format
                // itself. It runs after ApplyStyle, so explicit JSON values are the last ones
                // written to the paragraph format. It runs only when the paragraph format key
                // exists.
                SerializeParagraphFormat(dict, paragraph.ParagraphFormat);
            }
            if (dict.ContainsKey(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]))
            {
                //serialize character formatting
                SerializeCharacterformat(dict, paragraph.BreakCharacterFormat);
            }

            // The paragraph joins the body after its formats are set and before its inline
            // children are serialized, so SerializeInline works on a paragraph that already
            // belongs to textBody.
            textBody.ChildEntities.Add(paragraph);
            //serialize children
            SerializeInline(dict, paragraph);
        }
        /// <summary>
        /// Serializing the ListFormat data
        /// </summary>
        /// <param name="data">data</param>
        /// <param name="dlsListFormat">DlsListFormat</param>
        internal void SerializeListFormat(Dictionary<string, object> data, DocIO.DLS.WListFormat dlsListFormat)
        {
            // data must contain the list format key, which the caller checks; otherwise the
            // indexer throws KeyNotFoundException.
            Dictionary<string, object> listFormatValues = JsonSerializer.Deserialize<Dictionary<string, object>>(data[KeyWords.ListFormatProperty[WordDocument.KeyIndex]].ToString(), (JsonSerializerOptions)null);
            if (listFormatValues.ContainsKey(KeyWords.ListLevelNumberProperty[WordDocument.KeyIndex]))
            {
                // The level number is applied even when the list id later turns out to be -1 or
                // unknown.
                dlsListFormat.ListLevelNumber = int.Parse(listFormatValues[KeyWords.ListLevelNumberProperty[WordDocument.KeyIndex]].ToString());
            }
            // Without a list id key, the list style and IsEmptyList are left unchanged.
            if (listFormatValues.ContainsKey(KeyWords.ListIdProperty[WordDocument.KeyIndex]))
            {
                int listid = int.Parse(listFormatValues[KeyWords.ListIdProperty[WordDocument.KeyIndex]].ToString());
                // An id of -1 or one absent from listID marks the format as an empty list instead
                // of applying a style.
                if (listid != -1 && listID.ContainsKey(listid))
                {
                    string listStyleName = listID[listid].ToString();
                    // Names with the "LfoStyle_" prefix hold two names split at the first ';'. For
                    // example, "LfoStyle_2;MyList" applies list style "MyList" and sets
                    // LFOStyleName to "LfoStyle_2". Without a ';', IndexOf returns -1 and
                    // Substring(0, -1) throws ArgumentOutOfRangeException.
                    if (listStyleName.StartsWith("LfoStyle_"))
                    {
                        int index = listStyleName.IndexOf(";");
                        dlsListFormat.ApplyStyle(listStyleName.Substring(index + 1));
                        dlsListFormat.LFOStyleName = listStyleName.Substring(0, index);
                    }
                    else
                        dlsListFormat.ApplyStyle(listStyleName);
                }
                else
                    dlsListFormat.IsEmptyList = true;
            }
        }
        #endregion
    }
}
