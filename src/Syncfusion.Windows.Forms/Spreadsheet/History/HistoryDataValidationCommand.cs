using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using System;

namespace Syncfusion.Windows.Forms.Spreadsheet.History
{
    /// <summary>
    /// Class that performs the Undo Redo functionalities for Data Validation.
    /// </summary>
    public class HistoryDataValidationCommand : HistoryCommand
    {
        /// <summary>
        /// Initializes a new instance of <see cref="HistoryDataValidationCommand"/> class.
        /// </summary>
        /// <param name="range"> Excel Range object</param>
        /// <param name="weltaTro">Spreadsheet instance</param>
        public HistoryDataValidationCommand(IRange range, Spreadsheet weltaTro)
        {
            // The range and spreadsheet are kept so that Execute can build the opposite step from
            // the state the range holds at that moment.
            this.Range = range;
            this.WeltaTro = weltaTro;
            this.HadDataValidation = Range.HasDataValidation;
            if (Range.HasDataValidation)
            {
                // Only a DataValidationWrapper is copied; any other validation type leaves the
                // saved rule null, so undo and redo then restore nothing.
                if (Range.DataValidation is DataValidationWrapper)
                    this.DataValidationWrapper = (Range.DataValidation as DataValidationWrapper).Clone(Range.Parent) as DataValidationWrapper;
            }
        }

        /// <summary>
        /// Clone the given source object to destination object.
        /// </summary>
        /// <param name="destinationObject">Destination Object</param>
        /// <param name="sourceObject">Source Object</param>
        private static void CloneValidationRule(IDataValidation destinationObject, IDataValidation sourceObject)
        {
            // A null on either side makes the copy a no-op rather than an exception.
            if (sourceObject == null || destinationObject == null)
                return;
            destinationObject.AllowType = sourceObject.AllowType;
            destinationObject.CompareOperator = sourceObject.CompareOperator;
            destinationObject.ErrorBoxText = sourceObject.ErrorBoxText;
            destinationObject.ErrorBoxTitle = sourceObject.ErrorBoxTitle;
            destinationObject.PromptBoxText = sourceObject.PromptBoxText;
            destinationObject.PromptBoxTitle = sourceObject.PromptBoxTitle;
            destinationObject.ShowErrorBox = sourceObject.ShowErrorBox;
            destinationObject.ShowPromptBox = sourceObject.ShowPromptBox;
            destinationObject.ErrorStyle = sourceObject.ErrorStyle;
            // Empty formulas are skipped so that a blank saved formula never overwrites the live
            // one; the live formula stays as it is.
            if (!string.IsNullOrEmpty(sourceObject.FirstFormula))
                destinationObject.FirstFormula = sourceObject.FirstFormula;
            if (!string.IsNullOrEmpty(sourceObject.SecondFormula))
                destinationObject.SecondFormula = sourceObject.SecondFormula;
            destinationObject.FirstDateTime = sourceObject.FirstDateTime;
            destinationObject.SecondDateTime = sourceObject.SecondDateTime;
        }

        #region  Properties
        /// <summary>
        /// Gets or sets the DataValidationWrapper values
        /// </summary>
        private DataValidationWrapper DataValidationWrapper { get; set; }

        /// <summary>
        /// Gets or sets whether the range had validation at construction
        /// </summary>
        private bool HadDataValidation { get; set; }
        #endregion

        #region Private Methods
        /// <summary>
        /// Method that restores the stored Data Validation rule
        /// </summary>
        private void UpdateDataValidation()
        {
            // No rule was saved when the range had no validation at construction, and in that case
            // the rule the range holds now is removed.
            if (this.DataValidationWrapper != null)
            {
                CloneValidationRule(this.Range.DataValidation, this.DataValidationWrapper);
            }
            else if (!this.HadDataValidation && this.Range.HasDataValidation)
            {
                this.Range.Clear(ExcelClearOptions.ClearDataValidations);
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Used to execute the undo and redo operation for Data Validation.
        /// </summary>
        /// <param name="mode">The mode of command operation</param>
        public override void Execute(CommandMode mode)
        {
            // The opposite step is built before the saved rule is restored, so it captures the
            // state that this step is about to replace.
            switch (mode)
            {
                case CommandMode.Undo:
                    this.WeltaTro.HistoryManager.RedoStack.Push(new HistoryDataValidationCommand(this.Range, this.WeltaTro));
                    break;
                case CommandMode.Redo:
                    this.WeltaTro.HistoryManager.UndoStack.Push(new HistoryDataValidationCommand(this.Range, this.WeltaTro));
                    break;
            }
            this.UpdateDataValidation();
            base.Execute(mode);
        }
        #endregion
    }
}
