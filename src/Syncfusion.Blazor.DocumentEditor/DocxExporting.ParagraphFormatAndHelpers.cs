/*
 * Turns dictionaries of serialized editor content into DocIO settings, and supplies small
 * string-to-value converters used while building the exported Word document. Every property name
 * is looked up by indexing a KeyWords array with WordDocument.KeyIndex. When that index is 1,
 * enum-like values first pass through a WordExportHelper converter before Enum.Parse. Nested
 * values arrive as JSON text and are deserialized again at each level. Paragraph formats, tab
 * stops, XML mappings and track-change revisions are written directly onto the DocIO objects
 * passed in. Image helpers resolve numeric keys through the instance's images lookup, so only they
 * need an instance.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Text.Json;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;

#endregion

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// A helper class used to export a Word document to another format. 
    /// </summary>
    internal partial class DocxExporting
    {

        #region Property Serializer

        /// <summary>
        /// Applies each paragraph-format entry found in dict to paragraphformat; keys that are
        /// absent leave the matching DocIO property unchanged. The format entry is itself JSON
        /// text, so it is deserialized into a second dictionary before any key is read. A null
        /// result from deserialization skips everything.
        /// </summary>
        internal static void SerializeParagraphFormat(Dictionary<string, object> dict, Syncfusion.DocIO.DLS.WParagraphFormat paragraphformat)
        {
            if (dict.ContainsKey(KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> paragraphFormatValue = JsonSerializer.Deserialize<Dictionary<string, object>>(dict[KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex]].ToString());
                if (paragraphFormatValue != null)
                {
                    // Numeric entries are read through ToString and float.Parse, so they must be
                    // plain numeric text; indents and spacings go to SetPropertyValue under fixed
                    // integer keys rather than named properties.
                    if (paragraphFormatValue.ContainsKey(KeyWords.LeftIndentProperty[WordDocument.KeyIndex]))
                    {
                        float leftIndentValue = float.Parse(paragraphFormatValue[KeyWords.LeftIndentProperty[WordDocument.KeyIndex]].ToString());
                        paragraphformat.SetPropertyValue(2, leftIndentValue);
                    }
                    // The spacing type defaults to "Multiple" and is settled before the spacing
                    // value is read, because the value's scaling below depends on it.
                    string value = "Multiple";
                    if (paragraphFormatValue.ContainsKey(KeyWords.LineSpacingTypeProperty[WordDocument.KeyIndex]))
                    {
                        // With KeyIndex 1 the stored type is converted by WordExportHelper;
                        // otherwise the stored text is used as the enum name directly. Enum.Parse
                        // ignores case here, and an unknown name throws.
                        value = WordDocument.KeyIndex == 1 ? WordExportHelper.GetLineSpacingType(paragraphFormatValue[KeyWords.LineSpacingTypeProperty[WordDocument.KeyIndex]].ToString()) : paragraphFormatValue[KeyWords.LineSpacingTypeProperty[WordDocument.KeyIndex]].ToString();
                        paragraphformat.LineSpacingRule = (LineSpacingRule)System.Enum.Parse(typeof(LineSpacingRule), value, true);
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.LineSpacingProperty[WordDocument.KeyIndex]))
                    {
                        float lineSpacingValue = float.Parse(paragraphFormatValue[KeyWords.LineSpacingProperty[WordDocument.KeyIndex]].ToString());
                        // Only for "Multiple" spacing is the value multiplied by 12: 1.5 becomes
                        // 18, while an "Exactly" value of 18 stays 18. When no spacing type was
                        // given, "Multiple" still applies, so the value is scaled.
                        paragraphformat.SetPropertyValue(52, value == "Multiple" ? lineSpacingValue * 12 : lineSpacingValue);
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.RightIndentProperty[WordDocument.KeyIndex]))
                    {
                        float rightIndentValue = float.Parse(paragraphFormatValue[KeyWords.RightIndentProperty[WordDocument.KeyIndex]].ToString());
                        paragraphformat.SetPropertyValue(3, rightIndentValue);
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.FirstLineIndentProperty[WordDocument.KeyIndex]))
                    {
                        float firstLineIndentValue = float.Parse(paragraphFormatValue[KeyWords.FirstLineIndentProperty[WordDocument.KeyIndex]].ToString());
                        paragraphformat.SetPropertyValue(5, firstLineIndentValue);
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.BeforeSpacingProperty[WordDocument.KeyIndex]))
                    {
                        float beforeSpacingValue = float.Parse(paragraphFormatValue[KeyWords.BeforeSpacingProperty[WordDocument.KeyIndex]].ToString());
                        paragraphformat.SetPropertyValue(8, beforeSpacingValue);
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.AfterSpacingProperty[WordDocument.KeyIndex]))
                    {
                        float afterSpacingValue = float.Parse(paragraphFormatValue[KeyWords.AfterSpacingProperty[WordDocument.KeyIndex]].ToString());
                        paragraphformat.SetPropertyValue(9, afterSpacingValue);
                    }
                    // Boolean flags are converted from their text form by Helper.ParseBoolValue
                    // and assigned to the named DocIO properties.
                    if (paragraphFormatValue.ContainsKey(KeyWords.SpaceBeforeAutoProperty[WordDocument.KeyIndex]))
                    {
                        paragraphformat.SpaceBeforeAuto = Helper.ParseBoolValue(paragraphFormatValue[KeyWords.SpaceBeforeAutoProperty[WordDocument.KeyIndex]].ToString());
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.SpaceAfterAutoProperty[WordDocument.KeyIndex]))
                    {
                        paragraphformat.SpaceAfterAuto = Helper.ParseBoolValue(paragraphFormatValue[KeyWords.SpaceAfterAutoProperty[WordDocument.KeyIndex]].ToString());
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.BidiProperty[WordDocument.KeyIndex]))
                    {
                        paragraphformat.Bidi = Helper.ParseBoolValue(paragraphFormatValue[KeyWords.BidiProperty[WordDocument.KeyIndex]].ToString());
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.KeepWithNextProperty[WordDocument.KeyIndex]))
                    {
                        // The keep-with-next entry is written to KeepFollow and
                        // keep-lines-together to Keep.
                        paragraphformat.KeepFollow = Helper.ParseBoolValue(paragraphFormatValue[KeyWords.KeepWithNextProperty[WordDocument.KeyIndex]].ToString());
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.KeepLinesTogetherProperty[WordDocument.KeyIndex]))
                    {
                        paragraphformat.Keep = Helper.ParseBoolValue(paragraphFormatValue[KeyWords.KeepLinesTogetherProperty[WordDocument.KeyIndex]].ToString());
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.WidowControlProperty[WordDocument.KeyIndex]))
                    {
                        paragraphformat.WidowControl = Helper.ParseBoolValue(paragraphFormatValue[KeyWords.WidowControlProperty[WordDocument.KeyIndex]].ToString());
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.TextAlignmentProperty[WordDocument.KeyIndex]))
                    {
                        // Alignment follows the same rule as line spacing: converted when KeyIndex
                        // is 1, otherwise used as the enum name, then parsed case-insensitively
                        // into LogicalJustification.
                        string textAlignment = WordDocument.KeyIndex == 1 ? WordExportHelper.GetTextAlignment(paragraphFormatValue[KeyWords.TextAlignmentProperty[WordDocument.KeyIndex]].ToString()) : paragraphFormatValue[KeyWords.TextAlignmentProperty[WordDocument.KeyIndex]].ToString();
                        paragraphformat.LogicalJustification = (Syncfusion.DocIO.DLS.HorizontalAlignment)System.Enum.Parse(typeof(Syncfusion.DocIO.DLS.HorizontalAlignment), textAlignment, true);
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.ContextualSpacingProperty[WordDocument.KeyIndex]))
                    {
                        paragraphformat.ContextualSpacing = Helper.ParseBoolValue(paragraphFormatValue[KeyWords.ContextualSpacingProperty[WordDocument.KeyIndex]].ToString());
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.OutlineLevelProperty[WordDocument.KeyIndex]))
                    {
                        // The outline level name is converted the same way and must match a DocIO
                        // OutlineLevel member after case-insensitive parsing.
                        string outlineLevelProperty = WordDocument.KeyIndex == 1 ? WordExportHelper.GetOutlineLevel(paragraphFormatValue[KeyWords.OutlineLevelProperty[WordDocument.KeyIndex]].ToString()) : paragraphFormatValue[KeyWords.OutlineLevelProperty[WordDocument.KeyIndex]].ToString();
                        paragraphformat.OutlineLevel = (DocIO.DLS.OutlineLevel)System.Enum.Parse(typeof(DocIO.DLS.OutlineLevel), outlineLevelProperty, true);
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.TabsProperty[WordDocument.KeyIndex]))
                    {
                        // The whole format dictionary is passed on, because SerializeTapStop looks
                        // up the tabs key itself.
                        SerializeTapStop(paragraphFormatValue, paragraphformat);
                    }
                    if (paragraphFormatValue.ContainsKey(KeyWords.BordersProperty[WordDocument.KeyIndex]))
                    {
                        // Borders are another nested JSON object; they are deserialized here and
                        // written into the existing paragraphformat.Borders instance by
                        // SerializeBorders.
                        Dictionary<string, object> paraBorderProperties = JsonSerializer.Deserialize<Dictionary<string, object>>(paragraphFormatValue[KeyWords.BordersProperty[WordDocument.KeyIndex]].ToString());
                        SerializeBorders(paraBorderProperties, paragraphformat.Borders);
                    }
                }
            }
        }
        /// <summary>
        /// Builds one DocIO Tab per entry in the tabs list and adds each to paragraphformat.Tabs,
        /// in list order. The tabs key must exist in dict, since it is read without a check; an
        /// empty list adds nothing.
        /// </summary>
        internal static void SerializeTapStop(Dictionary<string, object> dict, DocIO.DLS.WParagraphFormat paragraphformat)
        {
            List<object> tabs = JsonSerializer.Deserialize<List<object>>(dict[KeyWords.TabsProperty[WordDocument.KeyIndex]].ToString());
            for (int i = 0; i < tabs.Count; i++)
            {
                // Each list element is re-serialized text, so it is deserialized again into its
                // own dictionary.
                Dictionary<string, object> tab = JsonSerializer.Deserialize<Dictionary<string, object>>(tabs[i].ToString());
                // The tab is created against the paragraph's owning document before its fields are
                // set.
                Tab tabstop = new Tab(paragraphformat.Document);
                if (tab.ContainsKey(KeyWords.PositionProperty[WordDocument.KeyIndex]))
                {
                    // Position is copied unscaled.
                    tabstop.Position = float.Parse(tab[KeyWords.PositionProperty[WordDocument.KeyIndex]].ToString());
                }
                if (tab.ContainsKey(KeyWords.DeletePositionProperty[WordDocument.KeyIndex]))
                {
                    // Delete position is multiplied by 20: a stored 36 becomes 720.
                    tabstop.DeletePosition = float.Parse(tab[KeyWords.DeletePositionProperty[WordDocument.KeyIndex]].ToString()) * 20;
                }
                // Justification defaults to "Left" when the entry has no justification key.
                string tabJustification = "Left";
                if (tab.ContainsKey(KeyWords.TabJustificationProperty[WordDocument.KeyIndex]))
                {
                    tabJustification = WordDocument.KeyIndex == 1 ? WordExportHelper.GetTabJustification(tab[KeyWords.TabJustificationProperty[WordDocument.KeyIndex]].ToString()) : tab[KeyWords.TabJustificationProperty[WordDocument.KeyIndex]].ToString();
                }
                // "Center" is rewritten to "Centered" because that is the name Enum.Parse must
                // find in TabJustification.
                if (tabJustification == "Center")
                {
                    tabJustification = "Centered";
                }
                tabstop.Justification = (TabJustification)System.Enum.Parse(typeof(TabJustification), tabJustification, true);
                // The leader defaults to "None", which GetTabLead maps to "NoLeader".
                string tablead = "None";
                if (tab.ContainsKey(KeyWords.TabLeaderProperty[WordDocument.KeyIndex]))
                {
                    tablead = WordDocument.KeyIndex == 1 ? WordExportHelper.GetTabLeader(tab[KeyWords.TabLeaderProperty[WordDocument.KeyIndex]].ToString()) : tab[KeyWords.TabLeaderProperty[WordDocument.KeyIndex]].ToString();
                }

                // The leader text always passes through GetTabLead, so any unrecognized name also
                // ends up as NoLeader.
                tabstop.TabLeader = (TabLeader)System.Enum.Parse(typeof(TabLeader), GetTabLead(tablead), true);
                paragraphformat.Tabs.AddTab(tabstop);
            }
        }

        /// <summary>
        /// Copies XML data-binding settings onto xmlMapping. The content-control entry and its
        /// nested xml-mapping entry are both read with the indexer, so both must be present; only
        /// the individual mapping fields are optional.
        /// </summary>
        internal static void SerializeXmlProperties(Dictionary<string, object> data, DocIO.DLS.XmlMapping xmlMapping)
        {
            Dictionary<string, object> contentControlDict = JsonSerializer.Deserialize<Dictionary<string, object>>(data[KeyWords.ContentControlPropertiesProperty[WordDocument.KeyIndex]].ToString());
            Dictionary<string, object> dict = JsonSerializer.Deserialize<Dictionary<string, object>>(contentControlDict[KeyWords.XmlMappingProperty[WordDocument.KeyIndex]].ToString());
            if (dict.ContainsKey(KeyWords.IsMappedProperty[WordDocument.KeyIndex]))
            {
                // IsMapped and IsWordML are parsed from text; XPath, StoreItemID and PrefixMapping
                // are copied as their ToString form.
                xmlMapping.IsMapped = Helper.ParseBoolValue(dict[KeyWords.IsMappedProperty[WordDocument.KeyIndex]].ToString());
            }
            if (dict.ContainsKey(KeyWords.IsWordMlProperty[WordDocument.KeyIndex]))
            {
                xmlMapping.IsWordML = Helper.ParseBoolValue(dict[KeyWords.IsWordMlProperty[WordDocument.KeyIndex]].ToString());
            }
            if (dict.ContainsKey(KeyWords.XPathProperty[WordDocument.KeyIndex]))
            {
                xmlMapping.XPath = dict[KeyWords.XPathProperty[WordDocument.KeyIndex]].ToString();
            }
            if (dict.ContainsKey(KeyWords.StoreItemIdProperty[WordDocument.KeyIndex]))
            {
                xmlMapping.StoreItemID = dict[KeyWords.StoreItemIdProperty[WordDocument.KeyIndex]].ToString();
            }
            if (dict.ContainsKey(KeyWords.PrefixMappingProperty[WordDocument.KeyIndex]))
            {
                xmlMapping.PrefixMapping = dict[KeyWords.PrefixMappingProperty[WordDocument.KeyIndex]].ToString();
            }
        }

        #endregion

        #region Revision
        /// <summary>
        /// Maps the editor's singular revision names to DocIO's revision types, e.g. "Insertion" to
        /// Insertions. The match is exact and case-sensitive; any other string, including null,
        /// yields RevisionType.None.
        /// </summary>
        private static Syncfusion.DocIO.DLS.RevisionType GetDOCIORevisionType(string revisionType)
        {
            Syncfusion.DocIO.DLS.RevisionType revision = Syncfusion.DocIO.DLS.RevisionType.None;
            switch (revisionType)
            {
                case "Insertion":
                    revision = Syncfusion.DocIO.DLS.RevisionType.Insertions;
                    break;
                case "Deletion":
                    revision = Syncfusion.DocIO.DLS.RevisionType.Deletions;
                    break;
                case "MoveFrom":
                    revision = Syncfusion.DocIO.DLS.RevisionType.MoveFrom;
                    break;
                case "MoveTo":
                    revision = Syncfusion.DocIO.DLS.RevisionType.MoveTo;
                    break;
            }
            return revision;
        }
        #endregion
        #region Import

        /// <summary>
        /// Chooses the DocIO load format for an import type. Only Doc, Rtf, Txt, WordML and Html
        /// map to a fixed format; every other value falls back to Automatic.
        /// </summary>
        internal static Syncfusion.DocIO.FormatType GetDocIOFormatType(ImportFormatType type)
        {

            switch (type)
            {
                case ImportFormatType.Doc:
                    return Syncfusion.DocIO.FormatType.Doc;
                case ImportFormatType.Rtf:
                    return Syncfusion.DocIO.FormatType.Rtf;
                case ImportFormatType.Txt:
                    return Syncfusion.DocIO.FormatType.Txt;
                case ImportFormatType.WordML:
                    return Syncfusion.DocIO.FormatType.WordML;
                case ImportFormatType.Html:
                    return Syncfusion.DocIO.FormatType.Html;
                default:
                    return Syncfusion.DocIO.FormatType.Automatic;
            }
        }

        #endregion

        #region Parse Date and Time

        /// <summary>
        /// Returns a DateTime for data. The text form is parsed first; when data is already a
        /// DateTime, that value replaces the parsed one, so the boxed value wins.
        /// </summary>
        internal static DateTime GetDateTime(object data)
        {
            DateTime dt = DateTime.Parse(data.ToString());
            if (data is DateTime)
            {
                dt = (DateTime)data;
            }
            return dt;

        }
        #endregion
        #region Create Style

        /// <summary>
        /// Creates a list override bound to listStyle by name and registers it in
        /// document.ListOverrides before returning it.
        /// </summary>
        private static ListOverrideStyle CreateListOverrideStyle(Syncfusion.DocIO.DLS.WordDocument document, ListStyle listStyle)
        {
            ListOverrideStyle listOverrideStyle = new ListOverrideStyle(document);
            // A new GUID is appended to the name so that each call produces a distinct override
            // name, even for the same list style.
            listOverrideStyle.Name = "LfoStyle_" + Guid.NewGuid().ToString();
            listOverrideStyle.listStyleName = listStyle.Name;
            document.ListOverrides.Add(listOverrideStyle);
            return listOverrideStyle;
        }
        #endregion

        #region Modify Properties

        /// <summary>
        /// Returns the text "true" only for "SingleStrike" or "DoubleStrike"; any other value,
        /// including null, gives "false".
        /// </summary>
        internal static string GetStrikethrough(string localvalue)
        {

            if (localvalue == "SingleStrike" || localvalue == "DoubleStrike")
            {
                return "true";
            }
            else
                return "false";
        }

        /// <summary>
        /// Translates the editor's leader name into a DocIO TabLeader member name: "Dot" becomes
        /// "Dotted", "Hyphen" becomes "Hyphenated", "Underscore" becomes "Heavy" and "Single" stays
        /// "Single". Anything else gives "NoLeader".
        /// </summary>
        internal static string GetTabLead(string tablead)
        {
            switch (tablead)
            {
                case "Single":
                    return "Single";
                case "Dot":
                    return "Dotted";
                case "Hyphen":
                    return "Hyphenated";
                case "Underscore":
                    return "Heavy";
                default:
                    return "NoLeader";
            }
        }
        /// <summary>
        /// Keeps only the first seven characters of longer colour strings, e.g. "#ff0000ff" becomes
        /// "#ff0000"; strings of seven characters or fewer are returned unchanged. Null input
        /// throws on Length.
        /// </summary>
        internal static string GetRgbCode(string color)
        {
            if (color.Length > 7)
            {
                color = color.Substring(0, 7);
            }
            else
            {
                return color;
            }
            return color;
        }

        /// <summary>
        /// Maps a Word highlight name to an HTML colour name and converts it with
        /// ColorTranslator.FromHtml. Some names are renamed: "BrightGreen" becomes "Green", "Green"
        /// becomes "Darkgreen", "Teal" becomes "DarkCyan" and "DarkYellow" becomes "Gold". Names
        /// that need no change, and names not listed at all, are passed to FromHtml as they are.
        /// </summary>
        internal static Syncfusion.Drawing.Color GetHighlightColor(string highlightColor)
        {
            if (highlightColor == "Yellow")
            {
                highlightColor = "Yellow";
            }
            else if (highlightColor == "BrightGreen")
            {
                highlightColor = "Green";
            }
            else if (highlightColor == "Turquoise")
            {
                highlightColor = "Cyan";
            }
            else if (highlightColor == "Pink")
            {
                highlightColor = "Magenta";
            }
            else if (highlightColor == "Blue")
            {
                highlightColor = "Blue";
            }
            else if (highlightColor == "Red")
            {
                highlightColor = "Red";
            }
            else if (highlightColor == "DarkBlue")
            {
                highlightColor = "DarkBlue";
            }
            else if (highlightColor == "Teal")
            {
                highlightColor = "DarkCyan";
            }
            else if (highlightColor == "Green")
            {
                highlightColor = "Darkgreen";
            }
            else if (highlightColor == "Violet")
            {
                highlightColor = "DarkMagenta";
            }
            else if (highlightColor == "DarkRed")
            {
                highlightColor = "DarkRed";
            }
            else if (highlightColor == "DarkYellow")
            {
                highlightColor = "Gold";
            }
            else if (highlightColor == "Gray50")
            {
                highlightColor = "DarkGray";
            }
            else if (highlightColor == "Gray25")
            {
                highlightColor = "LightGray";
            }
            else if (highlightColor == "Black")
            {
                highlightColor = "Black";
            }
            else if (highlightColor == "NoColor")
            {
                // "NoColor" returns Color.Empty directly instead of going through FromHtml.
                return Syncfusion.Drawing.Color.Empty;
            }
            return Syncfusion.Drawing.ColorTranslator.FromHtml(highlightColor);
        }
        private static string CheckNumberPrefix(string prefix)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                return prefix;
            }
            else
            {
                return prefix.Replace("%1", "\u0000").Replace("%2", "\u0001").Replace("%3", "\u0002").Replace("%4", "\u0003").Replace("%5", "\u0004").Replace("%6", "\u0005").Replace("%7", "\u0006").Replace("%8", "\u0007").Replace("%9", "\u0008");
            }
        }
        #endregion

        #region GetHeightType

        /// <summary>
        /// Only the exact text "Exactly" gives an exact row height; every other value, including
        /// null, gives AtLeast.
        /// </summary>
        internal static TableRowHeightType GetHeightType(string type)
        {
            if (type == "Exactly")
            {
                return TableRowHeightType.Exactly;
            }
            else
            {
                return TableRowHeightType.AtLeast;
            }
        }
        #endregion

        #region GetTextFormat

        /// <summary>
        /// Maps a text-format name to the DocIO TextFormat member with the same name. The match is
        /// case-sensitive, and any unknown value gives None.
        /// </summary>
        private static TextFormat GetTextFormat(string value)
        {
            switch (value)
            {
                case "Uppercase":
                    {
                        return TextFormat.Uppercase;
                    }
                case "Lowercase":
                    {
                        return TextFormat.Lowercase;
                    }
                case "FirstCapital":
                    {
                        return TextFormat.FirstCapital;
                    }
                case "Titlecase":
                    {
                        return TextFormat.Titlecase;
                    }
                default:
                    {
                        return TextFormat.None;
                    }
            }
        }

        #region Track Changes
        /// <summary>
        /// Attaches each revision in revisions to item, which is either a character or row format
        /// or a document entity. It extends an existing revision's range when item sits with that
        /// range's last item. Otherwise it starts a copy of the revision and returns at once, so
        /// later revisions in the list are not applied to this item. An empty list does nothing.
        /// </summary>
        private static void AddRevisionsToRange(object item, List<Revision> revisions, DocIO.DLS.WCharacterFormat charFormat = null)
        {
            if (revisions.Count > 0)
            {
                for (int i = 0; i < revisions.Count; i++)
                {
                    Type itemType = item.GetType();
                    Revision itemRevision = revisions[i];
                    OwnerHolder revisionRangeOwner = null;
                    // The owner of the last item already in the revision's range decides whether
                    // item continues that range. Formats expose it through OwnerBase and entities
                    // through Owner. An empty range leaves the owner null, which always counts as
                    // continuing.
                    if (itemRevision.Range.Count > 0)
                    {
                        object lastItem = itemRevision.Range.Items[itemRevision.Range.Count - 1];
                        if (lastItem is FormatBase)
                            revisionRangeOwner = (lastItem as FormatBase).OwnerBase;
                        else
                            revisionRangeOwner = (lastItem as Entity).Owner;
                    }
                    // The item's exact runtime type is compared, so subclasses of WCharacterFormat
                    // or RowFormat take the entity branch instead.
                    if (itemType == typeof(DocIO.DLS.WCharacterFormat) || itemType == typeof(RowFormat))
                    {
                        FormatBase formatBase = item as FormatBase;
                        if (revisionRangeOwner != null && revisionRangeOwner != formatBase.OwnerBase)
                        {
                            // A format under a different owner gets a new revision with the same
                            // type, author, date and name. The format becomes the only item in
                            // that revision's range.
                            Revision newRevision = formatBase.Document.CreateNewRevision(itemRevision.RevisionType, itemRevision.Author, itemRevision.Date, itemRevision.Name);
                            formatBase.Revisions.Add(newRevision);
                            newRevision.Range.Items.Add(formatBase);
                            UpdateRevisionToFormat(itemType, item, newRevision);
                            return;
                        }
                        else
                        {
                            // Under the same owner the existing revision is shared, and the format
                            // is added to that revision's range after this branch.
                            formatBase.Revisions.Add(itemRevision);
                            UpdateRevisionToFormat(itemType, item, itemRevision);
                        }
                    }
                    else
                    {
                        Entity entityItem = item as Entity;
                        bool revisionBreak = false;
                        // Adjacent text ranges are kept in separate revisions in one case. The
                        // previous sibling is a text range with exactly one revision, that
                        // revision has the same author, and it is a different revision object.
                        // Both ranges also share the current range's owner.
                        if (revisionRangeOwner != null && revisionRangeOwner == entityItem.Owner && entityItem is WTextRange && entityItem.PreviousSibling != null && entityItem.PreviousSibling is WTextRange && (entityItem.PreviousSibling as WTextRange).RevisionsInternal.Count == 1 && (entityItem.PreviousSibling as WTextRange).RevisionsInternal[0].Author == itemRevision.Author && (entityItem.PreviousSibling as WTextRange).RevisionsInternal[0] != itemRevision)
                        {
                            revisionBreak = true;
                        }
                        if ((revisionRangeOwner != null && revisionRangeOwner != entityItem.Owner) || revisionBreak)
                        {
                            // The new revision copies the original's type, author, date and name.
                            // When charFormat is given, its insert, delete or changed-format flag
                            // is set from the new revision.
                            Revision newRevision = entityItem.Document.CreateNewRevision(itemRevision.RevisionType, itemRevision.Author, itemRevision.Date, itemRevision.Name);
                            entityItem.RevisionsInternal.Add(newRevision);
                            newRevision.Range.Items.Add(entityItem);
                            if (charFormat != null)
                            {
                                UpdateRevisionToFormat(charFormat.GetType(), charFormat, newRevision);
                            }
                            return;
                        }
                        else
                        {
                            entityItem.RevisionsInternal.Add(itemRevision);
                        }
                    }
                    // Reached only when an existing revision was reused. The item joins that
                    // revision's range, so the next call sees it as the range's last item.
                    itemRevision.Range.Items.Add(item);
                    if (charFormat != null)
                    {
                        UpdateRevisionToFormat(charFormat.GetType(), charFormat, itemRevision);
                    }
                }
            }
        }
        /// <summary>
        /// Sets the flag matching revision's type on the format. Character formats get insert,
        /// delete or changed-format flags; row formats only get the changed-format flag for
        /// Formatting revisions. Any other type or revision type is left untouched.
        /// </summary>
        private static void UpdateRevisionToFormat(Type type, object item, Revision revision)
        {
            if (type == typeof(DocIO.DLS.WCharacterFormat))
            {
                DocIO.DLS.WCharacterFormat charFormat = item as DocIO.DLS.WCharacterFormat;
                if (revision.RevisionType == Syncfusion.DocIO.DLS.RevisionType.Insertions)
                    charFormat.IsInsertRevision = true;
                else if (revision.RevisionType == Syncfusion.DocIO.DLS.RevisionType.Deletions)
                    charFormat.IsDeleteRevision = true;
                else if (revision.RevisionType == Syncfusion.DocIO.DLS.RevisionType.Formatting)
                    charFormat.IsChangedFormat = true;
            }
            else if (type == typeof(RowFormat))
            {
                RowFormat rowFormat = item as RowFormat;

                if (revision.RevisionType == Syncfusion.DocIO.DLS.RevisionType.Formatting)
                    rowFormat.IsChangedFormat = true;
            }
        }

        #endregion

        /// <summary>
        /// Resolves the image text stored in an inline element. Text that already contains "data"
        /// or "image" is returned as it is. Otherwise the text must parse as a long key into the
        /// images lookup: index 0 holds the normal image and index 1 is used for external links.
        /// </summary>
        private string GetImageString(Dictionary<string, object> inline, bool isForExternalLink = false)
        {
            string imageString = inline[KeyWords.ImageStringProperty[WordDocument.KeyIndex]].ToString();
            if (imageString.Contains("data") || imageString.Contains("image"))
                return imageString;
            long imageKey = long.Parse(imageString);
            string image = null;
            if (images != null && images.Count > 0)
            {
                if (images.ContainsKey(imageKey))
                {
                    if (isForExternalLink)
                    {
                        // For external links a key with fewer than two stored strings yields null.
                        if (images[imageKey].Count <= 1)
                            return null;
                        else
                            image = images[imageKey][1];
                    }
                    else
                    {

                        image = images[imageKey][0];
                    }
                }
            }
            if (image != null)
            {
                // For a data URL such as "data:image/svg+xml;base64,..." the header before the
                // first comma is examined. The text between "/" and ";" is "svg+xml". When it
                // contains "svg", the entry at index 1 is returned instead.
                string type = image.Split(',')[0];
                if (type.Contains("base64"))
                {
                    int start = type.IndexOf("/") + 1;
                    int end = type.IndexOf(";");
                    string format = type.Substring(start, end - start);
                    if (format.Contains("svg"))
                    {
                        image = images[imageKey][1];
                    }
                }
                return image;
            }
            else
                return imageKey.ToString();
        }

        /// <summary>
        /// Returns decoded SVG bytes for an inline element flagged as a metafile; in every other
        /// case it returns null. The metafile image value is either a numeric key into the images
        /// lookup, using its first string, or the data URL itself.
        /// </summary>
        private byte[] GetSvgBytes(Dictionary<string, object> inline)
        {
            byte[] bytes = null;
            if (inline.ContainsKey(KeyWords.IsMetaFileProperty[WordDocument.KeyIndex]))
            {
                bool isMetaFile = Helper.ParseBoolValue(inline[KeyWords.IsMetaFileProperty[WordDocument.KeyIndex]].ToString());
                string metaFileImageString = string.Empty;
                if (isMetaFile && inline.ContainsKey(KeyWords.MetaFileImageStringProperty[WordDocument.KeyIndex]))
                {
                    string imageKey = inline[KeyWords.MetaFileImageStringProperty[WordDocument.KeyIndex]].ToString();
                    int imageID;
                    if (Int32.TryParse(imageKey, out imageID))
                    {
                        if (images != null && images.ContainsKey(imageID))
                            metaFileImageString = images[imageID][0];
                    }
                    else
                        metaFileImageString = imageKey;
                    // Only strings beginning with the SVG base64 data-URL prefix are decoded; the
                    // text after the first comma is base64-decoded as it stands.
                    if (!string.IsNullOrEmpty(metaFileImageString) && metaFileImageString.StartsWith("data:image/svg+xml;base64,"))
                    {
                        bytes = Convert.FromBase64String(metaFileImageString.Split(',')[1]);
                    }
                }
            }
            return bytes;
        }

        #endregion
    }
}
