namespace Syncfusion.Blazor.DocumentEditor
{
    using System;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    /// <summary>
    /// Represents an Insert/Delete/Move revision in a WordDocument.
    /// </summary>
    [JsonConverter(typeof(RevisionConverter<WRevision>))]
    internal class WRevision
    {
        #region Fields

        private DateTime creationDate;
        private RevisionType revisionType;
        /// <summary>
        /// Typed as object because a revision can belong to different kinds of document elements.
        /// </summary>
        private object revisionOwner;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the author of the revision.
        /// </summary>
        /// <value>The author of the revision.</value>
        internal string Author { get; set; }

        /// <summary>
        /// Gets or sets the owner of the revision.
        /// </summary>
        /// <value>The owner of the revision.</value>
        internal object RevisionOwner
        {
            get { return this.revisionOwner; }
            set { this.revisionOwner = value; }
        }

        /// <summary>
        /// Gets or sets the Date and time on which the revision was created.
        /// </summary>
        /// <value>The date and time on which the revision was created.</value>
        /// <remarks>Expects DateTime value.</remarks>
        public System.DateTime Date
        {
            get { return this.creationDate; }
            internal set { this.creationDate = value; }
        }

        /// <summary>
        /// Gets or sets the type of the revision.
        /// </summary>
        /// <value>The type of the revision.</value>
        public RevisionType RevisionType
        {
            get { return this.revisionType; }
            internal set { this.revisionType = value; }
        }

        /// <summary>
        /// Gets or sets the revision ID.
        /// </summary>        
        internal string RevisionID { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WRevision"/> class.
        /// </summary>
        public WRevision()
        {
           
        }

        #endregion

        #region Revision Converter Class

        /// <summary>
        /// Converts body json to sfdt format.
        /// </summary>
        public class RevisionConverter<T> : JsonConverter<T> where T : WRevision
        {
            /// <inheritdoc/>
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WRevision).IsAssignableFrom(typeToConvert);
            }
            /// <inheritdoc/>
            public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Skip the reading which serializes the values.
                throw new NotSupportedException();
            }

            /// <inheritdoc/>
            public override void Write(Utf8JsonWriter writer, T revision, JsonSerializerOptions options)
            {
                WRevision revision_Obj = revision;
                writer.WriteStartObject();
                if (!string.IsNullOrEmpty(revision_Obj.Author))
                {
                    ExtensionMethods.WriteUnicodeString(writer, KeyWords.AuthorProperty[WordDocument.KeyIndex], (revision_Obj).Author);
                }

                ExtensionMethods.WriteDateTimeString(writer, KeyWords.DateProperty[WordDocument.KeyIndex], (revision_Obj).Date);
                // The SFDT key set stores the revision type as a number; every other key set
                // stores it as a string mapped from that same number.
                if (WordDocument.KeyIndex == (int)KeyIndexes.SFDT)
                {
                    writer.WriteNumber(KeyWords.RevisionTypeProperty[WordDocument.KeyIndex], HelperMethods.GetRevisionType((revision_Obj).RevisionType));
                }
                else 
                {
                    ExtensionMethods.WriteUnicodeString(writer, KeyWords.RevisionTypeProperty[WordDocument.KeyIndex],
                        WordExportHelper.GetRevisionType(HelperMethods.GetRevisionType((revision_Obj).RevisionType).ToString())); 
                }
                
                // The revision id is always written, even when null, unlike the author, which is
                // omitted when empty.
                ExtensionMethods.WriteUnicodeString(writer, KeyWords.RevisionIdProperty[WordDocument.KeyIndex], (revision_Obj).RevisionID);
                writer.WriteEndObject();
            }
        }

        #endregion
    }
}
