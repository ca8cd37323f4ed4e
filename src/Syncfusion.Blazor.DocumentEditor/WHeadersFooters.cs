/*
 * Holds the six header and footer slots of a section (default, even-page and first-page, each as a
 * header and a footer) and writes them to JSON. The constructor fills every slot with an empty
 * WHeaderFooter, and Dispose tears each slot down. The nested converter serializes only the slots
 * that hold at least one block, and hands each slot's body to the WHeaderFooter converter through
 * JsonSerializer. Reading is not supported, so the type only flows out to JSON.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Represent the HeaderFooters.
    /// </summary>
    [JsonConverter(typeof(WHeadersFooters.HeadersFootersConverter))]
    internal class WHeadersFooters
    {
        /// <summary>
        /// Every slot starts as an empty, non-null WHeaderFooter, so callers can add blocks to any
        /// slot without a null check; an untouched slot still produces nothing in JSON because
        /// Write skips slots with zero blocks.
        /// </summary>
        internal WHeadersFooters()
        {
            this.Header = new WHeaderFooter();
            this.Footer = new WHeaderFooter();
            this.EvenHeader = new WHeaderFooter();
            this.EvenFooter = new WHeaderFooter();
            this.FirstPageHeader = new WHeaderFooter();
            this.FirstPageFooter = new WHeaderFooter();
        }

        /// <summary>
        /// Represent the header
        /// </summary>
        internal WHeaderFooter Header { get; set; }
        /// <summary>
        /// represent the footer
        /// </summary>
        internal WHeaderFooter Footer { get; set; }
        /// <summary>
        /// Represent the even header
        /// </summary>
        internal WHeaderFooter EvenHeader { get; set; }
        /// <summary>
        /// Represent the even footer
        /// </summary>
        internal WHeaderFooter EvenFooter { get; set; }
        /// <summary>
        /// Represent the FPH
        /// </summary>
        internal WHeaderFooter FirstPageHeader { get; set; }
        /// <summary>
        /// Represent the FPF
        /// </summary>
        internal WHeaderFooter FirstPageFooter { get; set; }

        /// <summary>
        /// Disposes each slot that is still set and then clears its reference, so a second call
        /// finds all six slots null and returns without doing any work.
        /// </summary>
        internal void Dispose()
        {
            if (this.Header != null)
            {
                this.Header.Dispose();
                this.Header = null;
            }

            if (this.Footer != null)
            {
                this.Footer.Dispose();
                this.Footer = null;
            }
            if (this.FirstPageHeader != null)
            {
                this.FirstPageHeader.Dispose();
                this.FirstPageHeader = null;
            }

            if (this.FirstPageFooter != null)
            {
                this.FirstPageFooter.Dispose();
                this.FirstPageFooter = null;
            }
            if (this.EvenHeader != null)
            {
                this.EvenHeader.Dispose();
                this.EvenHeader = null;
            }

            if (this.EvenFooter != null)
            {
                this.EvenFooter.Dispose();
                this.EvenFooter = null;
            }
        }

        /// <summary>
        /// Write-only converter attached through the JsonConverter attribute on WHeadersFooters;
        /// CanConvert also accepts types derived from WHeadersFooters.
        /// </summary>
        public class HeadersFootersConverter : JsonConverter<WHeadersFooters>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return (typeof(WHeadersFooters).IsAssignableFrom(typeToConvert));
            }

            /// <summary>
            /// Represents HeadersFooters information for deserialization.
            /// </summary>
            /// <param name="reader">The source to read from.</param>
            /// <param name="typeToConvert">Object type to convert.</param>
            /// <param name="options">Specifies serializer options.</param>
            /// <returns>Deserialized object.</returns>
            /// <exception cref="NotSupportedException">The specified exception.</exception>
            public override WHeadersFooters Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Any attempt to read this type from JSON fails with NotSupportedException; only
                // serialization is handled here.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Represents headers footers information for serialization.
            /// </summary>
            /// <param name="writer">The target to write into.</param>
            /// <param name="headersFooters">The object represent the <see cref="WHeadersFooters"/>.</param>
            /// <param name="options">Specifies serializer options.</param>
            public override void Write(Utf8JsonWriter writer, WHeadersFooters headersFooters, JsonSerializerOptions options)
            {
                // The object is always written, and it is an empty object when all six slots are
                // skipped; property names come from the KeyWords tables at the shared
                // WordDocument.KeyIndex, so the same slot can be emitted under a different key
                // depending on that index.
                writer.WriteStartObject();

                // A slot is written only when it exists and has at least one block, and the same
                // three-part test guards each of the six slots below; for example, a section that
                // fills only a first-page header produces an object with a single property.
                if (headersFooters.Header != null && headersFooters.Header.Blocks != null && headersFooters.Header.Blocks.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.HeaderProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, headersFooters.Header, typeof(WHeaderFooter), options);
                }

                if (headersFooters.Footer != null && headersFooters.Footer.Blocks != null && headersFooters.Footer.Blocks.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.FooterProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, headersFooters.Footer, typeof(WHeaderFooter), options);
                }

                if (headersFooters.EvenHeader != null && headersFooters.EvenHeader.Blocks != null && headersFooters.EvenHeader.Blocks.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.EvenHeaderProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, headersFooters.EvenHeader, typeof(WHeaderFooter), options);
                }

                if (headersFooters.EvenFooter != null && headersFooters.EvenFooter.Blocks != null && headersFooters.EvenFooter.Blocks.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.EvenFooterProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, headersFooters.EvenFooter, typeof(WHeaderFooter), options);
                }

                if (headersFooters.FirstPageHeader != null && headersFooters.FirstPageHeader.Blocks != null && headersFooters.FirstPageHeader.Blocks.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.FirstPageHeaderProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, headersFooters.FirstPageHeader, typeof(WHeaderFooter), options);
                }

                if (headersFooters.FirstPageFooter != null && headersFooters.FirstPageFooter.Blocks != null && headersFooters.FirstPageFooter.Blocks.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.FirstPageFooterProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, headersFooters.FirstPageFooter, typeof(WHeaderFooter), options);
                }

                writer.WriteEndObject();
            }
        }
    }
}
