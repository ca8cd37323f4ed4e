/*
 * Decides when the hyperlink dialog may open and opens it for the current cell or a selected
 * shape. OnCanExecute refuses in these cases: there is no active grid, a cell is being edited,
 * more than one range is selected, a comment is being edited, the helper disallows insertion, or
 * there is no current cell and the selected shape cannot take a hyperlink. OnExecute expands the
 * active range, turns it into a worksheet address and shows a modal HyperlinkForm. The form's
 * title is the edit variant when the range or a selected shape already has a hyperlink, and the
 * insert variant otherwise.
 */
using System;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.CellRenderer;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.Windows.Forms.Spreadsheet.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents insert hyperlink command.
    /// </summary>
    public class InsertHyperlinkCommand : HyperlinkCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InsertHyperlinkCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl">The <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet"/>.</param>
        /// <param name="commandName">Name of the command.</param>
        public InsertHyperlinkCommand(Spreadsheet spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        /// <summary>
        /// Checks whether the command can be executed.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>True if command can be executed.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // The null test on ActiveGrid comes first, so the short-circuit keeps CurrentCell from
            // being read on a missing grid.
            if (this.WeltaTro.ActiveGrid == null || this.WeltaTro.ActiveGrid.CurrentCell.IsEditing || this.WeltaTro.ActiveGrid.SelectedRanges.Count > 1 || this.WeltaTro.Commands.IsCommentInEditing || (this.WeltaTro.ActiveGrid != null && !GridExcelHelper.CanInsertHyperlink(this.WeltaTro.ActiveSheet, this.WeltaTro)))
            {
                return false;
            }

            // Without a current cell only a shape can receive the link, so a shape that cannot
            // take one disables the command.
            if (!this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell && !GridExcelHelper.IsShapeSupportHyperlink(this.WeltaTro.ActiveGrid))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Executes command when called.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        protected override void OnExecute(object parameter)
        {
            IWorksheet workSheet = this.WeltaTro.Workbook.ActiveSheet;
            if (workSheet == null)
            {
                throw new InvalidOperationException(this.ToString() + "ActiveWorksheet can't be null");
            }

            // The active range is expanded before it is converted, so the hyperlink count in the
            // title choice looks at the expanded address.
            GridRangeInfo range = GridExcelHelper.GetExpandRange(this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, this.WeltaTro.ActiveGrid);
            string strAddress = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.WeltaTro.ActiveGrid);

            if (this.WeltaTro.ActiveGrid.CurrentCell == null || this.WeltaTro.Workbook == null || this.WeltaTro.Workbook.Worksheets.Count <= 0)
            {
                return;
            }

            // The title check looks at the cells first, then at shapes: a range with one existing
            // link gets the edit title, even when no shape is selected.
            HyperlinkForm form = new HyperlinkForm
            {
                WeltaTro = this.WeltaTro,
                WorkSheet = workSheet,
                Text = workSheet.Range[strAddress].Hyperlinks.Count > 0 ? GridResourceWrapper.HLink_EditWindowName : GridExcelHelper.IsShapeContainsHyperlink(this.WeltaTro.ActiveGrid) ? GridResourceWrapper.HLink_EditWindowName : GridResourceWrapper.HLink_InsertWindowName
            };

            form.ShowDialog();

            // ShowDialog is modal, so the base handling runs only after the form closes.
            base.OnExecute(parameter);
        }
    }
}
