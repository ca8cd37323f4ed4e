namespace Syncfusion.XlsIO
{
    using System;
    
    /// <summary>
    /// Event argument for password requring events.
    /// </summary>
    public class PasswordRequiredEventArgs : EventArgs
    {        
        /// <summary>
        /// Stop workbook parsing.
        /// </summary>
        public bool StopParsing { get; set; }
        
        /// <summary>
        /// Gets or sets new password value.
        /// </summary>
        /// <value>New password value.</value>
        public string NewPassword { get; set; }
    }
}
