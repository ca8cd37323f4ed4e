namespace Syncfusion.Calculate
{
    using System;

    /// <summary>
    /// Holds a formula that references another workbook, so a handler can give its parsed form.
    /// </summary>
    public class UpdateExternalFormulaEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateExternalFormulaEventArgs"/> class.
        /// </summary>
        /// <param name="formula">The formula text with the external reference.</param>
        public UpdateExternalFormulaEventArgs(string formula)
        {
            this.formula = formula;
        }

        /// <summary>
        /// The formula text with the external reference.
        /// </summary>
        public string formula;

        /// <summary>
        /// The replacement the handler gives, used when <see cref="IsFormulaUpdated"/> is set.
        /// </summary>
        public string parsedFormula;

        /// <summary>
        /// Gets or sets whether the handler gave <see cref="parsedFormula"/>.
        /// </summary>
        public bool IsFormulaUpdated { get; set; }
    }
}
