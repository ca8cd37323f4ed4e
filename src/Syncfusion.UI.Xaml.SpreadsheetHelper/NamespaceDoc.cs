/*
 * Holds documentation for the SparklineHelper namespace; it has no members.
 */
namespace Syncfusion.UI.Xaml.SpreadsheetHelper
{
    [System.Runtime.CompilerServices.CompilerGenerated]
    class NamespaceDoc
    {
    }
}
