using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Represent the HeaderFooter
    /// </summary>
    [JsonConverter(typeof(WHeaderFooter.HeaderFooterConverter))]
    internal class WHeaderFooter
    {
        /// <summary>
        /// Each header or footer starts with an empty block list, so a serializer check on Count
        /// stays false until content is added.
        /// </summary>
        internal WHeaderFooter()
        {
            this.Blocks = new List<WBlock>();
        }
        /// <summary>
        /// This collection contains the block
        /// </summary>
        internal List<WBlock> Blocks { get; set; }
        /// <summary>
        /// Represent the section
        /// </summary>
        internal WSection Section { get; set; }
        /// <summary>
        /// Updates section for the block
        /// </summary>
        /// <param name="section">The section.</param>
        internal void UpdateSection(WSection section)
        {
            // A null section is ignored and leaves both this owner and its blocks unchanged.
            if (section != null)
            {
                this.Section = section;
                if (this.Blocks != null)
                {
                    foreach (WBlock block in this.Blocks)
                    {
                        // Every block at the top level points to the same section. Blocks nested
                        // deeper are not visited here.
                        block.Section = section;
                    }
                }
            }
        }
        internal void Dispose()
        {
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
            this.Section = null;
        }
        /// <summary>
        /// Represents the converter for HeaderFooter class.
        /// </summary>
        public class HeaderFooterConverter : JsonConverter<WHeaderFooter>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WHeaderFooter).IsAssignableFrom(typeToConvert));
            }
            /// <summary>
            /// Represents HeaderFooter information for deserialization.
            /// </summary>
            /// <param name="reader">The source to read from.</param>
            /// <param name="typeToConvert">Object type to convert.</param>
            /// <param name="options">Specifies serializer options.</param>
            /// <returns>Deserialized object.</returns>
            /// <exception cref="NotSupportedException">The specified exception.</exception>
            public override WHeaderFooter Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }
            /// <summary>
            /// Represents headerfooter information for serialization.
            /// </summary>
            /// <param name="writer">The target to write into.</param>
            /// <param name="headerFooter">The object represent the <see cref="WHeaderFooter"/>.</param>
            /// <param name="options">Specifies serializer options.</param>
            public override void Write(Utf8JsonWriter writer, WHeaderFooter headerFooter, JsonSerializerOptions options)
            {
                // Write-only converter. Reading throws, and the whole output is the block list.
                writer.WriteStartObject();
                writer.WritePropertyName(KeyWords.BlocksProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, headerFooter.Blocks, typeof(List<WBlock>), options);
                writer.WriteEndObject();
            }
        }
    }
}
