namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Holds the paragraph link and resolved state of a comment; ParentParaId ties a reply to the
    /// comment whose paragraph carries that ParaId.
    /// </summary>
    internal class WCommentExtended
    {
        #region Constructor

        /// <summary>
        /// Constructor of the <see cref="WCommentExtended"/> class.
        /// </summary>
        public WCommentExtended()
        {
                       
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets paraId of the comment element.
        /// </summary>
        /// <value>Comment element paraId.</value>
        internal string ParaId { get; set; }

        /// <summary>
        /// Gets or sets parent paraId of the comment element.
        /// </summary>
        /// <value>Comment element parent paraId.</value>
        internal string ParentParaId { get; set; }

        /// <summary>
        /// Gets or sets resolved flag of the comment element.
        /// </summary>
        /// <value>Comment element resolved flag.</value>
        internal bool? IsResolved { get; set; }

        #endregion
    }
}
