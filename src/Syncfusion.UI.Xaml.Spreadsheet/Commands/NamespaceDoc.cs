/*
 * Declares an empty internal class with no members, so it adds no behavior.
 */
namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    internal class NamespaceDoc
    {
    }
}
