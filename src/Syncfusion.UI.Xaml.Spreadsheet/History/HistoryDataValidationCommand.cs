using System;
using System.Linq;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Windows.System;
using Windows.UI.Xaml.Media;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Interactivity;
using Windows.Foundation;
using Syncfusion.UI.Xaml.CellGrid.DragAndDrop;
using Syncfusion.UI.Xaml.CellGrid.Input;

namespace Syncfusion.UI.Xaml.Spreadsheet.History
{
    /// <summary>
    /// Defines the <see cref="HistoryDataValidationCommand" />
    /// </summary>
    public class HistoryDataValidationCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HistoryDataValidationCommand"/> class.
        /// </summary>
        /// <param name="range">the range</param>
        /// <param name="weltaTro">the spreadsheet</param>
        public HistoryDataValidationCommand(IRange range, WeltaTro weltaTro)
        {
            // The constructor snapshots the range's current validation rule so that Execute can
            // write it back later. If the range has no validation, both snapshots stay null and
            // Execute removes the rule the range holds by then.
            this.Range = range;
            this.WeltaTro = weltaTro;

            if (this.Range.HasDataValidation)
            {
                // The rule comes as either a wrapper or an array, so exactly one of the two
                // snapshot properties is set. A range that is neither type fails the cast on the
                // next path.
                if (this.Range.DataValidation is DataValidationWrapper)
                {
                    // The rule is cloned against the range's parent, so later edits to the live
                    // rule do not change the snapshot.
                    this.DataValidationWrapper = (this.Range.DataValidation as DataValidationWrapper).Clone(this.Range.Parent) as DataValidationWrapper;
                    return;
                }

                this.DataValidationArray = (this.Range.DataValidation as DataValidationArray).Clone(this.Range.Parent) as DataValidationArray;
            }
        }

        /// <summary>
        /// Gets or sets the DataValidationArray
        /// </summary>
        private DataValidationArray DataValidationArray { get; set; }

        /// <summary>
        /// Gets or sets the DataValidation
        /// </summary>
        private DataValidationWrapper DataValidationWrapper { get; set; }

        /// <summary>
        /// Clone the range validation rule object from source range to destination range.
        /// </summary>
        /// <param name="destinationObject">the DestinationObject</param>
        /// <param name="sourceObject">the SourceObject</param>
        private static void CloneValidationRule(IDataValidation destinationObject, IDataValidation sourceObject)
        {
            // Missing input on either side is skipped quietly.
            if (sourceObject == null || destinationObject == null)
            {
                return;
            }

            destinationObject.AllowType = sourceObject.AllowType;
            destinationObject.CompareOperator = sourceObject.CompareOperator;
            destinationObject.ErrorBoxText = sourceObject.ErrorBoxText;
            destinationObject.ErrorBoxTitle = sourceObject.ErrorBoxTitle;
            destinationObject.PromptBoxText = sourceObject.PromptBoxText;
            destinationObject.PromptBoxTitle = sourceObject.PromptBoxTitle;
            destinationObject.ShowErrorBox = sourceObject.ShowErrorBox;
            destinationObject.ShowPromptBox = sourceObject.ShowPromptBox;
            destinationObject.ErrorStyle = sourceObject.ErrorStyle;
            // Empty formulas are not copied, so an existing formula on the destination is kept
            // rather than cleared.
            if (!string.IsNullOrEmpty(sourceObject.FirstFormula))
            {
                destinationObject.FirstFormula = sourceObject.FirstFormula;
            }

            if (!string.IsNullOrEmpty(sourceObject.SecondFormula))
            {
                destinationObject.SecondFormula = sourceObject.SecondFormula;
            }

            destinationObject.FirstDateTime = sourceObject.FirstDateTime;
            destinationObject.SecondDateTime = sourceObject.SecondDateTime;
        }

        /// <summary>
        /// Update the data validation in the range
        /// </summary>
        private void UpdateDataValidation()
        {
            // The wrapper snapshot takes precedence; the array snapshot is used only when no
            // wrapper was captured.
            if (this.DataValidationWrapper != null)
            {
                CloneValidationRule(this.Range.DataValidation, this.DataValidationWrapper);
            }
            else if (this.DataValidationArray != null)
            {
                CloneValidationRule(this.Range.DataValidation, this.DataValidationArray);
            }
            else if (this.Range.HasDataValidation)
            {
                this.Range.Clear(ExcelClearOptions.ClearDataValidations);
            }
        }

        /// <inheritdoc/>
        public override void Execute(CommandMode mode)
        {
            // The opposite step is built from the range's present state before the old state is
            // written back. Reversing this order would make the redo or undo step capture the
            // restored values instead.
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryDataValidationCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryDataValidationCommand(this.Range, this.WeltaTro));
                    break;
                default:
                    break;
            }
            // CommandMode values other than Undo and Redo still restore the rule, but they push no
            // opposite step.
            this.UpdateDataValidation();
            base.Execute(mode);
        }
    }
}
