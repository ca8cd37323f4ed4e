namespace Syncfusion.Blazor.DocumentEditor
{
/// <summary>
/// Represents a field separator.
/// </summary>
[System.Serializable]
internal class WFieldSeparator : WFieldCharacter
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WFieldSeparator"/> class.
    /// </summary>
    internal WFieldSeparator() : base(Syncfusion.DocIO.DLS.FieldCharType.Separator) { }
}
}
