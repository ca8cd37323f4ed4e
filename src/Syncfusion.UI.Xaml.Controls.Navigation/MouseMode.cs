namespace Syncfusion.UI.Xaml.Controls.Navigation
{
    /// <summary>
    /// The pointer action that opens a navigator item.
    /// </summary>
    public enum MouseMode
    {
        /// <summary>
        /// The item opens when it is clicked.
        /// </summary>
        OnClick,

        /// <summary>
        /// The item opens when the pointer moves over it.
        /// </summary>
        OnMouseOver
    }
}
