/*
 * Models a table block as a list of rows plus table-level format, title, description and an
 * optional floating position, and derives layout data from the cell widths of its rows.
 * CalculateGrid walks every row and converts each cell's preferred width to points against the
 * table's client width. It records each cell's start offset in tableCellInfo and collects the
 * distinct column edges. UpdateColumnSpans then turns those edges back into grid counts per row
 * and cell, and GetCellStartOffset reads the offsets saved by the latest CalculateGrid run.
 * UpdateProperties rewrites table and cell widths for the autofit modes, and the nested converter
 * writes the table to JSON one way only.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIO;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Represent the Table that contains Row and cell.
    /// </summary>
    [JsonConverter(typeof(WTable.TableConverter))]
    internal class WTable: WBlock
    {
        /// <summary>
        /// Represents the table cell information dictionary collection.
        /// </summary>
        Dictionary<int, Dictionary<int, double>> tableCellInfo;

        /// <summary>
        /// Owner is stored as a plain object; Rows and TableFormat start empty but non-null, while
        /// Positioning, Title and Description stay null until they are set.
        /// </summary>
        internal WTable(object owner)
        {
            this.Owner = owner;
            this.TableFormat = new WTableFormat();
            this.Rows = new List<WRow>();
        }
        /// <summary>
        /// Represent the collection of row
        /// </summary>
        internal List<WRow> Rows { get; set; }
        /// <summary>
        /// Specifies the string value.
        /// </summary>
        internal string Title { get; set; }
        /// <summary>
        /// Specifies the string Description.
        /// </summary>
        internal string Description { get; set; }
        /// <summary>
        /// Represent the table format
        /// </summary>
        internal WTableFormat TableFormat { get; set; }
        /// <summary>
        /// Specifies whether wrap is enabled or not
        /// </summary>
        internal bool WrapTextAround { get; set; }
        /// <summary>
        /// Specifies the Position of a floating table.
        /// </summary>
        internal TablePosition Positioning { get; set; }

        /// <summary>
        /// Gets width of the table.
        /// </summary>
        /// <param name="table">Instance of a <see cref="WTable"/>.</param>
        internal static double GetTotalWidth(WTable table)
        {
            // The result is the largest per-row sum of cell preferred widths, with no unit
            // conversion: a row of 100 and 50 and a row of 120 give 150. Cells whose
            // preferredWidth backing field is null add nothing, and a table without rows returns
            // 0.
            double tableMaxWidth = 0;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                WRow row = table.Rows[i];
                double width = 0;
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    WCellFormat format = row.Cells[j].CellFormat;
                    if (format.preferredWidth != null)
                        width += format.PreferredWidth;
                }
                if (width >= tableMaxWidth)
                    tableMaxWidth = width;
            }
            return tableMaxWidth;
        }
        /// <summary>
        /// Returns cell Width
        /// </summary>
        internal static double GetCellWidth(double preferredWidth, WidthType PreferredWidthType, double containerWidth, WCell cell)
        {
            // Percent widths are taken as a share of containerWidth, so 30 percent of 200 gives
            // 60; Point and every other width type return preferredWidth unchanged.
            double width = preferredWidth;
            if (PreferredWidthType == WidthType.Percent)
            {
                width = preferredWidth * containerWidth / 100;
            }
            else if (PreferredWidthType == WidthType.Point)
            {
                width = preferredWidth;
            }
            return width;
        }
        /// <summary>
        /// GetPropertyDefaultValue
        /// </summary>
        /// <param name="format">Instance of a <see cref="WCellFormat"/>.</param>
        internal static void GetPropertyDefaultValue(WCellFormat format)
        {
            // Fills each unset backing field with a default through its property, so later code
            // can read ColumnSpan, PreferredWidth and the rest without null checks; fields that
            // are already set are left alone. CalculateGrid calls this for every cell before it
            // reads the cell's widths.
            if (format.columnSpan == null)
                format.ColumnSpan = 1;
            if (format.rowSpan == null)
                format.RowSpan = 1;
            if (format.cellWidth == null)
                format.CellWidth = 0;
            if (format.preferredWidth == null)
                format.PreferredWidth = 0;
            if (format.preferredWidthType == null)
                format.PreferredWidthType = WidthType.Point;
            if (format.verticalAlignment == null)
                format.VerticalAlignment = CellVerticalAlignment.Top;
            if (format.verticallyMergedCellsKeepWithNext == null)
                format.verticallyMergedCellsKeepWithNext = false;
        }
        /// <summary>
        /// Indicates whether the specified table is child to this table 
        /// </summary>
        /// <param name="tableCell">Instance of a <see cref="WCell"/>.</param>
        internal bool Contains(WCell tableCell)
        {
            // Returns true when the cell lies in this table directly or in a table nested inside
            // it at any depth.
            if (this == tableCell.OwnerTable)
                return true;

            // Climbs outward one nesting level per pass: while the cell's table reports
            // IsInsideTable, the cell is replaced by that table's AssociatedCell, and the final
            // comparison covers the outermost table reached.
            while (tableCell.OwnerTable.IsInsideTable)
            {
                if (this == tableCell.OwnerTable)
                    return true;

                tableCell = tableCell.OwnerTable.AssociatedCell;
            }

            return this == tableCell.OwnerTable;
        }
        /// <summary>
        /// Returns the last paragraph in last cell
        /// </summary>
        internal WParagraph GetLastParagraphInLastCell()
        {
            // Takes the last block of the last cell of the last row; when that block is not a
            // paragraph it is used as a nested table and the search recurses into it. A table with
            // no rows returns null.
            if (this.Rows.Count > 0)
            {
                WRow lastRow = this.Rows[this.Rows.Count - 1];
                WCell lastCell = lastRow.Cells[lastRow.Cells.Count - 1];
                WBlock lastElement = lastCell.Blocks[lastCell.Blocks.Count - 1];
                if (lastElement is WParagraph)
                    return lastElement as WParagraph;
                else
                    return (lastElement as WTable).GetLastParagraphInLastCell();
            }
            return null;
        }
        /// <summary>
        /// Updates the row index
        /// </summary>
        /// <param name="startIndex">Specifies the row index</param>
        internal void UpdateRowIndex(int startIndex)
        {
            // Rewrites Index on every row from startIndex to the end and renumbers all cells of
            // those rows from zero, so rows before startIndex keep their existing indices.
            for (int index = startIndex; index < this.Rows.Count; index++)
            {
                WRow row = this.Rows[index];
                row.Index = index;
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    row.Cells[i].Index = i;
                }
                startIndex += 1;
            }
        }
        /// <summary>
        /// Calculates the grid
        /// </summary>
        /// <param name="isInsertRow">Checks whether the row should be inserted.</param>
        internal void CalculateGrid(bool isInsertRow = false)
        {
            // tempGrid holds distinct column edges rounded to two decimals, and tempSpan holds the
            // matching unrounded edges; a new edge adds one entry to each list, so both lists stay
            // the same length.
            List<double> tempGrid = new List<double>();
            List<double> tempSpan = new List<double>();
            double containerWidth = this.GetOwnerWidth(true);
            // Cell widths given in percent are resolved against the table's client width, which
            // already reflects the table's own preferred width, not against the raw container
            // width.
            double clientWidth = this.GetTableClientWidth(containerWidth);
            // Rebuilt from scratch on every call, so the offsets returned by GetCellStartOffset
            // reflect only the most recent grid calculation.
            this.tableCellInfo = new Dictionary<int, Dictionary<int, double>>();
            for (int i = 0; i < this.Rows.Count; i++)
            {
                WRow row = this.Rows[i];
                Dictionary<int, double> cellLocation = new Dictionary<int, double>();
                WRowFormat format = row.RowFormat;
                double preferredWidth = 0;
                int gridSpan = 0;
                if (format.gridBefore != null)
                    gridSpan = format.GridBefore;
                double cellRight = 0;
                //Insert left edge of cell 0 into the grid for GridBefore = 0
                if (!tempGrid.Contains(cellRight))
                {
                    // The left edge 0 is added on the first row; later rows find it already
                    // present and add nothing here.
                    tempGrid.Add(cellRight);
                    tempSpan.Add(cellRight);
                }
                // The grid-before width shifts the row's first cell to the right; temp1 keeps that
                // rounded shift so the cell offsets below are measured from it.
                if (format.gridBeforeWidth != null)
                    preferredWidth = GetCellWidth(format.GridBeforeWidth, format.GridBeforeWidthType, clientWidth, null);
                cellRight += preferredWidth;
                double temp1 = Math.Round(cellRight, 2);
                //Insert right edge of the grid before width
                if (!tempGrid.Contains(temp1))
                {
                    tempGrid.Add(temp1);
                    tempSpan.Add(cellRight);
                }
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    WCell cell = row.Cells[j];
                    WTable.GetPropertyDefaultValue(cell.CellFormat);
                    // The offset is the distance from the end of the grid-before space to the
                    // cell's left edge. For example, with no grid-before, a 50 pt cell and a 30
                    // percent cell in a 200 pt client width give offsets 0 and 50, and the edges
                    // 50 and 110 join the grid after 0.
                    if (!cellLocation.ContainsKey(cell.IndexInOwner))
                        cellLocation.Add(cell.IndexInOwner, Math.Round((cellRight - temp1), 2));
                    gridSpan += cell.CellFormat.ColumnSpan;
                    preferredWidth = GetCellWidth(cell.CellFormat.PreferredWidth, cell.CellFormat.PreferredWidthType, clientWidth, null);
                    cellRight += preferredWidth;
                    double temp2 = Math.Round(cellRight, 2);
                    //To add right edge of cells into grid if not done
                    if (!tempGrid.Contains(temp2))
                    {
                        tempGrid.Add(temp2);
                        tempSpan.Add(cellRight);
                    }
                    //Insert right edge of last cell with GridAfter > 0
                    if (format.gridAfter != null && j == row.Cells.Count - 1 && format.GridAfter > 0)
                    {
                        // After the last cell, a positive GridAfter adds its width, always treated
                        // as points, as one more edge at the row's far right.
                        preferredWidth = GetCellWidth(format.GridAfterWidth, WidthType.Point, clientWidth, null);
                        cellRight += preferredWidth;
                        if (!tempGrid.Contains(Math.Round(cellRight, 2)))
                        {
                            tempGrid.Add(Math.Round(cellRight, 2));
                            tempSpan.Add(cellRight);
                        }
                        gridSpan += format.GridAfter;
                    }
                    // A row's offsets are registered when its first cell is processed, and the
                    // same dictionary keeps filling as later cells are added; a row without cells
                    // gets no entry, so its cells later report an offset of 0.
                    if (!this.tableCellInfo.ContainsKey(row.IndexInOwner))
                        this.tableCellInfo.Add(row.IndexInOwner, cellLocation);

                }
            }
            //Sorting and Updating Column Span.
            tempGrid.Sort();
            tempSpan.Sort();
            // Recomputes GridBefore, each cell's ColumnSpan and GridAfter from the sorted edges
            // just collected, passing 0 as containerWidth.
            this.UpdateColumnSpans(tempGrid, 0, tempSpan);
        }
        /// <summary>
        /// Updates the properties based upon the table grid
        /// </summary>
        /// <param name="tempGrid">Specifies the grid</param>
        /// <param name="containerWidth">Gets the container width.</param>
        /// <param name="tempSpan">Gets the width span.</param>
        internal void UpdateColumnSpans(List<double> tempGrid, double containerWidth, List<double> tempSpan)
        {
            for (int i = 0; i < this.Rows.Count; i++)
            {
                WRow row = this.Rows[i];
                // GridBefore is recalculated only when a grid-before width is set and not
                // negative; GetGridCount is called with no cell and index -1 for this leading
                // space.
                if (row.RowFormat.gridBeforeWidth != null && row.RowFormat.GridBeforeWidth >= 0)
                {
                    row.RowFormat.GridBefore = row.GetGridCount(tempGrid, null, -1, containerWidth, tempSpan);
                }
                for (int j = 0; j < row.Cells.Count; j++)
                {
                    WCell cell = row.Cells[j];
                    // A result of 0, or one equal to the current span, leaves ColumnSpan
                    // untouched, so an existing span is never replaced by zero.
                    int gridSpan = row.GetGridCount(tempGrid, cell, cell.GetIndex(), containerWidth, tempSpan);
                    if (gridSpan > 0 && cell.CellFormat.ColumnSpan != gridSpan)
                    {
                        cell.CellFormat.ColumnSpan = gridSpan;
                    }
                }
                if (row.RowFormat.gridAfterWidth != null && row.RowFormat.GridAfterWidth >= 0)
                {
                    // The trailing space is counted with no cell and an index one past the last
                    // cell, and only when a non-negative grid-after width is set.
                    row.RowFormat.GridAfter = row.GetGridCount(tempGrid, null, row.Cells.Count, containerWidth, tempSpan);
                }
            }
        }
        /// <summary>
        /// Returns the container width based upon the viewer or layouting
        /// </summary>
        /// <param name="isBasedOnViewer">Specifies the width based on the viewer or layouting.</param>
        internal double GetOwnerWidth(bool isBasedOnViewer)
        {
            // The available width is the container width minus the left and right indents, clamped
            // at 0: 600 with indents of 20 and 10 gives 570, while indents larger than the
            // container give 0.
            double width = this.GetContainerWidth();
            width = width - this.LeftIndent - this.RightIndent;
            return (width >= 0) ? width : 0;
        }
        /// <summary>
        /// Returns the table client Width
        /// </summary>
        /// <param name="clientWidth">Specifies the table client width.</param>
        internal double GetTableClientWidth(double clientWidth)
        {
            double width = clientWidth;
            // A positive point width replaces the available width outright, and a positive percent
            // width scales it, so 50 percent of 570 gives 285; any other case returns the
            // available width unchanged.
            if (this.TableFormat.PreferredWidthType == WidthType.Point && this.TableFormat.PreferredWidth > 0)
                width = this.TableFormat.PreferredWidth;
            else if (this.TableFormat.PreferredWidthType == WidthType.Percent && this.TableFormat.PreferredWidth > 0)
                width = width * this.TableFormat.PreferredWidth / 100;
            return width;
        }
        /// <summary>
        /// Gets the cell start offset.
        /// </summary>
        /// <param name="cell">Instance of a <see cref="WCell"/>.</param>
        internal double GetCellStartOffset(WCell cell)
        {
            double width = 0;
            if (cell != null)
            {
                // Looks up the row by its index in the table, then the cell by its index in the
                // row; a null cell, a missing entry or a grid not yet calculated all give 0.
                if (this.tableCellInfo != null && this.tableCellInfo.ContainsKey(cell.Owner.IndexInOwner))
                {
                    Dictionary<int, double> cellCoordinates = this.tableCellInfo[cell.Owner.IndexInOwner];
                    if (cellCoordinates.ContainsKey(cell.IndexInOwner))
                        width = cellCoordinates[cell.IndexInOwner];
                }
            }
            return width;
        }
        /// <summary>
        /// Updates the properties for fit to window, column and auto fit.
        /// </summary>
        /// <param name="updateAllowAutoFit">True if allow updating auto fit</param>
        /// <param name="currentSelectedTable">Instance of a <see cref="WTable"/>.</param>
        /// <param name="autoFitBehavior">Autofit behavior values.</param>
        internal void UpdateProperties(bool updateAllowAutoFit, WTable currentSelectedTable, string autoFitBehavior)
        {
            // AllowAutoFit is cleared only for FixedColumnWidth; any other behavior string turns
            // it on.
            if (updateAllowAutoFit) {
                this.TableFormat.AllowAutoFit = autoFitBehavior != "FixedColumnWidth";
            }
            // When called on a different table, this table receives only the AllowAutoFit update;
            // the width changes go to currentSelectedTable through a second call that skips the
            // AllowAutoFit step.
            if (this != currentSelectedTable)
            {
                currentSelectedTable.UpdateProperties(false, currentSelectedTable, autoFitBehavior);
            }
            else
            {
                // Fixed widths: each cell's preferred width becomes its current CellWidth in
                // points, while the table's own preferred width is reset to auto.
                if (autoFitBehavior == "FixedColumnWidth")
                {
                    // Reset width for autofit to auto
                    this.TableFormat.PreferredWidth = 0;
                    this.TableFormat.PreferredWidthType = WidthType.Auto;
                    foreach (var row in this.Rows)
                    {
                        if (row != null)
                        {
                            foreach (var cell in row.Cells)
                            {
                                if (cell != null)
                                {
                                    cell.CellFormat.PreferredWidthType = WidthType.Point;
                                    cell.CellFormat.PreferredWidth = cell.CellFormat.CellWidth;
                                }
                            }
                        }
                    }
                }
                else if (autoFitBehavior == "FitToWindow")
                {
                    // totalWidth is read from the cells' preferred widths before any width here is
                    // changed, so it describes the widest row as it was.
                    double totalWidth = WTable.GetTotalWidth(this);
                    this.TableFormat.LeftIndent = 0;
                    this.TableFormat.PreferredWidth = 100;
                    this.TableFormat.PreferredWidthType = WidthType.Percent;
                    foreach (var row in this.Rows)
                    {
                        if (row != null)
                        {
                            foreach (var cell in row.Cells)
                            {
                                if (cell != null && cell.CellFormat.PreferredWidthType != WidthType.Percent)
                                {
                                    cell.CellFormat.PreferredWidthType = WidthType.Percent;
                                    // Converts each cell that is not already in percent into a
                                    // share of the widest row, so a cell of 150 in a table whose
                                    // widest row is 600 becomes 25 percent; cells already in
                                    // percent keep their value.
                                    cell.CellFormat.PreferredWidth = (cell.CellFormat.CellWidth / totalWidth) * 100;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Reset width for autofit to auto
                    this.TableFormat.PreferredWidth = 0;
                    // Any behavior other than the two named ones resets the table's and every
                    // cell's preferred width to auto and clears each row's before and after widths
                    // and grid counts.
                    this.TableFormat.PreferredWidthType = WidthType.Auto;
                    foreach (var row in this.Rows)
                    {
                        if (row != null)
                        {
                            row.RowFormat.BeforeWidth = 0;
                            row.RowFormat.GridBefore = 0;
                            row.RowFormat.GridBeforeWidth = 0;
                            row.RowFormat.GridBeforeWidthType = WidthType.Auto;
                            row.RowFormat.AfterWidth = 0;
                            row.RowFormat.GridAfter = 0;
                            row.RowFormat.GridAfterWidth = 0;
                            row.RowFormat.GridAfterWidthType = WidthType.Auto;
                            foreach (var cell in row.Cells)
                            {
                                if (cell != null)
                                {
                                    cell.CellFormat.PreferredWidth = 0;
                                    cell.CellFormat.PreferredWidthType = WidthType.Auto;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the instance of <see cref="WTable"/> class.
        /// </summary>
        internal override void Dispose()
        {
            // Base state is released first. The row list is then emptied by removing each row
            // before disposing it, and the list and table format references are cleared afterward.
            base.Dispose();
            this.Title = null;
            this.Description = null;
            if (this.Rows != null)
            {
                for (int i = 0; i < this.Rows.Count; i--, i++)
                {
                    WRow row = this.Rows[i];
                    this.Rows.RemoveAt(i);
                    row.Dispose();
                }
                this.Rows = null;
            }
            if (this.TableFormat != null)
            {
                this.TableFormat.Dispose();
                this.TableFormat = null;
            }
        }

        public class TableConverter: JsonConverter<WTable>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WTable).IsAssignableFrom(typeToConvert));
            }

            /// <summary>
            /// Represents table information for deserialization.
            /// </summary>
            /// <param name="reader">The source to read from.</param>
            /// <param name="typeToConvert">Object type to convert.</param>
            /// <param name="options">Specifies serializer options.</param>
            /// <returns>Deserialized object.</returns>
            /// <exception cref="NotSupportedException">The specified exception.</exception>
            public override WTable Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Reading a table from JSON throws NotSupportedException; this converter only
                // serializes.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Represents table information for serialization.
            /// </summary>
            /// <param name="writer">The target to write into.</param>
            /// <param name="wTable">The object represent the <see cref="WTable"/>.</param>
            /// <param name="options">Specifies serializer options.</param>
            public override void Write(Utf8JsonWriter writer, WTable wTable, JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                // Rows, Title and Description are always written, and Title and Description may be
                // null when they were never set.
                writer.WritePropertyName(KeyWords.RowsProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wTable.Rows, typeof(List<WRow>), options);
                writer.WriteUnicodeString(KeyWords.TitleProperty[WordDocument.KeyIndex], wTable.Title);
                writer.WriteUnicodeString(KeyWords.DescriptionProperty[WordDocument.KeyIndex], wTable.Description);

                // The wrap flag and the floating position are written only when WrapTextAround is
                // true, so a table that is not floating carries no positioning data at all.
                if (wTable.WrapTextAround)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.WrapTextAroundProperty, WordDocument.KeyIndex, wTable.WrapTextAround);
                    writer.WritePropertyName(KeyWords.PositioningProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, wTable.Positioning, typeof(TablePosition), options);
                }

                // The table format is omitted entirely when HasValue reports that none of its
                // properties is set.
                if (wTable.TableFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.TableFormatProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, wTable.TableFormat, typeof(WTableFormat), options);
                }

                writer.WriteEndObject();
            }
        }
    }
}
