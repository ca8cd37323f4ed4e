namespace Syncfusion.Blazor.DocumentEditor
{
/// <summary>
/// Represents a comment start marker.
/// </summary>
[System.Serializable]
internal class WCommentStart : WCommentCharacter
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WCommentStart"/> class.
    /// </summary>
    public WCommentStart() :
        base(Syncfusion.DocIO.DLS.CommentMarkType.CommentStart)
    {
    }
}
}
