using System;
using System.Linq;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    /// <summary>
    /// Represent command that reduces font size
    /// </summary>
    public class ShrinkFontSizeCommand : FontCommand
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the ShrinkFontSizeCommand class.
        /// The new instance must be registered to the Commands class by the RegisterCommand method
        /// </summary>
        /// <param name="spreadsheetControl">Instance of the WeltaTro control that will be used by command</param>
        /// <param name="commandName">Command name</param>
        public ShrinkFontSizeCommand(WeltaTro spreadsheetControl, string commandName)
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
            // Always available; OnExecute returns early on a null parameter.
            return true;
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameter"></param>
        protected override void OnExecute(object parameter)
        {
            if (parameter == null)
                return;

            // The size is floored so a fractional size such as 10.5 is treated as 10 when choosing
            // the next smaller step.
            var currentFontSize = Math.Floor(WeltaTro.CurrentCellStyle.Font.Size);
            // The parameter is read as a double array of sizes, which the lookups below treat as
            // sorted ascending.
            var sizeCollection = (parameter as double[]).ToList();
            int currentIndex = -1;
            // No smaller size exists below the first entry, so the font is left unchanged.
            if (currentFontSize < sizeCollection[0])
                return;
            else
            {
                // Scans from the largest size down and takes the first one strictly smaller than
                // the current size. Example: sizes {8, 9, 10, 11, 12} and current 11 give 10;
                // current 8 finds nothing and the index stays -1.
                for (int i = sizeCollection.Count - 1; i >= 0; i--)
                {
                    if (currentFontSize > sizeCollection[i])
                    {
                        currentIndex = sizeCollection.IndexOf(sizeCollection[i]);
                        break;
                    }
                }
            }
            // -1 means no smaller size was found.
            if (currentIndex < 0)
                return;
            currentFontSize = sizeCollection[currentIndex];
            WeltaTro.ChangeFontSize(currentFontSize);
            this.WeltaTro.Commands.OnFontSizeChanged();
            base.OnExecute(parameter);
        }

        #endregion
    }
}
