namespace Syncfusion.XlsIO
{    
    using System;

    /// <summary>
    /// Event arguments for informing about file that could be opened as read-only.
    /// </summary>
    public class ReadOnlyFileEventArgs : EventArgs
    {        
        /// <summary>
        /// True if file should be saved with another name.
        /// </summary>
        public bool ShouldRewrite { get; set; }
    }
}
