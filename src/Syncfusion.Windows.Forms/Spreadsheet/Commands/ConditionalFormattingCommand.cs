using System.Windows.Forms;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
#if UWP
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
#elif WinUI
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
#else
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
#endif

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    public class ConditionalFormattingCommand : CommandBase
    {
        #region Constructor
        public ConditionalFormattingCommand(Spreadsheet spreadsheetControl, string commandName) : base(spreadsheetControl, commandName)
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Raises the CanExecuteCommand event.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid.HasSelectedShapes() || 
                !GridExcelHelper.CanFormatCells(WeltaTro.Workbook.ActiveSheet))
            {
                return false;
            }
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// Raises the ExecuteCommand event.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        protected override void OnExecute(object parameter)
        {
            base.OnExecute(parameter);
        }
        #endregion        
        
    }
}
