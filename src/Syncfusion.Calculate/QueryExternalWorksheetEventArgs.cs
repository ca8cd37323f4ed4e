namespace Syncfusion.Calculate
{
    using System;

    /// <summary>
    /// Asks for the sheet of a reference whose sheet token is not registered in the family.
    /// </summary>
    public class QueryExternalWorksheetEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QueryExternalWorksheetEventArgs"/> class.
        /// </summary>
        /// <param name="formula">The reference with its sheet token.</param>
        public QueryExternalWorksheetEventArgs(string formula)
        {
            this.formula = formula;
        }

        /// <summary>
        /// The reference with its sheet token.
        /// </summary>
        public string formula;

        /// <summary>
        /// The sheet the handler gives.
        /// </summary>
        public ICalcData worksheet;

        /// <summary>
        /// The name under which that sheet is registered.
        /// </summary>
        public string worksheetName;

        /// <summary>
        /// Gets or sets whether the handler gave <see cref="worksheet"/>.
        /// </summary>
        public bool IsWorksheetUpdated { get; set; }
    }
}
