using Syncfusion.UI.Xaml.Spreadsheet.CellRenderer;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represents a OpenHyperlinkCommand.
    /// </summary>
    public class OpenHyperlinkCommand : HyperlinkCommand
    {
        /// <summary>
        /// Initializes a new instance of the OpenHyperlinkCommand class.
        /// </summary>
        public OpenHyperlinkCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }
        /// <summary>
        /// Called to determine whether the command can execute.
        /// </summary>
        /// <param name="parameter">Custom parameter value for the current function.</param>
        /// <returns>True if the command can be executed; otherwise, false.</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Unlike the sibling commands, this does not check sheet protection, so links can be
            // opened on a protected sheet.
            if (this.WeltaTro.ActiveGrid == null ||
                this.WeltaTro.Workbook.ActiveSheet == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called to execute the command action when the command triggered.
        /// </summary>
        /// <param name="parameter">Custom parameter value for the current function.</param>
        protected override void OnExecute(object parameter)
        {
            if (this.WeltaTro.ActiveGrid.CurrentCell != null && this.WeltaTro.Workbook != null
                && this.WeltaTro.Workbook.Worksheets.Count > 0)
            {
                // With a current cell, the link is opened through the column's renderer, and only
                // when that renderer is the hyperlink renderer.
                if (this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell)
                {
                    SpreadsheetHyperlinkCellRenderer sfHyperlinkCellrenderer = this.WeltaTro.ActiveGrid.CurrentCell.Column.Renderer as SpreadsheetHyperlinkCellRenderer;
                    if (sfHyperlinkCellrenderer != null)
                    {
                        sfHyperlinkCellrenderer.OpenHyperlink(sfHyperlinkCellrenderer.CurrentCellRendererElement ,null);
                    }
                }

                else
                {
                    // With no current cell, the first selected shape, if any, is opened.
                    ShapeImpl shape = WeltaTro.ActiveGrid.GraphicModel.SelectedShapes.Count > 0 ? WeltaTro.ActiveGrid.GraphicModel.SelectedShapes[0] : null;
                    if (shape != null && shape.Hyperlink != null)
                    {
                        GridExcelHelper.OpenHyperlink(shape.Hyperlink, WeltaTro.ActiveGrid, shape.Hyperlink.Address);
                    }
                }
                
                base.OnExecute(parameter);
            }
        }
    }
}
