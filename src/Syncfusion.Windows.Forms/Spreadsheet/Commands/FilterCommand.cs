using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.XlsIO;

using System.Windows.Forms;

namespace  Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Command for Insert Filter.
    /// </summary>
    public partial class FilterCommand : CommandBase
    {
        /// <summary>
        /// Constructor of Filter command.
        /// </summary>
        /// <param name="spreadsheetControl"></param>
        /// <param name="commandName"></param>
        public FilterCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {

        }

        /// <summary>
        /// CanExecute command.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool OnCanExecute(object parameter)
        {
            var sheet = WeltaTro.ActiveGrid;
            var activeSheet = WeltaTro.Workbook.ActiveSheet;
            // Filtering is refused on protected sheets and while shapes are selected. Otherwise
            // the base rules decide.
            if (GridExcelHelper.HasSelectedShapes(sheet) || activeSheet.IsPasswordProtected)
                return false;
            return base.OnCanExecute(parameter);
        }
    }
}
