namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// The class that is used to show the namespace summary in the editor.
    /// </summary>
    internal class NamespaceDoc
    {
    }
}
