namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Represents an object hosted by a splitter control.
    /// </summary>
    internal interface IObjectWithHostControl
    {
        /// <summary>
        /// Gets or sets the host control.
        /// </summary>
        Splitter HostControl { get; set; }

        /// <summary>
        /// Locks the host control.
        /// </summary>
        void LockHostControl();
    }
}
