using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Syncfusion.DocIO.DLS;
using Syncfusion.DocIO;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Represent the TablePositiion
    /// </summary>
    [JsonConverter(typeof(TablePosition.TablePositionConverter))]
    internal class TablePosition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TablePosition"/> class.
        /// </summary>
        internal TablePosition() { }

        /// <summary>
        /// Specifies whether to allow overlap or not.
        /// </summary>
        internal bool AllowOverlap { get; set; }

        /// <summary>
        /// Gets or sets the distance from top text.
        /// </summary>
        internal float DistanceTop { get; set; }

        /// <summary>
        /// Gets or sets the distance from right text.
        /// </summary>
        internal float DistanceRight { get; set; }

        /// <summary>
        /// Gets or sets the distance from left text.
        /// </summary>
        internal float DistanceLeft { get; set; }

        /// <summary>
        /// Gets or sets the distance from bottom text.
        /// </summary>
        internal float DistanceBottom { get; set; }

        /// <summary>
        /// Gets or sets the vertical origin of floating table.
        /// </summary>
        internal Syncfusion.DocIO.VerticalRelation VerticalOrigin { get; set; }

        /// <summary>
        /// Gets or sets the vertical position of floating table.
        /// </summary>
        internal float VerticalPosition { get; set; }

        /// <summary>
        /// Gets or sets the vertical alignment of floating table.
        /// </summary>
        internal Syncfusion.DocIO.VerticalPosition VerticalAlignment { get; set; }

        /// <summary>
        /// Gets or sets the horizontal origin of floating table.
        /// </summary>
        internal Syncfusion.DocIO.HorizontalRelation HorizontalOrigin { get; set; }

        /// <summary>
        /// Gets or sets the horizontal position of floating table.
        /// </summary>
        internal float HorizontalPosition { get; set; }

        /// <summary>
        /// Gets or sets the horizontal alignment of floating table.
        /// </summary>
        internal Syncfusion.DocIO.HorizontalPosition HorizontalAlignment { get; set; }

        /// <summary>
        /// Write-only converter. Reading throws.
        /// </summary>
        public class TablePositionConverter : JsonConverter<TablePosition>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(TablePosition).IsAssignableFrom(typeToConvert));
            }

            /// <summary>
            /// Represents Table position information for deserialization.
            /// </summary>
            /// <param name="reader">The source to read from.</param>
            /// <param name="typeToConvert">Object type to convert.</param>
            /// <param name="options">Specifies serializer options.</param>
            /// <returns>Deserialized object.</returns>
            /// <exception cref="NotSupportedException">The specified exception.</exception>
            public override TablePosition Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Represents table position information for serialization.
            /// </summary>
            /// <param name="writer">The target to write into.</param>
            /// <param name="tablePosition">The object represent the <see cref="TablePosition"/>.</param>
            /// <param name="options">Specifies serializer options.</param>
            public override void Write(Utf8JsonWriter writer, TablePosition tablePosition, JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                // Overlap and all four distances are always written, even when they are zero.
                HelperMethods.AddBoolInfo(writer, KeyWords.AllowOverlapProperty, WordDocument.KeyIndex, tablePosition.AllowOverlap);

                writer.WriteNumber(KeyWords.DistanceTopProperty[WordDocument.KeyIndex], tablePosition.DistanceTop);

                writer.WriteNumber(KeyWords.DistanceRightProperty[WordDocument.KeyIndex], tablePosition.DistanceRight);

                writer.WriteNumber(KeyWords.DistanceLeftProperty[WordDocument.KeyIndex], tablePosition.DistanceLeft);

                writer.WriteNumber(KeyWords.DistanceBottomProperty[WordDocument.KeyIndex], tablePosition.DistanceBottom);

                // With KeyIndex 1 the enums are written as numbers. Any other key set maps the
                // same number, as a string, to a name through WordExportHelper.
                if (WordDocument.KeyIndex == 1)
                    writer.WriteNumber(KeyWords.VerticalOriginProperty[WordDocument.KeyIndex], HelperMethods.GetTableVerticalRelation(tablePosition.VerticalOrigin));
                else
                    writer.WriteUnicodeString(KeyWords.VerticalOriginProperty[WordDocument.KeyIndex],
                                              WordExportHelper.GetTableVerticalRelation(HelperMethods.GetTableVerticalRelation(tablePosition.VerticalOrigin).ToString()));

                // Alignment follows the same numeric or string rule as the origin.
                if (WordDocument.KeyIndex == 1)
                    writer.WriteNumber(KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex], HelperMethods.GetTableVerticalPosition(tablePosition.VerticalAlignment));
                else
                    writer.WriteUnicodeString(KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex],
                                              WordExportHelper.GetTableVerticalPosition(HelperMethods.GetTableVerticalPosition(tablePosition.VerticalAlignment).ToString()));

                writer.WriteNumber(KeyWords.VerticalPositionProperty[WordDocument.KeyIndex], tablePosition.VerticalPosition);

                // The horizontal enums follow the same rule as the vertical ones. Positions are
                // always plain numbers.
                if (WordDocument.KeyIndex == 1)
                    writer.WriteNumber(KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex], HelperMethods.GetTableHorizontalRelation(tablePosition.HorizontalOrigin));
                else
                    writer.WriteUnicodeString(KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex],
                                              WordExportHelper.GetTableHorizontalRelation(HelperMethods.GetTableHorizontalRelation(tablePosition.HorizontalOrigin).ToString()));

                if (WordDocument.KeyIndex == 1)
                    writer.WriteNumber(KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex], HelperMethods.GetTableHorizontalPosition(tablePosition.HorizontalAlignment));
                else
                    writer.WriteUnicodeString(KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex],
                                              WordExportHelper.GetTableHorizontalPosition(HelperMethods.GetTableHorizontalPosition(tablePosition.HorizontalAlignment).ToString()));

                writer.WriteNumber(KeyWords.HorizontalPositionProperty[WordDocument.KeyIndex], tablePosition.HorizontalPosition);

                writer.WriteEndObject();
            }
        }
    }
}
