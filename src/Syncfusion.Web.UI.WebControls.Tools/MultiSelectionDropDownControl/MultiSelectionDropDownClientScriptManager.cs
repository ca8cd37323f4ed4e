namespace Syncfusion.Web.UI.WebControls.Tools.MultiSelectionDropDownControl
{
    using Syncfusion.Web.UI.WebControls.Shared.GenericDropDownControl;
    using System.Web.UI;

    /// <summary>
    /// Implements generic dropdown script manager for a MultiSelectionDropDown control
    /// </summary>
    internal class MultiSelectionDropDownClientScriptManager : GenericDropDownClientScriptManager
    {
        // Client script object name where control object reference is stored by client script
        private const string c_sScriptObjectClass = "SF_MultiSelectionDropDown";

        /// <summary>
        /// Creates new MultiSelectionDropDownClientScriptManager object
        /// </summary>
        /// <param name="ctrlHostControl">MultiSelectionDropDown ownership control</param>
        /// <param name="sScriptObj">Reference to a client script object that represents MultiSelectionDropDown control</param>
        public MultiSelectionDropDownClientScriptManager(Control ctrlHostControl, string sScriptObj)
            : base(ctrlHostControl, sScriptObj)
        {
            // nothing to do , we are using main class constructor implementation
        }

        /// <summary>
        /// Gets client script object that represents control object reference in toolkit programmatical platform
        /// </summary>
        /// <returns>String containing client script object that represents control object reference in toolkit programmatical platform</returns>
        public override string GetScriptObjectClass()
        {
            // This name must match the object class that the client script uses, or the script
            // cannot find the stored control reference.
            return c_sScriptObjectClass;
        }
    }
}
