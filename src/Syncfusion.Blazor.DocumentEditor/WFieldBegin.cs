namespace Syncfusion.Blazor.DocumentEditor
{
/// <summary>
/// Represents a field begin.
/// </summary>
[System.Serializable]
internal class WFieldBegin : WFieldCharacter
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WFieldBegin"/> class.
    /// </summary>
    internal WFieldBegin() : base(Syncfusion.DocIO.DLS.FieldCharType.Begin)
    { }

    /// <summary> 
    /// Gets or sets value indicating whether this field has field end.
    /// </summary>
    internal bool HasFieldEnd { get; set; }

    /// <summary>
    /// Gets or sets form field data for the field begin if it is a form field.
    /// </summary>
    /// <remarks>
    /// Returns <b>null</b> if the field is not a form field.
    /// </remarks>
    internal FormFieldData FormFieldData { get; set; }
}
}
