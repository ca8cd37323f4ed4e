namespace Syncfusion.Blazor.DocumentEditor
{
/// <summary>
/// Represents a field end.
/// </summary>
[System.Serializable]
internal class WFieldEnd : WFieldCharacter
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WFieldEnd"/> class.
    /// </summary>
    internal WFieldEnd() : base(Syncfusion.DocIO.DLS.FieldCharType.End)
    { }
}
}
