namespace Syncfusion.XlsIO.Implementation
{
    using System;

    /// <summary>
    /// Holds additional information for events which are caused by missing functions.
    /// </summary>
    public class MissingFunctionEventArgs : EventArgs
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
