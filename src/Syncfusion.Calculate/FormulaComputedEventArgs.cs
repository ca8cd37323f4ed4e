namespace Syncfusion.Calculate
{
    using System;

    /// <summary>
    /// Holds a library function's result after the engine computed it; a handler may replace it.
    /// </summary>
    public class FormulaComputedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormulaComputedEventArgs"/> class.
        /// </summary>
        /// <param name="formula">The name of the library function.</param>
        /// <param name="computedValue">The value it computed.</param>
        /// <param name="cell">The cell being computed.</param>
        /// <param name="isInnerFormula">Whether the call is nested in another formula.</param>
        public FormulaComputedEventArgs(string formula, string computedValue, string cell, bool isInnerFormula)
        {
            this.Formula = formula;
            this.ComputedValue = computedValue;
            this.Cell = cell;
            this.IsInnerFormula = isInnerFormula;
        }

        /// <summary>
        /// Gets the name of the library function.
        /// </summary>
        public string Formula { get; private set; }

        /// <summary>
        /// Gets or sets the computed value; set <see cref="Handled"/> to use a new one.
        /// </summary>
        public string ComputedValue { get; set; }

        /// <summary>
        /// Gets the cell being computed.
        /// </summary>
        public string Cell { get; private set; }

        /// <summary>
        /// Gets whether the call is nested in another formula.
        /// </summary>
        public bool IsInnerFormula { get; private set; }

        /// <summary>
        /// Gets or sets whether the handler replaced <see cref="ComputedValue"/>.
        /// </summary>
        public bool Handled { get; set; }
    }
}
