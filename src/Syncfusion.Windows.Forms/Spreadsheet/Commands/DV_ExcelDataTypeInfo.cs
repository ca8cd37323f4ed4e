using Syncfusion.XlsIO;
namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// For DV_ExcelDataType Description.
    /// </summary>
    public class DV_ExcelDataTypeInfo
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.DV_ExcelDataTypeInfo" /> class.
        /// </summary>
        public DV_ExcelDataTypeInfo()
        {

        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets DV_ExcelDataTypeName.
        /// </summary>
        public string DV_ExcelDataTypeName { get; set; }
        /// <summary>
        /// Gets or sets DV_ExcelDataType.
        /// </summary>
        public ExcelDataType DV_ExcelDataType { get; set; }
        #endregion
    }
}
