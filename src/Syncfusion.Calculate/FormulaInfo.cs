namespace Syncfusion.Calculate
{
    /// <summary>
    /// Holds a formula of a cell: its text, its parsed form and its last computed value.
    /// </summary>
    public class FormulaInfo
    {
        /// <summary>
        /// The id of the calculation pass that last computed this formula. A value that differs
        /// from the engine's current id marks the formula for computation.
        /// </summary>
        internal int calcID = int.MinValue;

        /// <summary>
        /// Gets or sets the formula text as entered, with the formula character.
        /// </summary>
        public string FormulaText { get; set; }

        /// <summary>
        /// Gets or sets the last computed value.
        /// </summary>
        public string FormulaValue { get; set; }

        /// <summary>
        /// Gets or sets the formula in the engine's parsed (token) form.
        /// </summary>
        public string ParsedFormula { get; set; }
    }

    /// <summary>
    /// Tells what was set on a formula entry when a quick value is set.
    /// </summary>
    public enum FormulaInfoSetAction
    {
    }
}
