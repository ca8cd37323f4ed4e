namespace Syncfusion.Blazor.DocumentEditor
{
/// <summary>
/// Represents a comment end marker.
/// </summary>
[System.Serializable]
internal class WCommentEnd : WCommentCharacter
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WCommentEnd"/> class.
    /// </summary>
    public WCommentEnd() :
        base(Syncfusion.DocIO.DLS.CommentMarkType.CommentEnd)
    {
    }
}
}
