using System.Drawing.Design;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;


namespace Syncfusion.Web.UI.WebControls.Shared.GenericDropDownControl
{
    /// <summary>
    /// This class generates the client side script.
    /// It registers the javascript to the container type control.
    /// It adds the instance declaration and attributes for the javascript class.
    /// </summary>
    public class GenericDropDownClientScriptManager : CommonClientScriptManager
    {
        /// <summary>
        /// This constructor call the base constructor and performs
        /// the client ScriptManager object instantiation.
        /// </summary>
        /// <param name="ctrlHostControl"><see cref="System.Web.UI.Control">Control</see> object. </param>
        /// <param name="sScriptObj">The name of the client side script object.</param>
        public GenericDropDownClientScriptManager(Control ctrlHostControl, string sScriptObj) : base(ctrlHostControl, sScriptObj)
        {
            // Set in the constructor so the flags are in place before the base class produces any
            // client script for the host control.
            this.CreateDefinitionCode = true;
            this.AddCreateCodeToConstructor = false;
        }
    }
}
