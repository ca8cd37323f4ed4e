namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// The sides of a cell, as the positions of its border pens in <see cref="SpreadsheetColumn"/>.
    /// </summary>
    internal enum Borders
    {
        Left,
        Top,
        Right,
        Bottom
    }
}
