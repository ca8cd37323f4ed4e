namespace Syncfusion.Web.UI.WebControls.Tools.SnapControl
{
    /// <summary>
    /// Defines what should be the display status for the 
    /// sub controls inside the snap control. This is used
    /// to specify the user templates for the snap control.
    /// </summary>
    public enum SnapTemplate
    {
        /// <summary>
        /// Indicates the expanded header.
        /// </summary>
        Header,

        /// <summary>
        /// Indicates the collapsed header.
        /// </summary>
        CollapseHeader,

        /// <summary>
        /// Indicates the content of the snap control.
        /// </summary>
        Content,

        /// <summary>
        /// Indicates the expanded footer.
        /// </summary>
        Footer,

        /// <summary>
        /// Indicates the collapsed footer.
        /// </summary>
        CollapseFooter,
    }
}
