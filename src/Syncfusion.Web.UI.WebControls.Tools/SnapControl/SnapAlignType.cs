namespace Syncfusion.Web.UI.WebControls.Tools.SnapControl
{
    /// <summary>
    /// Specifies where the control will be aligned wrt the selected html element
    /// </summary>

    public enum SnapAlignType
    {
        /// <summary>
        /// (Default) indicates that the control shouldnt be aligned.
        /// </summary>
        Default,
        /// <summary>
        /// Indicates that the control will be positioned to the Top, Left side
        /// </summary>
        TopLeft,
        /// <summary>
        /// Indicates that the control will be positioned to the Top, Centre
        /// </summary>
        TopCentre,
        /// <summary>
        /// Indicates that the control will be positioned to the Top, Right
        /// </summary>
        TopRight,
        /// <summary>
        /// Indicates that the control will be positioned to the Bottom, Left
        /// </summary>
        BottomLeft,
        /// <summary>
        /// Indicates that the control will be positioned to the Bottom, Centre Aligned
        /// </summary>
        BottomCentre,
        /// <summary>
        /// Indicates that the control will be positioned to the Bottom, Right Aligned
        /// </summary>
        BottomRight,
        /// <summary>
        /// Indicates that the control will be positioned to the Middle, aligned with left side of the selected html element
        /// </summary>
        MiddleLeft,
        /// <summary>
        /// Indicates that the control will be positioned to the Middle, and aligned in the centre. 
        /// </summary>
        MiddleCentre,
        /// <summary>
        /// Indicates that the control will be positioned to the Middle, aligned with the right side of the selected html element
        /// </summary>
        MiddleRight
    }

}
