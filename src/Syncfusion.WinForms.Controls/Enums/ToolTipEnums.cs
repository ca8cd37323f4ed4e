namespace Syncfusion.WinForms.Controls.Enums
{
    /// <summary>
    /// Where a tooltip shows relative to the mouse.
    /// </summary>
    public enum ToolTipLocation
    {
        /// <summary>
        /// Below and to the right of the pointer.
        /// </summary>
        Default,
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }

    /// <summary>
    /// The shape of a tooltip.
    /// </summary>
    public enum ToolTipStyle
    {
        /// <summary>
        /// A rectangle.
        /// </summary>
        Regular,

        /// <summary>
        /// A rectangle with a beak pointing at the control.
        /// </summary>
        Balloon
    }

    /// <summary>
    /// Where the image of a tooltip item sits beside its text.
    /// </summary>
    public enum ToolTipImageAlignment
    {
        Left,
        Right,
        Top,
        Bottom
    }
}
