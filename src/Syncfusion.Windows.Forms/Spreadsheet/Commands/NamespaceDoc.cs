/*
 * Declares an empty class with default internal access in the commands namespace.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    class NamespaceDoc
    {
    }
}
