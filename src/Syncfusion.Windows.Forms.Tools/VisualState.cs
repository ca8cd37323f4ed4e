namespace Syncfusion.Windows.Forms.Enums
{
    /// <summary>
    /// The state an element of a control is drawn in: the tree nodes, toggle buttons, splitters
    /// and drawer items pick their colours by it.
    /// </summary>
    public enum VisualState
    {
        /// <summary>
        /// Neither hovered, pressed nor selected.
        /// </summary>
        Normal,

        /// <summary>
        /// The mouse is over the element.
        /// </summary>
        Hover,

        /// <summary>
        /// The mouse button is down on the element.
        /// </summary>
        Pressed,

        /// <summary>
        /// The element is selected.
        /// </summary>
        Selected
    }
}
