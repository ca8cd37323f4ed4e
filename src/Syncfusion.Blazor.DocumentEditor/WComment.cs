namespace Syncfusion.Blazor.DocumentEditor
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    /// <summary>
    /// Represents a Comment in a WordDocument.
    /// </summary>
    [JsonConverter(typeof(CommentConverter<WComment>))]
    internal class WComment : WInline
    {
        #region Fields

        private DateTime createdDate;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WComment"/> class.
        /// </summary>
        public WComment()
        {
            this.Blocks = new List<WBlock>();
            this.ReplyComments = new List<WComment>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the comment id.
        /// </summary>
        /// <value>The comment id.</value>
        public string CommentId { get; set; }

        /// <summary>
        /// Gets or sets the comments author.
        /// </summary>
        /// <value>The author.</value>
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets the comment author's initial.
        /// </summary>
        /// <value>The author's initial.</value>
        public string Initial { get; set; }

        /// <summary>
        /// Gets or sets the Date and time on which the comment was created.
        /// </summary>
        /// <value>The date and time on which the comment was created.</value>
        /// <remarks>Expects DateTime value.</remarks>
        public System.DateTime Date
        {
            get { return this.createdDate; }
            internal set { this.createdDate = value; }
        }

        /// <summary>
        /// Gets or sets the blocks.
        /// </summary>
        /// <value>The blocks.</value>
        public List<WBlock> Blocks { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="WComment"/> is resolved.
        /// </summary>
        /// <value><c>true</c> if done; otherwise, <c>false</c>.</value>
        public bool? Done { get; set; }

        /// <summary>
        /// Gets the reply comments.
        /// </summary>
        public List<WComment> ReplyComments { get; set; }

        /// <summary>
        /// Gets or sets the start of the comment text.
        /// </summary>
        public WCommentStart Start { get; set; }

        /// <summary>
        /// Gets or sets the end of the comment text.
        /// </summary>
        public WCommentEnd End { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Dispose the instance of <see cref="WComment"/> class and child elements of comment text.
        /// </summary>
        internal override void Dispose()
        {
            //Dispose child elements
            base.Dispose();  
            //Clear Blocks
            if (this.Blocks != null)
            {
                // Each block is detached from the list before it is disposed, and the index steps
                // back so the element that shifted into slot i is not skipped; the list always
                // ends empty before being set to null.
                for (int i = 0; i < this.Blocks.Count; i++)
                {
                    WBlock block = this.Blocks[i];
                    this.Blocks.RemoveAt(i);
                    block.Dispose();
                    i--;
                }
                // Blocks becomes null after disposal, so the converter cannot serialize this
                // comment afterwards without a null Blocks list being written.
                this.Blocks = null;
            }

            this.Author = null;
            this.Initial = null;
            this.Start = null;
            this.End = null;
        }

        #endregion

        #region Comment Converter Class

        /// <summary>
        /// Converts body json to sfdt format.
        /// </summary>
        public class CommentConverter<T> : JsonConverter<T> where T : WComment
        {
            /// <inheritdoc/>
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WComment).IsAssignableFrom(typeToConvert);
            }
            /// <inheritdoc/>
            public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Skip the reading which serializes the values.
                throw new NotSupportedException();
            }

            /// <inheritdoc/>
            public override void Write(Utf8JsonWriter writer, T comment, JsonSerializerOptions options)
            {
                // The cast lets one converter serve WComment and any derived type, since
                // CanConvert accepts every type assignable to WComment.
                WComment comment_Obj = comment;
                writer.WriteStartObject();
                // The comment id is always written, even when it is null or empty, while author
                // and initial are skipped when empty.
                ExtensionMethods.WriteUnicodeString(writer, KeyWords.CommentIdProperty[WordDocument.KeyIndex], (comment_Obj).CommentId);
                if (!string.IsNullOrEmpty(comment_Obj.Author))
                {
                    ExtensionMethods.WriteUnicodeString(writer, KeyWords.AuthorProperty[WordDocument.KeyIndex], (comment_Obj).Author);
                }

                if (!string.IsNullOrEmpty(comment_Obj.Initial))
                {
                    ExtensionMethods.WriteUnicodeString(writer, KeyWords.InitialProperty[WordDocument.KeyIndex], (comment_Obj).Initial);
                }

                // The date is always written; a comment created without setting Date carries the
                // default DateTime value.
                ExtensionMethods.WriteDateTimeString(writer, KeyWords.DateProperty[WordDocument.KeyIndex], (comment_Obj).Date);
                writer.WritePropertyName(KeyWords.BlocksProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, (comment_Obj).Blocks, typeof(List<WBlock>), options);
                // Done is three-state: null omits the property entirely, while false is written
                // explicitly.
                if (comment_Obj.Done != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.DoneProperty, WordDocument.KeyIndex, (bool)comment_Obj.Done);
                }

                // Reply comments are serialized recursively through this same converter, so each
                // reply writes its own replies list.
                writer.WritePropertyName(KeyWords.ReplyCommentsProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, (comment_Obj).ReplyComments, typeof(List<WComment>), options);

                writer.WriteEndObject();
            }
        }

        #endregion
    }
}
