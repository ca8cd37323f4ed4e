using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.XlsIO;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Command of Insert Hyperlink command
    /// </summary>
    public class HyperlinkCommand : CommandBase
    {
        /// <summary>
        /// Constructor of Hyper hyperlink command.
        /// </summary>
        /// <param name="spreadsheetControl"></param>
        /// <param name="commandName"></param>
        public HyperlinkCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {

        }

        /// <summary>
        /// CanExecute
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool OnCanExecute(object parameter)
        {
            var activeSheet = WeltaTro.Workbook.ActiveSheet;
            // Blocked when there is no active sheet or when the sheet is protected.
            if (activeSheet == null || activeSheet.IsPasswordProtected)
                return false;
            return base.OnCanExecute(parameter);
        }

        /// <summary>
        /// OnExecute
        /// </summary>
        /// <param name="parameter"></param>
        protected override void OnExecute(object parameter)
        {
            // The base class performs the hyperlink action itself.
            base.OnExecute(parameter);
        }
    }
}
