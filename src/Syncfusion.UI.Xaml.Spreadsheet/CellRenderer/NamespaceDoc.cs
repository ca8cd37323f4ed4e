namespace Syncfusion.UI.Xaml.Spreadsheet.CellRenderer
{
    /// <summary>
    /// Excel renderer document.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
