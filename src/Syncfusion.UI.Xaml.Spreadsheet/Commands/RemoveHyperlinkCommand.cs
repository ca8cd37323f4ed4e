using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.XlsIO.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represent command that removes one or more hyperlinks
    /// </summary>
    public class RemoveHyperlinkCommand : HyperlinkCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the RemoveHyperlinkCommand class.
        /// The new instance must be registered to the Commands class by the RegisterCommand method
        /// </summary>
        /// <param name="spreadsheetControl">Instance of the WeltaTro control that will be used by command</param>
        /// <param name="commandName">Command name</param>
        public RemoveHyperlinkCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns value that indicates whether the command can be executed 
        /// </summary>
        /// <param name="parameter">Parameter for the method</param>
        /// <returns>Returns true if the specified parameter can be executed; otherwise false</returns>
        public override bool OnCanExecute(object parameter)
        {
            // Availability follows the same rule used for inserting a hyperlink on the active
            // sheet.
            if (WeltaTro.ActiveGrid == null || !(GridExcelHelper.CanInsertHyperlink(this.WeltaTro.ActiveSheet, this.WeltaTro)))
                return false;

            return true;
        }

        protected override void OnExecute(object parameter)
        {
            if (WeltaTro.ActiveGrid.CurrentCell == null || WeltaTro.Workbook == null || WeltaTro.Workbook.Worksheets.Count <= 0)
                return;
            // With a current cell, hyperlinks are removed from the selected cell ranges; without
            // one, they are removed from the selected shapes.
            if (WeltaTro.ActiveGrid.CurrentCell.HasCurrentCell)
            {
                // Removals for every selected range form one undo transaction, committed after the
                // loop.
                WeltaTro.HistoryManager.BeginTransaction("RemoveHyperlink");
                int count = WeltaTro.ActiveSheet.Range.Hyperlinks.Count;
                foreach (GridRangeInfo info in WeltaTro.ActiveGrid.SelectedRanges)
                {
                    GridRangeInfo range = GridExcelHelper.GetExpandRange(info, WeltaTro.ActiveGrid);
                    // One history entry is pushed for each cell of the expanded range before any
                    // hyperlink is removed, so undo can restore each cell's earlier link state.
                    if (WeltaTro.HistoryManager.Enabled)
                    {
                        for (int i = range.Top; i <= range.Bottom; i++)
                        {
                            for (int j = range.Left; j <= range.Right; j++)
                                WeltaTro.HistoryManager.Push(new HistoryHyperlinkCommand(WeltaTro.Workbook.ActiveSheet[i, j], WeltaTro));
                        }
                    }

                    GridExcelHelper.ConvertGridRangeToExcelRange(info, WeltaTro.ActiveGrid);
                    // Iterates backwards so RemoveAt does not shift the indices still to be
                    // visited. The count is read again for each range, since removals in earlier
                    // ranges lower it.
                    count = WeltaTro.ActiveSheet.Range.Hyperlinks.Count;
                    for (int i = count - 1; i >= 0; i--)
                    {
                        GridRangeInfo gridRange = GridExcelHelper.ConvertExcelRangeToGridRange(WeltaTro.ActiveSheet.Range.Hyperlinks[i].Range);
                        // Only hyperlinks whose range lies wholly inside the selected range are
                        // removed; a link that only overlaps it is kept.
                        if (info.Contains(gridRange))
                        {
                            WeltaTro.ActiveSheet.Range.Hyperlinks.RemoveAt(i);
                        }
                    }
                    WeltaTro.ActiveGrid.InvalidateCell(info, true);
                }

                WeltaTro.HistoryManager.CommitTransaction();
            }
            else
            {
                List<ShapeImpl> selectedShapes = WeltaTro.ActiveGrid.GraphicModel.SelectedShapes;
                IHyperLinks hyperLinks = WeltaTro.ActiveSheet.HyperLinks;
                foreach (ShapeImpl shape in selectedShapes)
                {
                    // Backwards for the same reason as above; the break means each selected shape
                    // removes at most one matching hyperlink.
                    for (int i = hyperLinks.Count - 1; i >= 0; i--)
                    {
                        if (shape.IsHyperlink && shape.Hyperlink.Equals(hyperLinks[i]))
                        {
                            hyperLinks.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            base.OnExecute(parameter);
        }
        #endregion
    }
}
