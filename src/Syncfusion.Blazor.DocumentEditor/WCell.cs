using Syncfusion.DocIO.DLS;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using System.Text.Json;
using System;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// WCell.
    /// </summary>
    [JsonConverter(typeof(CellConverter<WCell>))]
    internal class WCell
    {
        /// <summary>
        /// Back-reference to the containing row. Dispose sets it to null, after which OwnerTable
        /// returns null and IndexInOwner returns -1.
        /// </summary>
        internal WRow Owner;
        internal int Index;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WCell"/> class.
        /// </summary>
        /// <param name="row">The row.</param>
        internal WCell(WRow row)
        {
            this.Owner = row;
            this.Blocks = new List<WBlock>();
            this.CellFormat = new WCellFormat();
            this.ContentControlProperties = new WContentControlProperties();
            this.CellContentControl = new WCellContentControl();
        }

        internal WTable OwnerTable
        {
            get
            {
                if (this.Owner != null)
                    return this.Owner.Owner;
                return null;
            }
        }

        /// <summary>
        /// Gets the index of the cell in row collection.
        /// </summary>
        internal int IndexInOwner
        {
            get
            {
                if (Owner != null)
                {
                    // A linear search through the row's cells, so the cost is O(n) for each call.
                    return this.Owner.Cells.IndexOf(this);
                }
                return -1;
            }
        }

        /// <summary>
        /// Gets the blocks.
        /// </summary>
        /// <value>The blocks.</value>
        internal List<WBlock> Blocks { get; set; }
        /// <summary>
        /// Gets the format of the cell.
        /// </summary>
        /// <value>The format.</value>
        internal WCellFormat CellFormat { get; set; }

        /// <summary>
        /// Gets contentControlProperties.
        /// </summary>
        internal WContentControlProperties ContentControlProperties { get; set; }

        /// <summary>
        /// Gets contentControl.
        /// </summary>
        internal WCellContentControl CellContentControl { get; set; }

        /// <summary>
        /// Assumes Blocks is not empty: with no blocks, the index Count - 1 is -1 and an
        /// ArgumentOutOfRangeException is thrown. When the last block is a table, the search goes
        /// into that table's last cell.
        /// </summary>
        internal WParagraph GetLastParagraph()
        {
            WBlock block = this.Blocks[this.Blocks.Count - 1];
            if (block is WParagraph)
                return block as WParagraph;
            else
                return (block as WTable).GetLastParagraphInLastCell();
        }

        internal int GetIndex()
        {
            if (this != null)
                return Owner.Cells.IndexOf(this);
            return 0;
        }
        
        /// <summary>
        /// Each block is removed before it is disposed. The i-- keeps the index at 0, so the list
        /// is emptied from the front.
        /// </summary>
        internal void Dispose()
        {
            if (this.Blocks != null)
            {
                for (int i = 0; i < Blocks.Count; i++)
                {
                    WBlock block = Blocks[i];
                    Blocks.RemoveAt(i);
                    block.Dispose();
                    i--;
                }
                this.Blocks = null;
            }
            if (this.CellFormat != null)
            {
                this.CellFormat.Dispose();
                this.CellFormat = null;
            }
            this.Owner = null;
        }

        /// <summary>
        /// Represents the class with methods and properties to convert the object to and from JSON. 
        /// </summary>
        /// <typeparam name="T">Cell object.</typeparam> 
        public class CellConverter<T>:JsonConverter<T> where T:WCell
        {
            /// <summary>
            /// Determines whether the current type can be converted. 
            /// </summary>
            /// <param name="typeToConvert">The type to check for convert possibility.</param>
            /// <returns>True if possible.</returns>
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WCell).IsAssignableFrom(typeToConvert);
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
            /// <param name="writer">To write the cell.</param>
            /// <param name="cell">Cell object to be written.</param>
            /// <param name="options">Options to write cell.</param>
            public override void Write(Utf8JsonWriter writer, T cell, JsonSerializerOptions options)
            {
                WCell wCell = cell;
                // Blocks are always written, even when the list is empty, so the JSON always has a
                // blocks array.
                writer.WriteStartObject();
                //Blocks
                writer.WritePropertyName(KeyWords.BlocksProperty[WordDocument.KeyIndex]);
                System.Text.Json.JsonSerializer.Serialize(writer, wCell.Blocks, typeof(List<WBlock>), options);
                //CellFormat
                if (wCell.CellFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.CellFormatProperty[WordDocument.KeyIndex]);
                    System.Text.Json.JsonSerializer.Serialize(writer, wCell.CellFormat, typeof(WCellFormat), options);
                }
                //ContentControlProperties
                if (wCell.ContentControlProperties.HasValue())
                {
                    writer.WritePropertyName(KeyWords.ContentControlPropertiesProperty[WordDocument.KeyIndex]);
                    System.Text.Json.JsonSerializer.Serialize(writer, wCell.ContentControlProperties, typeof(WContentControlProperties), options);
                }

                // Write cellcontentControl.
                writer.WritePropertyName(KeyWords.CellContentControlProperty[WordDocument.KeyIndex]);
                // CellContentControl is always written, with no HasValue check.
                System.Text.Json.JsonSerializer.Serialize(writer, wCell.CellContentControl, typeof(WCellContentControl), options);
                
                writer.WriteEndObject();
            }
        }
    }
}
