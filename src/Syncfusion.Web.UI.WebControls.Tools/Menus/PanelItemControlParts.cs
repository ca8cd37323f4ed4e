namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
    using System.Web.UI.HtmlControls;
    using Syncfusion.Web.UI.WebControls.Tools.Common;

    /// <summary>
    /// Structure to hold reference to parts of the whole item visulization.
    /// </summary>
    internal abstract class PanelItemControlParts : IPanelItemStructure
    {
        /// <summary>
        /// Reference to external border.
        /// </summary>
        public HtmlControl hcItem;
    }
}
