using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Text.Json;
using System;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// WRow.
    /// </summary>
    [JsonConverter(typeof(RowConverter<WRow>))]
    internal class WRow
    {
        /// <summary>
        /// Stored separately and not updated when rows move. IndexInOwner gives the current
        /// position.
        /// </summary>
        private int index;
        internal WTable Owner;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WRow"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        internal WRow(WTable owner)
        {
            this.Owner = owner;
            this.RowFormat = new WRowFormat();
            this.Cells = new List<WCell>();
            this.ContentControlProperties = new WContentControlProperties();
        }

        /// <summary>
        /// Gets the index.
        /// </summary>
        /// <value>The index.</value>
        internal int Index { get { return this.index; } set { this.index = value; } }

        /// <summary>
        /// Gets the format of the row.
        /// </summary>
        /// <value>The format.</value>
        internal WRowFormat RowFormat { get; set; }
        /// <summary>
        /// Gets the cells.
        /// </summary>
        /// <value>The cells.</value>
        internal List<WCell> Cells { get; set; }

        /// <summary>
        /// Gets contentControlProperties.
        /// </summary>
        internal WContentControlProperties ContentControlProperties { get; set; }

        /// <summary>
        /// Gets the index of the cell in table rows collection.
        /// </summary>
        internal int IndexInOwner
        {
            get
            {
                // Throws a NullReferenceException when Owner is null, for example after Dispose.
                // Only Rows being null gives -1.
                if (this.Owner.Rows != null)
                {
                    return this.Owner.Rows.IndexOf(this);
                }
                return -1;
            }
        }

        internal object NextValidElementForTracking
        {
            get
            {
                int index = this.IndexInOwner;
                // For the last row, the next element comes from the table itself, so tracking can
                // step past the end of the table.
                if(index + 1 == this.Owner.Rows.Count)
                {
                    return this.Owner.NextValidElementForTracking;
                }
                else
                {
                    return this.Owner.Rows[index + 1];
                }
            }
        }

        internal object PreviousValidElementForTracking
        {
            get
            {
                int index = this.IndexInOwner;
                // For the first row, the previous element comes from the table. An index of -1
                // (row not found) would fall to the else branch and read Rows[-2].
                if (index == 0)
                {
                    return this.Owner.PreviousValidElementForTracking;
                }
                else
                {
                    return this.Owner.Rows[index - 1];
                }
            }
        }

        /// <summary>
        /// Method to get the Cell GridCount
        /// </summary>
        internal int GetGridCount(List<double> tableGrid, WCell cell, int index, double containerWidth, List<double> tempSpan)
        {
            double cellOffset = 0;
            double cellWidth = 0;
            WTable tableInternal = this.Owner;
            WRowFormat format = this.RowFormat;
            if (index == -1)
            {
                if (format.gridBeforeWidth != null)
                    cellWidth = WTable.GetCellWidth(format.GridBeforeWidth, format.GridBeforeWidthType, containerWidth, null);
            }
            else
            {
                if (format.gridBeforeWidth != null)
                    cellOffset = WTable.GetCellWidth(format.GridBeforeWidth, format.GridBeforeWidthType, containerWidth, null);
                // The start offset is the grid-before width plus the cell's offset within the row.
                if (index >= 0)
                    cellOffset = cellOffset + tableInternal.GetCellStartOffset(cell);
                // An index past the last cell means the grid-after space. When its width type is
                // unset, it is treated as Point, and that default is written back to the row
                // format.
                if (index < this.Cells.Count)
                    cellWidth = WTable.GetCellWidth(cell.CellFormat.PreferredWidth, cell.CellFormat.PreferredWidthType, containerWidth, null);
                else if (format.gridAfterWidth != null)
                {
                    if (format.gridAfterWidthType == null)
                        format.GridAfterWidthType = WidthType.Point;
                    cellWidth = WTable.GetCellWidth(format.GridAfterWidth, format.GridAfterWidthType, containerWidth, null);
                }
            }
            // Offsets are rounded to 2 decimals so that they match grid entries exactly. Example:
            // 72.004 becomes 72.0.
            double roundedCellOffset = System.Math.Round(cellOffset, 2);
            int roundedCellOffsetCount = tableGrid.IndexOf(roundedCellOffset);
            // Assumes the rounded offset is in tableGrid. Otherwise IndexOf returns -1 and
            // tempSpan[-1] throws.
            double span = tempSpan[roundedCellOffsetCount];
            int startIndex;
            int startingIndex = GetOffsetIndex(tableGrid, cellOffset);
            var endOffset1 = System.Math.Round(cellWidth + cellOffset, 2);
            var endOffset2 = System.Math.Round(cellWidth + span, 2);
            // When span plus width gives a different end than offset plus width, the end is based
            // on span. Example: offset 72, span 70, width 50 gives an end of 120 rather than 122.
            if (endOffset2 != endOffset1)
                startIndex = GetOffsetIndex(tableGrid, span + cellWidth);
            else
            {
                startIndex = GetOffsetIndex(tableGrid, cellOffset + cellWidth);
            }
            return startIndex - startingIndex;
        }

        /// <summary>
        /// Method to find the index for given offset 
        /// </summary>
        private static int GetOffsetIndex(List<double> tableGrid, double offset)
        {
            // An exact match returns its index. Otherwise it returns the first grid value greater
            // than the offset, or the last index when the offset lies past the end.
            offset = System.Math.Round(offset, 2);
            int startIndex = 0;
            if (tableGrid.IndexOf(offset) >= 0)
                startIndex = tableGrid.IndexOf(offset);
            else
            {
                for (int i = 0; i < tableGrid.Count; i++)
                {
                    if (tableGrid[i] > offset)
                        return i;
                }
                startIndex = tableGrid.Count - 1;

            }
            return startIndex;
        }
        internal void Dispose()
        {
            if (this.Cells != null)
            {
                // Each cell is removed before it is disposed. The i-- keeps the loop at 0 until
                // the list is empty.
                for (int i = 0; i < Cells.Count; i++)
                {
                    WCell block = Cells[i];
                    Cells.RemoveAt(i);
                    block.Dispose();
                    i--;
                }
                this.Cells = null;
            }
            if (this.RowFormat != null)
            {
                this.RowFormat.Dispose();
                this.RowFormat = null;
            }
            this.Owner = null;
        }

        /// <summary>
        /// Represents the class with methods and properties to convert the object to and from JSON. 
        /// </summary>
        /// <typeparam name="T">Row object.</typeparam>
        public class RowConverter<T>:JsonConverter<T> where T:WRow
        {
            /// <summary>
            /// Determines whether the current type can be converted. 
            /// </summary>
            /// <param name="typeToConvert">The type to check for convert possibility.</param>
            /// <returns>True if possible.</returns>
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WRow).IsAssignableFrom(typeToConvert);
            }

            /// <summary>
            /// Method is not implemented. 
            /// </summary>
            /// <param name="reader">Read the JSON.</param>
            /// <param name="typeToConvert">Type of the structure.</param>
            /// <param name="options">Options for the Serializer.</param>
            /// <returns>Not implmented.</returns>
            /// <exception cref="NotSupportedException">Not supported.</exception>
            public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Writes a specified object as JSON. 
            /// </summary>
            /// <param name="writer">To write the row.</param>
            /// <param name="row">Row object to be written.</param>
            /// <param name="options">Options to write row.</param>
            public override void Write(Utf8JsonWriter writer, T row, JsonSerializerOptions options)
            {
                WRow wRow = row;
                writer.WriteStartObject();
                if (wRow.RowFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.RowFormatProperty[WordDocument.KeyIndex]);
                    System.Text.Json.JsonSerializer.Serialize(writer, wRow.RowFormat, typeof(WRowFormat), options);
                }
                //Cells
                writer.WritePropertyName(KeyWords.CellsProperty[WordDocument.KeyIndex]);
                System.Text.Json.JsonSerializer.Serialize(writer, wRow.Cells, typeof(List<WCell>), options);

                //ContentControlProperties
                if (wRow.ContentControlProperties.HasValue())
                {
                    writer.WritePropertyName(KeyWords.ContentControlPropertiesProperty[WordDocument.KeyIndex]);
                    System.Text.Json.JsonSerializer.Serialize(writer, wRow.ContentControlProperties, typeof(WContentControlProperties), options);
                }

                writer.WriteEndObject();
            }
        }
    }
}
