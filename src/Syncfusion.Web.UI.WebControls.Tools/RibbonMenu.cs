using System.Web;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Web.UI.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.RibbonControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Represents a class that holds menu items.
    /// </summary>
    public class RibbonMenu
    {
        #region Events & Properties
        /// <summary>
        /// Menu items are kept only in this list; this class has no view state, so items come from
        /// markup on each request.
        /// </summary>
        List<ApplicationMenuItem> _menuItems = new List<ApplicationMenuItem>();

        /// <summary>
        /// Represents a Property that specifies menu items.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<ApplicationMenuItem> Item
        {
            get
            {
                // The list is returned directly, so callers can add or remove items in place.
                return this._menuItems;
            }
        }
        #endregion
    }
}
