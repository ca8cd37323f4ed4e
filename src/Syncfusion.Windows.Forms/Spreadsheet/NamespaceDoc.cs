/*
 * Holds only an empty internal class in the Spreadsheet namespace.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet
{
    class NamespaceDoc
    {
    }
}
