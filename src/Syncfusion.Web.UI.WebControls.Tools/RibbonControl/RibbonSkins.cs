namespace Syncfusion.Web.UI.WebControls.Tools.RibbonControl
{
    /// <summary>
    /// Enumeration of Ribbon skin.
    /// </summary>
    public enum RibbonSkins
    {
        /// <summary>
        /// None
        /// </summary>
        None,

        /// <summary>
        /// Office2010Silver skin.
        /// </summary>
        Office2010Silver,

        /// <summary>
        /// Office2010Black skin.
        /// </summary>
        Office2010Black,

        /// <summary>
        /// Office2010Blue skin.
        /// </summary>
        Office2010Blue
    }
}
