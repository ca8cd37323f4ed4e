using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
    /// <summary>
    /// Represents a client script manager that handles javascripts for the tab control.
    /// </summary>
    internal class TabClientScriptManager : CommonClientScriptManager
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <b>TabClientScriptManager</b> class.
        /// </summary>
        /// <param name="ctrlHostControl">The tab control.</param>
        /// <param name="sScriptObj">The script object.</param>
        public TabClientScriptManager(Control ctrlHostControl, string sScriptObj)
            : base(ctrlHostControl, sScriptObj)
        {
            // Both flags are set before any rendering so the script manager emits the definition
            // code but keeps the create code out of the constructor; changing either alters the
            // script the tab control outputs.
            this.CreateDefinitionCode = true;
            this.AddCreateCodeToConstructor = false;
        }

        #endregion
    }
}
