/*
 * Declares an empty internal class with no members in this namespace.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    internal class NamespaceDoc
    {
    }
}
