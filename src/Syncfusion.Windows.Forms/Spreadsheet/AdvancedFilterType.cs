/*
 * Kind of advanced filter applied to a column: text, number, or date.
 */
namespace Syncfusion.Windows.Forms.Spreadsheet
{
    internal enum AdvancedFilterType
    {
        TextFilter,
        NumberFilter,
        DateFilter
    }
}
