/*
 * Steps the current cell's font size up to the next entry in a list of sizes supplied by the
 * caller as a Double array.
 */
using System;
using System.Linq;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public class GrowFontSizeCommand : FontCommand
    {
        public GrowFontSizeCommand(WeltaTro spreadsheetControl, string commandName)
            : base(spreadsheetControl, commandName)
        { }

        /// <summary>
        /// Always enabled, whatever FontCommand would decide.
        /// </summary>
        public override bool OnCanExecute(object parameter)
        {
            return true;
        }

        protected override void OnExecute(object parameter)
        {
            if (parameter == null)
                return;
            // The size is floored, and the search assumes the list is in ascending order; the
            // result is the first size strictly greater than the floored value. With sizes 8, 9,
            // 10, 11, 12 and a current size of 10.5, the floor 10 gives 11. A size below 8 gives
            // 8, and a size of 12 or more leaves the font unchanged.
            double currentCellFontSize = Math.Floor(WeltaTro.CurrentCellStyle.Font.Size);
            var sizes = (parameter as Double[]).ToList();
            int index = -1;
            if (currentCellFontSize > sizes[sizes.Count - 1])
                return;
            else if (currentCellFontSize < sizes[0])
                index = 0;
            else
                foreach (var size in sizes)
                {
                    if (size > currentCellFontSize)
                    {
                        index = sizes.IndexOf(size);
                        break;
                    }
                }
            if (index < 0)
                return;
            currentCellFontSize = sizes[index];
            WeltaTro.ChangeFontSize(currentCellFontSize);
            this.WeltaTro.Commands.OnFontSizeChanged();
            base.OnExecute(parameter);
        }
    }
}
