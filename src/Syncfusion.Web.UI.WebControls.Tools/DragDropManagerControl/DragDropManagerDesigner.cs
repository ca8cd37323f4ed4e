#region NameSpace
namespace Syncfusion.Web.UI.WebControls.Tools.DragDropManagerControl
{
    using System.Web.UI;
#endregion

    /// <summary>
    /// Design-time support for the DragDropManager control.
    /// </summary>
    public class DragDropManagerDesigner : System.Web.UI.Design.ControlDesigner
    {
        /// <summary>
        /// Gets the HTML used at design time to represent the control.
        /// </summary>
        public override string GetDesignTimeHtml()
        {
            // At design time the manager shows only a placeholder box because it has no visible
            // output of its own.
            return CreatePlaceHolderDesignTimeHtml("");
        }
    }



}
