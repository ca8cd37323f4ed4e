namespace Syncfusion.Blazor.DocumentEditor
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    /// <summary>
    /// Block-level content controls shall be used to define runs of content which are covered by the content control
    /// and the corresponding properties and behaviors that will be utilized to interact with this component.
    /// </summary>
    [JsonConverter(typeof(BlockContentControlConverter))]
    internal class WBlockContentControl : WBlock
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WBlockContentControl" /> class.
        /// </summary>
        internal WBlockContentControl(object owner)
        {
            this.Owner = owner;
            this.Blocks = new List<WBlock>();
            this.ContentControlProperties = new WContentControlProperties();
        }

        #endregion

        #region internal properties

        /// <summary>
        /// Specifies the collection of block.
        /// </summary>
        internal List<WBlock> Blocks { get; set; }

        /// <summary>
        /// Gets the properties of block content control.
        /// </summary>
        internal WContentControlProperties ContentControlProperties { get; set; }
        /// <summary>
        /// These revision fields are always serialized, even when false or at their defaults.
        /// </summary>
        internal bool IsInsertRevision { get; set; }

        internal bool IsDeleteRevision { get; set; }

        internal string AuthorName { get; set; }

        internal DateTime RevDateTime { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Destroys the widget.
        /// </summary>
        internal override void Dispose()
        {
            //Dispose child elements
            base.Dispose();

            //Clear Blocks
            if (this.Blocks != null)
            {
                for (int i = 0; i < this.Blocks.Count; i++)
                {
                    WBlock block = this.Blocks[i];
                    // Detach, then dispose, then step back so no child is skipped.
                    this.Blocks.RemoveAt(i);
                    block.Dispose();
                    i--;
                }
                this.Blocks = null;
            }
            // Properties are dropped without disposal, and the converter will fail on this
            // instance afterwards.
            this.ContentControlProperties = null;
        }

        #endregion

        #region BlockContentControl Converter Class

        /// <summary>
        /// Converts body json to sfdt format.
        /// </summary>
        public class BlockContentControlConverter : JsonConverter<WBlockContentControl>
        {
            /// <inheritdoc/>
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WBlockContentControl).IsAssignableFrom(typeToConvert);
            }
            /// <inheritdoc/>
            public override WBlockContentControl Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Skip the reading which serializes the values.
                throw new NotSupportedException();
            }

            /// <inheritdoc/>
            public override void Write(Utf8JsonWriter writer, WBlockContentControl blockContentControl, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                writer.WritePropertyName(KeyWords.BlocksProperty[WordDocument.KeyIndex]);
                // Blocks are written before the properties, and the revision flags follow
                // regardless of value.
                JsonSerializer.Serialize(writer, blockContentControl.Blocks, typeof(List<WBlock>), options);
                if (blockContentControl.ContentControlProperties.HasValue())
                {
                    writer.WritePropertyName(KeyWords.ContentControlPropertiesProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, blockContentControl.ContentControlProperties, typeof(WContentControlProperties), options);
                }
                HelperMethods.AddBoolInfo(writer, KeyWords.IsInsertRevisionProperty, WordDocument.KeyIndex, blockContentControl.IsInsertRevision);
                HelperMethods.AddBoolInfo(writer, KeyWords.IsDeleteRevisionProperty, WordDocument.KeyIndex, blockContentControl.IsDeleteRevision);
                // The author name is written even when null or empty.
                ExtensionMethods.WriteUnicodeString(writer, KeyWords.AuthorNameProperty[WordDocument.KeyIndex], blockContentControl.AuthorName);
                ExtensionMethods.WriteDateTimeString(writer, KeyWords.RevDateTimeProperty[WordDocument.KeyIndex], blockContentControl.RevDateTime);
                writer.WriteEndObject();
            }
        }

        #endregion
    }
}
