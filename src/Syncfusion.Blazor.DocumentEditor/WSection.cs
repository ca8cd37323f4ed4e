using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Represent the WSection.
    /// </summary>
    [JsonConverter(typeof(WSection.SectionConverter<WSection>))]
    internal class WSection
    {
        /// <summary>
        /// The section starts with empty blocks, six empty header and footer slots and an empty
        /// format.
        /// </summary>
        internal WSection(WordDocument document)
        {
            this.Owner = document;
            this.Blocks = new List<WBlock>();
            this.HeaderFooters = new WHeadersFooters();
            this.SectionFormat = new WSectionFormat();
        }
        /// <summary>
        /// parent
        /// </summary>
        internal WordDocument Owner { get; set; }

        /// <summary>
        /// This collection contains the block
        /// </summary>
        internal List<WBlock> Blocks { get; set; }
        /// <summary>
        /// Represent the header and footer
        /// </summary>
        internal WHeadersFooters HeaderFooters { get; set; }
        /// <summary>
        /// Represents the format for the section.
        /// </summary>
        internal WSectionFormat SectionFormat { get; set; }

        #region Properties

        /// <summary>
        /// Returns index in parent widgets.
        /// </summary>
        internal int IndexInOwner
        {
            // A linear search on each access. It gives -1 with no owner, or when the owner's list
            // does not contain this section.
            get
            {
                if (this.Owner != null)
                    return this.Owner.Sections.IndexOf(this);
                return -1;
            }
        }
        /// <summary>
        /// Return PreviousWidget
        /// </summary>
        internal WSection PreviousWidget
        {
            get
            {
                if (this.Owner != null)
                {
                    // The first section has no previous one. A section not found in the list also
                    // gives null here, because its index is -1.
                    if (this.IndexInOwner > 0)
                        return this.Owner.Sections[this.IndexInOwner - 1];
                    else
                        return null;
                }
                return null;
            }
        }
        /// <summary>
        /// Return Next widget
        /// </summary>
        internal WSection NextWidget
        {
            get
            {
                if (this.Owner != null)
                {
                    // A section not found gives index -1, and this returns Sections[0] when the
                    // list has more than one section.
                    if (this.IndexInOwner < this.Owner.Sections.Count - 1)
                        return this.Owner.Sections[this.IndexInOwner + 1];
                    else
                        return null;
                }
                return null;
            }
        }
        #endregion

        #region Methods

        internal void Dispose()
        {
            // Headers and footers are released first, then the body blocks, and the owner link is
            // cleared last.
            if (this.HeaderFooters != null)
            {
                this.HeaderFooters.Dispose();
                this.HeaderFooters = null;
            }
            if (this.Blocks != null)
            {
                // The i--, i++ step leaves i at 0, so the head block is taken each pass until the
                // list is empty.
                for (int i = 0; i < this.Blocks.Count; i--, i++)
                {
                    WBlock block = this.Blocks[i];
                    this.Blocks.RemoveAt(i);
                    block.Dispose();
                }
                this.Blocks = null;
            }
            this.Owner = null;
        }
        #endregion
        /// <summary>
        /// Generic so that subclasses of WSection serialize through the same writer. Reading
        /// throws.
        /// </summary>
        public class SectionConverter<T> : JsonConverter<T> where T : WSection
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WSection).IsAssignableFrom(typeToConvert));
            }

            /// <summary>
            /// Represents Section information for deserialization.
            /// </summary>
            /// <param name="reader">The source to read from.</param>
            /// <param name="typeToConvert">Object type to convert.</param>
            /// <param name="options">Specifies serializer options.</param>
            /// <returns>Deserialized object.</returns>
            /// <exception cref="NotSupportedException">The specified exception.</exception>
            public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Write methods represents the widget converter for WSection
            /// </summary>
            /// <param name="writer">The serialized output writer</param>
            /// <param name="section">Serialized object of type T class</param>
            /// <param name="options">serialized options</param>
            public override void Write(Utf8JsonWriter writer, T section, JsonSerializerOptions options)
            {
                WSection value = section;
                writer.WriteStartObject();
                writer.WritePropertyName(KeyWords.BlocksProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, value.Blocks, typeof(List<WBlock>), options);
                // Headers and footers are always written, but an empty object is written when
                // every slot is empty.
                writer.WritePropertyName(KeyWords.HeadersFootersProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, value.HeaderFooters, typeof(WHeadersFooters), options);
                // Section format is left out when it holds no values.
                if (section.SectionFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.SectionFormatProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, value.SectionFormat, typeof(WSectionFormat), options);
                }

                writer.WriteEndObject();
            }
        }
    }
}
