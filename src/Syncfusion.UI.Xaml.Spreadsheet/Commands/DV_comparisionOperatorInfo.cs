/*
 * Pairs a display name with an XlsIO ExcelDataValidationComparisonOperator; both properties keep
 * their default values until they are set after construction.
 */
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public class DV_ComparisionOperatorInfo
    {
        public DV_ComparisionOperatorInfo()
        {

        }
        public string DV_ComparisionOperatorName { get; set; }

        public ExcelDataValidationComparisonOperator DV_ComparisionOperator { get; set; }
    }
}
