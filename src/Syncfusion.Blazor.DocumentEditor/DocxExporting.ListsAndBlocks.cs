/*
 * Builds DocIO document structure from SFDT-style JSON dictionaries: list definitions with their
 * level overrides, sections, and the block content of bodies, namely paragraphs, tables, and
 * block, row and cell content controls. Each JSON fragment arrives as an object whose ToString
 * text is deserialized again into a list or dictionary. Every key is looked up through a KeyWords
 * array indexed by WordDocument.KeyIndex. SerializeList fills the shared listID field, which maps
 * each list id to the name of the list style or override style created for it. SerializeBlocks
 * dispatches each block and is re-entered for table cells and content-control bodies, so nested
 * content is built depth first.
 */
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Runtime.CompilerServices;
#nullable enable
namespace Syncfusion.Blazor.DocumentEditor {
    #region Exporting
    internal partial class DocxExporting
    {
        /// <summary>
        /// Turns the document's lists and abstract lists into DocIO list styles. Each abstract list
        /// yields at most one ListStyle, tracked by abstract id in abstractListIDTracker, and every
        /// list pointing at that abstract id reuses the style by name. The listID field maps each
        /// list id to that style name, or, once the list carries effective level overrides, to
        /// "overrideName;listStyleName". Example: lists 1 and 2 both point at abstract list 5 and
        /// share one style; if list 2 overrides the start value of level 0, only list 2's entry is
        /// rewritten to the override style.
        /// </summary>
        internal void SerializeList(Dictionary<string, object> data, global::Syncfusion.DocIO.DLS.WordDocument document)
        {
            List<object> lists = JsonSerializer.Deserialize<List<object>>(data[KeyWords.ListsProperty[WordDocument.KeyIndex]].ToString());
            List<object> abstractLists = JsonSerializer.Deserialize<List<object>>(data[KeyWords.AbstractListsProperty[WordDocument.KeyIndex]].ToString());
            List<Dictionary<string, object>> abstractList = new List<Dictionary<string, object>>();
            Dictionary<int, string> abstractListIDTracker = new Dictionary<int, string>();
            // Parses each abstract list into dictionary form once, so the matching loop below can
            // compare ids without deserializing again.
            SerializeAbstractList(abstractLists, abstractList);
            foreach (object item in lists)
            {
                Dictionary<string, object> listval = JsonSerializer.Deserialize<Dictionary<string, object>>(item.ToString());
                int abstracListID = int.Parse(listval[KeyWords.AbstractListIdProperty[WordDocument.KeyIndex]].ToString());
                int listID = int.Parse(listval[KeyWords.ListIdProperty[WordDocument.KeyIndex]].ToString());
                ListStyle? listStyle = null;
                // A later list that shares an abstract list finds the style already added, using
                // the name stored in the tracker. If the same list id appears twice, the first
                // mapping is kept.
                if (abstractListIDTracker.ContainsKey(abstracListID))
                {
                    listStyle = document.ListStyles.FindByName(abstractListIDTracker[abstracListID]);
                    if (!this.listID.ContainsKey(listID))
                    {
                        this.listID.Add(listID, listStyle.Name);
                    }
                }
                else
                {
                    // This is the first use of this abstract id, so a fresh style is built from
                    // the matching abstract list's levels. The style is added to the document
                    // after the search.
                    listStyle = new ListStyle(document);
                    for(int i = 0; i < abstractLists.Count; i++)
                    {
                        Dictionary<string, object> abstractListValue =  abstractList[i];
                        int absID = int.Parse(abstractListValue[KeyWords.AbstractListIdProperty[WordDocument.KeyIndex]].ToString());
                        if (abstracListID == absID)
                        {
                            SerializeLevels(abstractListValue, listStyle);
                            // The list type follows level 0 alone: a bullet pattern there makes
                            // the whole style Bulleted, and any other pattern makes it Numbered.
                            // Outside paste mode, each name gets a new Guid suffix so that names
                            // stay distinct.
                            if (listStyle.Levels[0].PatternType == ListPatternType.Bullet)
                            {
                                listStyle.ListType = ListType.Bulleted;
                                if (!WordDocument.IsPasteSfdt) { listStyle.Name = "Bulleted_" + Guid.NewGuid().ToString(); }
                            }
                            else
                            {
                                listStyle.ListType = ListType.Numbered;
                                if (!WordDocument.IsPasteSfdt) { listStyle.Name = "Numbered_" + Guid.NewGuid().ToString(); }
                            }
                            // When pasting, the name is the list id itself; for example, list 7
                            // gives a style named "7".
                            if (WordDocument.IsPasteSfdt)
                            {
                                listStyle.Name = listID.ToString();
                            }
                            // The nsid key is one plain name, not indexed by the key index (see
                            // KeyWords.NsidProperty).
                            if (abstractListValue.ContainsKey(KeyWords.NsidProperty))
                            {
                                listStyle.ListID = long.Parse(abstractListValue[KeyWords.NsidProperty].ToString());
                            }
                            if (!this.listID.ContainsKey(listID))
                            {
                                this.listID.Add(listID, listStyle.Name);
                            }
                            // Recording the name under the abstract id lets the reuse branch above
                            // pick up this style for later lists. The break ends the search at the
                            // first matching abstract list.
                            abstractListIDTracker.Add(absID, listStyle.Name);
                            break;
                        }
                    }
                    document.ListStyles.Add(listStyle);
                }
                // Level overrides belong to each list rather than to the abstract list, so they
                // are processed even when the style was reused. One ListOverrideStyle is created
                // lazily per list and collects every effective override of that list.
                if (listval.ContainsKey(KeyWords.LevelOverridesProperty[WordDocument.KeyIndex]))
                {
                    List<object> levelOverrides = JsonSerializer.Deserialize<List<object>>(listval[KeyWords.LevelOverridesProperty[WordDocument.KeyIndex]].ToString());
                    ListOverrideStyle? listOverrideStyle = null;
                    foreach (object levels in levelOverrides)
                    {
                        Dictionary<string, object> levelOverridesValue = JsonSerializer.Deserialize<Dictionary<string, object>>(levels.ToString());
                        // Entries without a level number are skipped. The assignments inside the
                        // two if conditions record on the OverrideLevelFormat which parts are
                        // overridden, and the same values decide whether those parts are read.
                        if (levelOverridesValue.ContainsKey(KeyWords.LevelNumberProperty[WordDocument.KeyIndex]))
                        {
                            int levelNumber = int.Parse(levelOverridesValue[KeyWords.LevelNumberProperty[WordDocument.KeyIndex]].ToString());
                            OverrideLevelFormat OverrideLevelFormat = new OverrideLevelFormat(document);
                            if (OverrideLevelFormat.OverrideFormatting = levelOverridesValue.ContainsKey(KeyWords.OverrideListLevelProperty[WordDocument.KeyIndex]))
                            {
                                SerializeLevel(levelOverridesValue[KeyWords.OverrideListLevelProperty[WordDocument.KeyIndex]], OverrideLevelFormat.OverrideListLevel);
                            }
                            if (OverrideLevelFormat.OverrideStartAtValue = levelOverridesValue.ContainsKey(KeyWords.StartAtProperty[WordDocument.KeyIndex]))
                            {
                                OverrideLevelFormat.StartAt = int.Parse(levelOverridesValue[KeyWords.StartAtProperty[WordDocument.KeyIndex]].ToString());
                            }
                            // An entry that has neither a replacement level nor a start value adds
                            // nothing and creates no override style.
                            if (OverrideLevelFormat.OverrideFormatting || OverrideLevelFormat.OverrideStartAtValue)
                            {
                                // On the first effective override, the list's mapping switches
                                // from the plain style name to the override style's name joined to
                                // its base style name with a semicolon.
                                if (listOverrideStyle == null)
                                {
                                    listOverrideStyle = CreateListOverrideStyle(document, listStyle);
                                    this.listID[listID] = listOverrideStyle.Name + ";" + listOverrideStyle.listStyleName;
                                }
                                listOverrideStyle.OverrideLevels.Add(levelNumber, OverrideLevelFormat);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Creates one WListLevel per entry of the levels array, in array order, so each level's
        /// index in the style equals its position in the JSON array.
        /// </summary>
        internal void SerializeLevels(Dictionary<string, object> data, ListStyle listStyle)
        {
            object levels = data[KeyWords.LevelsProperty[WordDocument.KeyIndex]];
            List<object> Levels = JsonSerializer.Deserialize<List<object>>(levels.ToString());
            foreach (object item in Levels)
            {
                DocIO.DLS.WListLevel listLevel = new DocIO.DLS.WListLevel(listStyle);
                SerializeLevel(item, listLevel);
                listStyle.Levels.Add(listLevel);
            }
        }
        /// <summary>
        /// Fills one list level from its JSON form. It is also used for override levels, so it
        /// writes into whatever WListLevel it is given. When KeyIndex is 1, the pattern and
        /// follow-character values pass through WordExportHelper converters before the
        /// case-insensitive Enum.Parse.
        /// </summary>
        private void SerializeLevel(object item, DocIO.DLS.WListLevel listLevel)
        {
            Dictionary<string, object> level = JsonSerializer.Deserialize<Dictionary<string, object>>(item.ToString());
            if (level.ContainsKey(KeyWords.ListLevelPatternProperty[WordDocument.KeyIndex]))
            {
                string patternType = (WordDocument.KeyIndex == 1 ?  WordExportHelper.GetListLevelPattern(level[KeyWords.ListLevelPatternProperty[WordDocument.KeyIndex]].ToString()) : level[KeyWords.ListLevelPatternProperty[WordDocument.KeyIndex]].ToString());
                listLevel.PatternType = (ListPatternType)Enum.Parse(typeof(ListPatternType), patternType, true);
                // Bullet levels take their bullet character from the number format key. Only
                // non-bullet levels read a start value and a number format.
                if (patternType == "Bullet")
                {
                    if (level.ContainsKey(KeyWords.NumberFormatProperty[WordDocument.KeyIndex]))
                    {
                        listLevel.BulletCharacter = level[KeyWords.NumberFormatProperty[WordDocument.KeyIndex]].ToString();
                    }
                }
                else
                {
                    if (level.ContainsKey(KeyWords.StartAtProperty[WordDocument.KeyIndex]))
                    {
                        listLevel.StartAt = int.Parse(level[KeyWords.StartAtProperty[WordDocument.KeyIndex]].ToString());
                    }
                    SerializeNumberFormat(level, listLevel);
                }
            }
            if (level.ContainsKey(KeyWords.FollowCharacterProperty[WordDocument.KeyIndex]))
            {
                string followCharacter = (WordDocument.KeyIndex == 1 ? WordExportHelper.GetFollowCharacterType(level[KeyWords.FollowCharacterProperty[WordDocument.KeyIndex]].ToString()) : level[KeyWords.FollowCharacterProperty[WordDocument.KeyIndex]].ToString());
                // The value None is renamed so that it parses as the Nothing member of
                // FollowCharacterType.
                if (followCharacter == "None")
                {
                    followCharacter = "Nothing";
                }
                listLevel.FollowCharacter = (FollowCharacterType)Enum.Parse(typeof(FollowCharacterType), followCharacter, true);
            }
            if (level.ContainsKey(KeyWords.IsLegalStyleNumberingProperty[WordDocument.KeyIndex]))
            {
                listLevel.IsLegalStyleNumbering = Helper.ParseBoolValue(level[KeyWords.IsLegalStyleNumberingProperty[WordDocument.KeyIndex]].ToString());
            }
            if (level.ContainsKey(KeyWords.ParaStyleNameProperty[WordDocument.KeyIndex]))
            {
                listLevel.ParaStyleName = level[KeyWords.ParaStyleNameProperty[WordDocument.KeyIndex]].ToString();
            }
            // Character and paragraph formatting are applied to every level, whether or not a
            // pattern was given.
            SerializeCharacterformat(level, listLevel.CharacterFormat);
            SerializeParagraphFormat(level, listLevel.ParagraphFormat);
        }
        /// <summary>
        /// Each section is added to the document before its contents are built, so body blocks and
        /// headers and footers are created against a section that is already in place. Within a
        /// section, the order is format first, then body blocks, then headers and footers.
        /// </summary>
        internal void SerializeSection(object data, global::Syncfusion.DocIO.DLS.WordDocument document)
        {
            List<object> sections = JsonSerializer.Deserialize<List<object>>(data.ToString());
            foreach (object sec in sections)
            {
                Dictionary<string, object> section = JsonSerializer.Deserialize<Dictionary<string, object>>(sec.ToString());
                IWSection wSection = new DocIO.DLS.WSection(document);
                document.Sections.Add(wSection);
                if (section.ContainsKey(KeyWords.SectionFormatProperty[WordDocument.KeyIndex]))
                {
                    SerializeSectionFormat(section[KeyWords.SectionFormatProperty[WordDocument.KeyIndex]], wSection);
                }
                if (section.ContainsKey(KeyWords.BlocksProperty[WordDocument.KeyIndex]))
                {
                    SerializeBlocks(section[KeyWords.BlocksProperty[WordDocument.KeyIndex]], wSection.Body);
                }
                if (section.ContainsKey(KeyWords.HeadersFootersProperty[WordDocument.KeyIndex]))
                {
                    SerializeHeaderFooters(section[KeyWords.HeadersFootersProperty[WordDocument.KeyIndex]], wSection);
                }
            }
        }
        /// <summary>
        /// Dispatches each block by the keys it carries. Rows are checked first, so a block with
        /// rows is always a table, even if it also has paragraph keys. A block with none of the
        /// recognised keys is skipped.
        /// </summary>
        internal void SerializeBlocks(object data, WTextBody textBody)
        {
            List<object> blocks = JsonSerializer.Deserialize<List<object>>(data.ToString());
            foreach (object item in blocks)
            {
                Dictionary<string, object> block = JsonSerializer.Deserialize<Dictionary<string, object>>(item.ToString());
                if (block.ContainsKey(KeyWords.RowsProperty[WordDocument.KeyIndex]))
                {
                    SerializeTable(block, textBody);
                }
                else if (block.ContainsKey(KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex])
                    || block.ContainsKey(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex])
                    || block.ContainsKey(KeyWords.InlinesProperty[WordDocument.KeyIndex]))
                {
                    SerializeParagraph(block, textBody);
                }
                else if (block.ContainsKey(KeyWords.ContentControlPropertiesProperty[WordDocument.KeyIndex]))
                {
                    SerializeBlockContentControl(block, textBody);
                }
            }
        }
        /// <summary>
        /// Builds a block-level content control and its body. Picture and Group controls create no
        /// control object here; their inner blocks are written straight into the enclosing body
        /// instead. The RichText default is always replaced by the parsed type value, which must be
        /// present.
        /// </summary>
        internal void SerializeBlockContentControl(Dictionary<string, object> block, WTextBody textBody)
        {
            ContentControlType type = ContentControlType.RichText;
            Dictionary<string, object> contentControlProperties = JsonSerializer.Deserialize<Dictionary<string, object>>(block[KeyWords.ContentControlPropertiesProperty[WordDocument.KeyIndex]].ToString());
            type = (ContentControlType)Enum.Parse(typeof(ContentControlType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetContentControlType(contentControlProperties[KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString()) : contentControlProperties[KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString(), true);
            switch (type)
            {
                case ContentControlType.Picture:
                case ContentControlType.Group:
                    break;
                default:
                    {
                        // Revision data on the control's break character format is copied when
                        // present. The date is set only when it parses, so an unreadable date
                        // leaves it unset.
                        BlockContentControl blockContentControl = new BlockContentControl(textBody.Document, type);
                        SerializeContentControlProperties(block, blockContentControl.ContentControlProperties);
                        if (block.ContainsKey(KeyWords.AuthorNameProperty[WordDocument.KeyIndex]))
                        {
                            blockContentControl.BreakCharacterFormat.AuthorName = block[KeyWords.AuthorNameProperty[WordDocument.KeyIndex]].ToString();
                        }
                        if (block.ContainsKey(KeyWords.RevDateTimeProperty[WordDocument.KeyIndex]) &&
                            DateTime.TryParse(block[KeyWords.RevDateTimeProperty[WordDocument.KeyIndex]].ToString(), out DateTime dateTime))
                        {
                            blockContentControl.BreakCharacterFormat.RevDateTime = dateTime;
                        }
                        if (block.ContainsKey(KeyWords.IsInsertRevisionProperty[WordDocument.KeyIndex]))
                        {
                            blockContentControl.BreakCharacterFormat.IsInsertRevision = Helper.ParseBoolValue(block[KeyWords.IsInsertRevisionProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (block.ContainsKey(KeyWords.IsDeleteRevisionProperty[WordDocument.KeyIndex]))
                        {
                            blockContentControl.BreakCharacterFormat.IsDeleteRevision = Helper.ParseBoolValue(block[KeyWords.IsDeleteRevisionProperty[WordDocument.KeyIndex]].ToString());
                        }
                        // The control joins the body before its XML mapping and child blocks are
                        // built, so those steps work on a control that is already placed in the
                        // document.
                        textBody.ChildEntities.Add(blockContentControl);
                        // An XML mapping is bound to a custom XML part only when customXmlPart
                        // already holds a part under the mapping's store item id. Otherwise the
                        // mapping keeps its properties, but SetMapping is not called.
                        if (contentControlProperties.ContainsKey(KeyWords.XmlMappingProperty[WordDocument.KeyIndex]))
                        {
                            DocIO.DLS.XmlMapping contentControlMapping = new DocIO.DLS.XmlMapping(blockContentControl);
                            SerializeXmlProperties(block, contentControlMapping);
                            blockContentControl.ContentControlProperties.XmlMapping = contentControlMapping;
                            string xmlID = blockContentControl.ContentControlProperties.XmlMapping.StoreItemID;
                            if (this.customXmlPart.ContainsKey(xmlID))
                            {
                                DocIO.DLS.CustomXMLPart part = this.customXmlPart[xmlID];
                                string xpath = blockContentControl.ContentControlProperties.XmlMapping.XPath;
                                string prefix = blockContentControl.ContentControlProperties.XmlMapping.PrefixMapping;
                                blockContentControl.ContentControlProperties.XmlMapping.SetMapping(xpath, prefix, part);
                            }
                        }
                        // Text controls get no child blocks from this path. Every other type reads
                        // its blocks key, which must then be present.
                        if (type != ContentControlType.Text)
                        {
                            SerializeBlocks(block[KeyWords.BlocksProperty[WordDocument.KeyIndex]], blockContentControl.TextBody);
                        }
                        break;
                    }
            }
            // For Picture and Group, the child blocks, when given, are flattened into the outer
            // body in place of a control.
            if (type == ContentControlType.Picture || type == ContentControlType.Group)
            {
                if (block.ContainsKey(KeyWords.BlocksProperty[WordDocument.KeyIndex]))
                {
                    SerializeBlocks(block[KeyWords.BlocksProperty[WordDocument.KeyIndex]], textBody);
                }
            }
        }
        /// <summary>
        /// Builds a table row by row, turning SFDT row and column spans into DocIO merges.
        /// m_rowSpans maps a grid column to the number of rows still owed continuation cells, and
        /// m_columnSpans holds the grid span of merges that cover several columns.
        /// cellVerticalSpans keeps the start cell's format so that continuation cells can copy it.
        /// These maps persist across rows, which is how a merge started in one row produces cells
        /// in the rows that follow.
        /// </summary>
        internal void SerializeTable(Dictionary<string, object> block, WTextBody textBody)
        {
            // HasOnlyParagraphs starts true and is cleared below as soon as a cell holds a nested
            // table or a content control.
            IWTable table = textBody.AddTable();
            (table as DocIO.DLS.WTable).HasOnlyParagraphs = true;
            List<object> rows = JsonSerializer.Deserialize<List<object>>(block[KeyWords.RowsProperty[WordDocument.KeyIndex]].ToString());
            if (block.ContainsKey(KeyWords.TableFormatProperty[WordDocument.KeyIndex]))
            {
                SerializeTableFormat(block, table);
            }
            if (block.ContainsKey(KeyWords.PositioningProperty[WordDocument.KeyIndex]))
                SerializeTablePosition(block, table);
            // The title and description are copied only when their key exists with a non-null
            // value.
            if (block.ContainsKey(KeyWords.TitleProperty[WordDocument.KeyIndex]) && block[KeyWords.TitleProperty[WordDocument.KeyIndex]] != null)
                table.Title = block[KeyWords.TitleProperty[WordDocument.KeyIndex]].ToString();
            if (block.ContainsKey(KeyWords.DescriptionProperty[WordDocument.KeyIndex]) && block[KeyWords.DescriptionProperty[WordDocument.KeyIndex]] != null)
                table.Description = block[KeyWords.DescriptionProperty[WordDocument.KeyIndex]].ToString();
            Dictionary<int, int> m_rowSpans = new Dictionary<int, int>();
            Dictionary<int, int> m_columnSpans = new Dictionary<int, int>();
            Dictionary<int, Dictionary<string, object>> cellVerticalSpans = new Dictionary<int, Dictionary<string, object>>();
            for (int j = 0; j < rows.Count; j++)
            {
                table.AddRow(false, false);
                WTableRow tableRow = table.Rows[j];
                Dictionary<string, object> row = JsonSerializer.Deserialize<Dictionary<string, object>>(rows[j].ToString());
                Dictionary<string, object> rowFormat = JsonSerializer.Deserialize<Dictionary<string, object>>(row[KeyWords.RowFormatProperty[WordDocument.KeyIndex]].ToString());
                if (row.ContainsKey(KeyWords.RowFormatProperty[WordDocument.KeyIndex]))
                {
                    SerializeRowFormat(rowFormat, tableRow);
                }
                // A row without its own bidi setting inherits right-to-left direction from the
                // table when the table format is bidi. An explicit row value is left as
                // SerializeRowFormat set it.
                if (!rowFormat.ContainsKey(KeyWords.BidiProperty[WordDocument.KeyIndex]))
                {
                    var wtable = table as DocIO.DLS.WTable;
                    if (wtable != null)
                    {
                        if (wtable.TableFormat.Bidi)
                            tableRow.RowFormat.Bidi = true;
                    }
                }
                if (row.ContainsKey(KeyWords.CellsProperty[WordDocument.KeyIndex]))
                {
                    List<object> cells = JsonSerializer.Deserialize<List<object>>(row[KeyWords.CellsProperty[WordDocument.KeyIndex]].ToString());
                    // cellCount starts as the number of JSON cells and grows by one for each
                    // continuation cell inserted. The loop runs one step past it so that merges
                    // still pending after the last real cell get their continuation cells. Each
                    // iteration adds exactly one cell, so Cells[i] is always the cell just added,
                    // and currentCellIndex advances only when a real cell is written.
                    int cellCount = cells.Count;
                    int currentCellIndex = 0;
                    int i = 0;
                    int columnIndex = 0;
                    for (; i <= cellCount; i++)
                    {
                        // Past the last real cell, the loop stops unless a vertical merge is
                        // pending at the current grid column. Example: real cells A and B at
                        // columns 0 and 1, plus a rowSpan started at column 2 in the row above,
                        // give A, B, then a continuation cell at column 2. After that, cellCount
                        // is 3 and column 3 has nothing pending, so the loop ends.
                        if (i >= cellCount && !m_rowSpans.ContainsKey(columnIndex))
                            break;
                        Dictionary<string, object> cell = JsonSerializer.Deserialize<Dictionary<string, object>>(cells[currentCellIndex].ToString());
                        Dictionary<string, object> cellFormat = JsonSerializer.Deserialize<Dictionary<string, object>>(cell[KeyWords.CellFormatProperty[WordDocument.KeyIndex]].ToString());
                        int columnSpan = int.Parse(cellFormat[KeyWords.ColumnSpanProperty[WordDocument.KeyIndex]].ToString());
                        int rowSpan = int.Parse(cellFormat[KeyWords.RowSpanProperty[WordDocument.KeyIndex]].ToString());
                        bool currentCellFound = true;
                        // A pending merge that spans both rows and columns: the continuation cell
                        // takes the grid span and the formatting of the merge's start cell. For
                        // example, a start cell with rowSpan 3 and
                        // columnSpan 2 leaves a count of 2 at its column, so the next two rows
                        // each get one continuing cell there, and columnIndex moves on by 2.
                        if (m_rowSpans.ContainsKey(columnIndex) && m_columnSpans.ContainsKey(columnIndex))
                        {
                            tableRow.AddCell(false);
                            currentCellFound = false;
                            cellCount++;
                            tableRow.Cells[i].CellFormat.VerticalMerge = CellMerge.Continue;
                            tableRow.Cells[i].GridSpan = Convert.ToInt16(m_columnSpans[columnIndex]);
                            SerializeCellFormats(cellVerticalSpans[columnIndex], tableRow.Cells[i]);
                            m_rowSpans[columnIndex] -= 1;
                            if (m_rowSpans[columnIndex] == 0)
                            {
                                int columnSpanValue = m_columnSpans[columnIndex];
                                m_rowSpans.Remove(columnIndex);
                                m_columnSpans.Remove(columnIndex);
                                cellVerticalSpans.Remove(columnIndex);
                                columnIndex += columnSpanValue;
                            }
                            else
                                columnIndex += m_columnSpans[columnIndex];
                        }
                        else if (m_rowSpans.ContainsKey(columnIndex))
                        {
                            // This is a single-column vertical merge: the continuation cell copies
                            // the start cell's format, the counter drops by one per row, and the
                            // entry is removed on the last owed row. Example: rowSpan 3 stores 2;
                            // the next row sees 2 and leaves 1, and the row after sees 1 and
                            // removes the entry, giving two continuation cells.
                            tableRow.AddCell(false);
                            cellCount++;
                            tableRow.Cells[i].CellFormat.VerticalMerge = CellMerge.Continue;
                            currentCellFound = false;
                            SerializeCellFormats(cellVerticalSpans[columnIndex], tableRow.Cells[i]);
                            // For the first cell of a row, a keep-with-next flag on the current
                            // JSON cell is carried onto a paragraph added to the continuation
                            // cell.
                            if ((i == 0) && cellFormat.ContainsKey(KeyWords.VerticallyMergedCellsKeepWithNextProperty[WordDocument.KeyIndex]))
                            {
                                DocIO.DLS.WParagraph paragraph = new DocIO.DLS.WParagraph(tableRow.Cells[i].Document);
                                paragraph.ParagraphFormat.KeepFollow = Helper.ParseBoolValue(cellFormat[KeyWords.VerticallyMergedCellsKeepWithNextProperty[WordDocument.KeyIndex]].ToString());
                                tableRow.Cells[i].ChildEntities.Add(paragraph);
                            }
                            if (m_rowSpans[columnIndex] != 0 && m_rowSpans[columnIndex] - 1 != 0)
                            {
                                m_rowSpans[columnIndex] -= 1;
                            }
                            else
                            {
                                cellVerticalSpans.Remove(columnIndex);
                                m_rowSpans.Remove(columnIndex);
                            }
                            columnIndex++;
                        }
                        // A real cell starts with GridSpan 1 and moves columnIndex on by one, so
                        // columnIndex - 1 below is this cell's starting grid column.
                        if (currentCellFound)
                        {
                            tableRow.AddCell(false);
                            WTableCell cell1 = tableRow.Cells[i];
                            cell1.GridSpan = 1;
                            columnIndex++;
                            if (cellFormat.ContainsKey(KeyWords.ColumnSpanProperty[WordDocument.KeyIndex]) && cellFormat.ContainsKey(KeyWords.RowSpanProperty[WordDocument.KeyIndex]))
                            {
                                // With a row span only, the cell records a vertical merge start
                                // and the number of rows still owed continuation cells.
                                if (rowSpan > 1 && columnSpan == 1)
                                {
                                    m_rowSpans.Add(columnIndex - 1, rowSpan - 1);
                                    cell1.CellFormat.VerticalMerge = CellMerge.Start;
                                    cellVerticalSpans.Add(columnIndex - 1, cellFormat);
                                }
                                else if (columnSpan > 1 && rowSpan == 1)
                                {
                                    // With a column span only, the cell becomes a horizontal merge
                                    // start whose grid span covers those columns. For example,
                                    // columnSpan 3 starting at column 1 leaves columnIndex at 4.
                                    cell1.CellFormat.HorizontalMerge = CellMerge.Start;
                                    cell1.GridSpan = Convert.ToInt16(columnSpan);
                                    columnIndex += columnSpan - 1;
                                }
                                else if (columnSpan > 1 && rowSpan > 1)
                                {
                                    // With both spans, the start cell carries the grid span now,
                                    // and the three maps hold what the continuation cells need in
                                    // later rows.
                                    cell1.CellFormat.VerticalMerge = CellMerge.Start;
                                    cell1.GridSpan = Convert.ToInt16(columnSpan);
                                    m_columnSpans.Add(columnIndex - 1, columnSpan);
                                    m_rowSpans.Add(columnIndex - 1, rowSpan - 1);
                                    cellVerticalSpans.Add(columnIndex - 1, cellFormat);
                                    columnIndex += columnSpan - 1;
                                }
                            }
                            // Formats and child blocks are applied after the merge setup. The
                            // blocks key must be present on every real cell.
                            SerializeCellFormats(cellFormat, cell1);
                            SerializeBlocks(cell[KeyWords.BlocksProperty[WordDocument.KeyIndex]], cell1);
                            if (cell.ContainsKey(KeyWords.ContentControlPropertiesProperty[WordDocument.KeyIndex]))
                            {
                                SerializeCellContentControl(cell, table);
                            }
                            // Once any cell of the table holds a nested table or a content
                            // control, the flag stays false for the rest of the table.
                            if (tableRow.OwnerTable != null && cell1.OwnerRow.OwnerTable.HasOnlyParagraphs)
                            {
                                if ((cell1.Tables != null && cell1.Tables.Count > 0) || cell1.ContentControl != null)
                                {
                                    cell1.OwnerRow.OwnerTable.HasOnlyParagraphs = false;
                                }
                            }
                            cell1.SetHasPreferredWidth();
                            // currentCellIndex stays on the last JSON cell once it reaches it, so
                            // the extra loop step past the real cells still parses an existing
                            // entry instead of indexing past the list.
                            if (currentCellIndex + 1 < cells.Count)
                            {
                                currentCellIndex++;
                            }
                        }
                    }
                }
                // The row control attaches to the table's last row, which is the row just built.
                if (row.ContainsKey(KeyWords.ContentControlPropertiesProperty[WordDocument.KeyIndex]))
                {
                    SerializeRowContentControl(row, table);
                }
            }
        }
        /// <summary>
        /// Wraps a row's content control properties in a RowContentControl and sets it on the last
        /// row of the given table.
        /// </summary>
        internal void SerializeRowContentControl(Dictionary<string, object> rowcontent, IWTable row)
        {
            RowContentControl rowContentControl = new RowContentControl(row.Document);
            SerializeContentControlProperties(rowcontent, rowContentControl.ContentControlProperties);
            row.LastRow.ContentControl = rowContentControl;
        }
        /// <summary>
        /// Attaches a cell content control to the table's LastCell, relying on that being the cell
        /// SerializeTable has just written. Revision data is read from a nested dictionary, and
        /// only when that key holds a non-null value.
        /// </summary>
        internal void SerializeCellContentControl(Dictionary<string, object> cellcontent, IWTable table)
        {
            CellContentControl cellContentControl = new CellContentControl(table.Document);
            table.LastCell.ContentControl = cellContentControl;
            SerializeContentControlProperties(cellcontent, cellContentControl.ContentControlProperties);
            if (cellcontent.ContainsKey(KeyWords.CellContentControlProperty[WordDocument.KeyIndex]) && cellcontent[KeyWords.CellContentControlProperty[WordDocument.KeyIndex]] != null)
            {
                Dictionary<string, object> cellContentControl1 = JsonSerializer.Deserialize<Dictionary<string, object>>(cellcontent[KeyWords.CellContentControlProperty[WordDocument.KeyIndex]].ToString());
                if (cellContentControl1.ContainsKey(KeyWords.AuthorNameProperty[WordDocument.KeyIndex]))
                {
                    cellContentControl.BreakCharacterFormat.AuthorName = cellContentControl1[KeyWords.AuthorNameProperty[WordDocument.KeyIndex]].ToString();
                }
                // As with block controls, a revision date that fails to parse is ignored rather
                // than throwing.
                if (cellContentControl1.ContainsKey(KeyWords.RevDateTimeProperty[WordDocument.KeyIndex]) &&
                    DateTime.TryParse(cellContentControl1[KeyWords.RevDateTimeProperty[WordDocument.KeyIndex]].ToString(), out DateTime dateTime))
                {
                    cellContentControl.BreakCharacterFormat.RevDateTime = dateTime;
                }
                if (cellContentControl1.ContainsKey(KeyWords.IsInsertRevisionProperty[WordDocument.KeyIndex]))
                {
                    cellContentControl.BreakCharacterFormat.IsInsertRevision = Helper.ParseBoolValue(cellContentControl1[KeyWords.IsInsertRevisionProperty[WordDocument.KeyIndex]].ToString());
                }
                if (cellContentControl1.ContainsKey(KeyWords.IsDeleteRevisionProperty[WordDocument.KeyIndex]))
                {
                    cellContentControl.BreakCharacterFormat.IsDeleteRevision = Helper.ParseBoolValue(cellContentControl1[KeyWords.IsDeleteRevisionProperty[WordDocument.KeyIndex]].ToString());
                }
            }
        }
    }
    #endregion
}
