/*
 * Models a footnote or endnote inline: a marker with its own character format and symbol data,
 * plus a list of blocks holding the note text. The type is kept as a nullable value so an unset
 * type can be told apart, and the converter leaves it out in that case. Serialization writes keys
 * from the table chosen by WordDocument.KeyIndex, and reading throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Represents the Footnote element in the WordDocument.
    /// </summary>
    [JsonConverter(typeof(WFootnoteConverter))]
    internal class WFootnote : WInline
    {
        #region Fields

        /// <summary>
        /// Stays null until FootnoteType is assigned. The converter checks this field rather than
        /// the property, because the getter reads .Value, which throws InvalidOperationException
        /// while unset.
        /// </summary>
        private Nullable<FootnoteType> footnoteType;

        #endregion

        #region Constructor 
        internal WFootnote()
        {
            // Both are created up front, so the converter can call HasValue and serialize Blocks
            // without null checks.
            this.MarkerCharacterFormat = new WCharacterFormat();
            this.Blocks = new List<WBlock>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the type of footnote.
        /// </summary>
        /// <value>The type of footnote can be either Footnote 
        /// or Endnote.</value>        
        internal FootnoteType FootnoteType
        {
            get
            {
                return this.footnoteType.Value;
            }
            set
            {
                this.footnoteType = value;
            }
        }
        /// <summary>
        /// Gets or sets the <see cref="CharacterFormat"/>.
        /// </summary>
        internal WCharacterFormat MarkerCharacterFormat { get; set; }
        /// <summary>
        /// Gets or sets the Footnote.blocks.
        /// </summary>
        internal List<WBlock> Blocks { get; set; }

        /// <summary>
        /// Written as a number on every export, and 0 when never set; the font name and custom
        /// marker are written only when non-empty.
        /// </summary>
        internal byte SymbolCode { get; set; }

        internal string SymbolFontName { get; set; }
        internal string CustomMarker { get; set; }
        #endregion

        #region Overrides
        /// <summary>
        /// Releases all resources used by this <see cref="WFootnote"/> object.
        /// </summary>
        internal override void Dispose()
        {
            // Disposes the marker format and clears the reference, so a second call skips it.
            if (this.MarkerCharacterFormat != null)
            {
                this.MarkerCharacterFormat.Dispose();
                this.MarkerCharacterFormat = null;
            }
        }
        #endregion

        /// <summary>
        /// Represents the converter class for WFootnote.
        /// </summary>
        public class WFootnoteConverter : JsonConverter<WFootnote>
        {
            /// <inheritdoc/>
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WFootnote).IsAssignableFrom(typeToConvert);
            }
            /// <inheritdoc/>
            public override WFootnote Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Skip the reading which serializes the values.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Writes a specified section to the JSON document.
            /// </summary>
            /// <param name="writer">JSON document.</param>
            /// <param name="wFootnote">SFDT data.</param>
            /// <param name="options">The options for JSON document.</param>
            public override void Write(Utf8JsonWriter writer, WFootnote wFootnote, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                if (wFootnote.footnoteType != null)
                {
                    // In SFDT mode the type is written as its numeric code. In the other key mode,
                    // that code is turned into a string and mapped by WordExportHelper to the text
                    // written.
                    if (WordDocument.KeyIndex == (int)KeyIndexes.SFDT)
                    {
                        writer.WriteNumber(KeyWords.FootnoteTypeProperty[WordDocument.KeyIndex], HelperMethods.GetFootnoteType(wFootnote.FootnoteType));
                    }
                    else 
                    {
                        ExtensionMethods.WriteUnicodeString(writer, KeyWords.FootnoteTypeProperty[WordDocument.KeyIndex],
                            WordExportHelper.GetFootnoteType(HelperMethods.GetFootnoteType(wFootnote.FootnoteType).ToString()));   
                    }                    
                }

                // The marker format is written only when it holds any set value.
                if (wFootnote.MarkerCharacterFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, wFootnote.MarkerCharacterFormat, typeof(WCharacterFormat), options);
                }

                // Blocks are always written, so a note with no content still yields an empty
                // array.
                writer.WritePropertyName(KeyWords.BlocksProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wFootnote.Blocks, typeof(List<WBlock>), options);
                // SymbolCode is a byte, so the written number is always in the range 0 to 255.
                writer.WriteNumber(KeyWords.SymbolCodeProperty[WordDocument.KeyIndex], wFootnote.SymbolCode);
                if (!string.IsNullOrEmpty(wFootnote.SymbolFontName))
                {
                    ExtensionMethods.WriteUnicodeString(writer, KeyWords.SymbolFontNameProperty[WordDocument.KeyIndex], wFootnote.SymbolFontName);
                }
                if (!string.IsNullOrEmpty(wFootnote.CustomMarker))
                {
                    ExtensionMethods.WriteUnicodeString(writer, KeyWords.CustomMarkerProperty[WordDocument.KeyIndex], wFootnote.CustomMarker);
                }
                // RevisionIds comes from the inline base and is written only when it lists at
                // least one id.
                if (wFootnote.RevisionIds.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.RevisionIdsProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, (wFootnote).RevisionIds, typeof(List<string>), options);
                }

                writer.WriteEndObject();
            }
        }
    }
}
