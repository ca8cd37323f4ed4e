namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    /// <summary>
    /// Represents the NamespaceDoc class
    /// </summary>
    /// <remarks>
    /// The NamespaceDoc is a dummy class which is used as target for DoxyGen to generate
    /// namespace comment for Syncfusion.UI.Xaml.Spreadsheet.Helpers Namespace
    /// </remarks>
    internal class NamespaceDoc
    {
    }
}
