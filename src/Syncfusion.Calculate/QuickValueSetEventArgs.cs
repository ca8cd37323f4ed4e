namespace Syncfusion.Calculate
{
    using Syncfusion.Calculate;

    /// <summary>
    /// This class holds relevant information for the FormulaInfo object of
    /// a cell, which have the informations about the cell formula to calculate
    /// the result of the formula, which will be used while calling CalculateFormula
    /// and ParseFormula method.
    /// </summary>
    public class QuickValueSetEventArgs : System.EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QuickValueSetEventArgs"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        /// <param name="action">The action.</param>
        public QuickValueSetEventArgs(string key, string value, FormulaInfoSetAction action)
        {
            // Key, value and action are stored as given with no null check. All three keep public
            // setters, so a handler can change any of them after the event is raised.
            this.Key = key;
            this.Value = value;
            this.Action = action;
        }

        /// <summary>
        /// Gets or sets the action.
        /// </summary>
        /// <value>The action.</value>
        public FormulaInfoSetAction Action { get; set; }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>The key.</value>
        public string Key { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value { get; set; }
    }
}
