namespace Syncfusion.Calculate
{
    using System;

    /// <summary>
    /// This class holds relevant information for Formula parse dialogs while parsing formulas
    /// to  expression to calculation object, which will be used while extranally parsing formula using ParseFormula
    /// method.
    /// </summary>
    public class FormulaParsingEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormulaParsingEventArgs"/> class.
        /// </summary>
        /// <param name="text">The text.</param>
        public FormulaParsingEventArgs(string text)
        {
            // Text can still be set after construction, so a handler can replace the formula text.
            // The parameterless constructor leaves it null until it is assigned.
            this.Text = text;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FormulaParsingEventArgs"/> class.
        /// </summary>
        public FormulaParsingEventArgs()
        {
        }

        /// <summary>
        /// Gets or sets the text entered by the user to be parsed as a formula.
        /// </summary>
        /// <value>The text.</value>
        public string Text { get; set; }
    }
}
