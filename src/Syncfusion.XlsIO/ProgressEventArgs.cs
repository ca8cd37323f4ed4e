namespace Syncfusion.XlsIO
{
    using System;

    /// <summary>
    /// Progress event argument. 
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {       
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressEventArgs"/> class.
        /// </summary>
        /// <param name="curPos">Current position in array.</param>
        /// <param name="fullSize">Full size of array.</param>
        public ProgressEventArgs(long curPos, long fullSize)
        {
        }
    }
}
