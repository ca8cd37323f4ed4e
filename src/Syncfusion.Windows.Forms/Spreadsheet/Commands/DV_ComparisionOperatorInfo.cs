using Syncfusion.XlsIO;
namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// For DV_ComparisionOperator Description.
    /// </summary>
    public class DV_ComparisionOperatorInfo
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Commands.DV_ComparisionOperatorInfo" /> class.
        /// </summary>
        public DV_ComparisionOperatorInfo()
        {

        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets DV_ComparisionOperatorName.
        /// </summary>
        public string DV_ComparisionOperatorName { get; set; }
        /// <summary>
        /// Gets or sets DV_ComparisionOperator.
        /// </summary>
        public ExcelDataValidationComparisonOperator DV_ComparisionOperator { get; set; }
        #endregion
    }
}
