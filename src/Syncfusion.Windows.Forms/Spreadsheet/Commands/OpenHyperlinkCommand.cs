using System;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.CellRenderer;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents open hyperlink command.
    /// </summary>
    public class OpenHyperlinkCommand : HyperlinkCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OpenHyperlinkCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl">The <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet"/>.</param>
        /// <param name="commandName">Name of the command.</param>
        public OpenHyperlinkCommand(Spreadsheet spreadsheetControl, string commandName)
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
            // Enabled whenever a grid and sheet exist; whether a link is there is checked on
            // execute.
            if (this.WeltaTro.ActiveGrid == null || this.WeltaTro.Workbook.ActiveSheet == null)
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
            if (this.WeltaTro.ActiveGrid.CurrentCell == null || this.WeltaTro.Workbook == null || this.WeltaTro.Workbook.Worksheets.Count <= 0)
            {
                return;
            }

            // A current cell means a cell link; otherwise the first selected shape is used.
            if (this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell)
            {
                // Only cells drawn by the hyperlink renderer are opened; any other renderer makes
                // this a no-op.
                SpreadsheetHyperlinkCellRenderer cellRenderer = this.WeltaTro.ActiveGrid.CurrentCell.Column.Renderer as SpreadsheetHyperlinkCellRenderer;
                if (cellRenderer != null)
                {
                    cellRenderer.OpenHyperlink(cellRenderer.CurrentCellIndex);
                }
            }
            else
            {
                // When there is no current cell, the first selected shape, if any, is opened.
                ShapeImpl anchor = this.WeltaTro.ActiveGrid.GraphicModel.SelectedShapes.Count > 0 ? this.WeltaTro.ActiveGrid.GraphicModel.SelectedShapes[0] : null;

                if (anchor != null && anchor.Hyperlink != null)
                {
                    GridExcelHelper.OpenHyperlink(anchor.Hyperlink, this.WeltaTro.ActiveGrid, anchor.Hyperlink.Address);
                }
            } 

            base.OnExecute(parameter);
        }
    }
}
