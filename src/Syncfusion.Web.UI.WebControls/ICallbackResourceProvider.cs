namespace Syncfusion.Web.UI.WebControls
{
    /// <summary>
    /// Resource registration for Callbacks
    /// </summary>
    public interface ICallbackResourceProvider
    {
        /// <summary>
        /// Resource registration for Callbacks
        /// </summary>
        void RegisterResourceFiles();
    }
}
