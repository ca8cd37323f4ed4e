using System.Web.UI.Design;

namespace Syncfusion.Web.UI.WebControls.Shared.jQueryUITabControl
{
    /// <summary>
    /// Class jQueryUITabDesigner
    /// </summary>
    internal class jQueryUITabDesigner : System.Web.UI.Design.ControlDesigner
    {
        /// <summary>
        /// Returns the HTML for the control's design-time representation.
        /// </summary>
        /// <returns>
        /// The HTML that represents the control's design-time user interface.
        /// </returns>
        public override string GetDesignTimeHtml()
        {            
            // The designer shows a placeholder instead of the live tabs.
            return CreatePlaceHolderDesignTimeHtml();
        }
    }
}
