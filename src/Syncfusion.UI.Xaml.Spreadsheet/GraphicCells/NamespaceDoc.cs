namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Needed for NDoc generation
    /// </summary>
    class NamespaceDoc
    {

    }
}
