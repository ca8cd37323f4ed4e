namespace Syncfusion.Calculate
{
    using System;

    /// <summary>
    /// This class holds relevant information for Missing function while calculating the
    /// Formula exists in the Cell,The method will be extranally using CalcEngine.CalculateFormula
    /// </summary>
    public class UnknownFunctionEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the name of the missing function.
        /// </summary>
        /// <value>The name of the missing function.</value>
        public string MissingFunctionName { get; internal set; }

        /// <summary>
        /// Gets the cell location.
        /// </summary>
        /// <value>The cell location.</value>
        public string CellLocation { get; internal set; }
    }
}
