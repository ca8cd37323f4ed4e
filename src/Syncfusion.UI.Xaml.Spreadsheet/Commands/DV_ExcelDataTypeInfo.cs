/*
 * Holds a display name paired with an XlsIO ExcelDataType; both properties are set after the empty
 * constructor runs.
 */
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public class DV_ExcelDataTypeInfo
    {
        public DV_ExcelDataTypeInfo()
        {

        }

        public string DV_ExcelDataTypeName { get; set; }

        public ExcelDataType DV_ExcelDataType { get; set; }
    }
}
