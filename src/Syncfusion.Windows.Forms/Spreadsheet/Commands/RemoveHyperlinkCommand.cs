/*
 * Removes hyperlinks, either from the selected cell ranges or from the selected shapes, depending
 * on whether there is a current cell. On the cell path, all ranges share one "RemoveHyperlink"
 * history transaction. When history is enabled, each cell of the expanded range gets an entry
 * before any removal. Then every sheet hyperlink whose range lies fully inside the selected range
 * is deleted, and the range is repainted. On the shape path, each selected shape that is a
 * hyperlink removes the matching sheet hyperlink, and no history is recorded. OnCanExecute needs
 * only an active grid and the helper's permission.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.Spreadsheet.CellRenderer;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    /// <summary>
    /// Represents remove hyperlink command.
    /// </summary>
    public class RemoveHyperlinkCommand : HyperlinkCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RemoveHyperlinkCommand"/> class.
        /// </summary>
        /// <param name="spreadsheetControl">The <see cref="T:Syncfusion.Windows.Forms.Spreadsheet.Spreadsheet"/>.</param>
        /// <param name="commandName">Name of the command.</param>
        public RemoveHyperlinkCommand(Spreadsheet spreadsheetControl, string commandName)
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
            // This is the same helper check that insertion uses. Unlike insertion, editing state
            // and the number of selected ranges are not checked here.
            if (this.WeltaTro.ActiveGrid == null || !GridExcelHelper.CanInsertHyperlink(this.WeltaTro.ActiveSheet, this.WeltaTro)) 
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
            // When there is no current cell object, no workbook or no worksheets, the method
            // returns before any history or base handling.
            if (this.WeltaTro.ActiveGrid.CurrentCell == null || this.WeltaTro.Workbook == null || this.WeltaTro.Workbook.Worksheets.Count <= 0)
            {
                return;
            }

            if (this.WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell)
            {
                this.WeltaTro.HistoryManager.BeginTransaction("RemoveHyperlink"); 
                // The count is read again for each range, since removals in earlier ranges lower
                // the real count.
                int hyperlinkCount = this.WeltaTro.ActiveSheet.Range.Hyperlinks.Count;
                foreach (GridRangeInfo range in this.WeltaTro.ActiveGrid.SelectedRanges)
                {
                    GridRangeInfo rangeInfo = GridExcelHelper.GetExpandRange(range, this.WeltaTro.ActiveGrid);

                    // History is captured before removal, one entry for each cell of the expanded
                    // range; a 3-row by 2-column range pushes 6 entries.
                    if (this.WeltaTro.HistoryManager.Enabled)
                    {
                        for (int row = rangeInfo.Top; row <= rangeInfo.Bottom; row++)
                        {
                            for (int col = rangeInfo.Left; col <= rangeInfo.Right; col++)
                            {
                                this.WeltaTro.HistoryManager.Push(new Syncfusion.Windows.Forms.Spreadsheet.History.HistoryHyperlinkCommand(this.WeltaTro.Workbook.ActiveSheet[row, col], this.WeltaTro));
                            }
                        }
                    }

                    string address = GridExcelHelper.ConvertGridRangeToExcelRange(range, this.WeltaTro.ActiveGrid);
                    hyperlinkCount = this.WeltaTro.ActiveSheet.Range.Hyperlinks.Count;
                    // The loop walks backwards, so RemoveAt(i) only shifts entries that were
                    // already visited. For example, with 5 links, removing index 3 leaves indices
                    // 0 to 2 as they were.
                    for (int i = hyperlinkCount - 1; i >= 0; i--)
                    {
                        GridRangeInfo hyperlinkRange = GridExcelHelper.ConvertExcelRangeToGridRange(this.WeltaTro.ActiveSheet.Range.Hyperlinks[i].Range);
                        // The containment test uses the raw range, not the expanded one. A link
                        // that spans beyond the selection, even partly, is kept.
                        if (range.Contains(hyperlinkRange))
                        {
                            this.WeltaTro.ActiveSheet.Range.Hyperlinks.RemoveAt(i);
                        }
                    }

                    this.WeltaTro.ActiveGrid.InvalidateCell(range, true);
                }

                // Commits once, so removals across all ranges undo together.
                this.WeltaTro.HistoryManager.CommitTransaction();
            }
            else
            {
                List<ShapeImpl> selectedArrayList = this.WeltaTro.ActiveGrid.GraphicModel.SelectedShapes;
                IHyperLinks spreadSheetHyperlinks = this.WeltaTro.ActiveSheet.HyperLinks;

                foreach (ShapeImpl selectedShape in selectedArrayList)
                {
                    // Scans from the end and stops at the first match, so each shape removes at
                    // most one sheet hyperlink.
                    for (int hyperLinkCount = spreadSheetHyperlinks.Count - 1; hyperLinkCount >= 0; hyperLinkCount--)
                    {
                        // IsHyperlink is tested first, so a shape without a link never has its
                        // Hyperlink compared.
                        if (selectedShape.IsHyperlink && selectedShape.Hyperlink.Equals(spreadSheetHyperlinks[hyperLinkCount]))
                        {
                            spreadSheetHyperlinks.RemoveAt(hyperLinkCount);
                            break;
                        }
                    }
                }
            }

            // The base handling runs after either path.
            base.OnExecute(parameter);
        }
    }
}
