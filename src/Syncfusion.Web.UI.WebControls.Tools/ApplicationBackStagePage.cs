using System.Web;
using System.Web.UI;
using System.Drawing.Design;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.RibbonControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Represents a class that holds backstage page.
    /// </summary>
    public class ApplicationBackStagePage
    {
        /// <summary>
        /// Pages are held in this list only and are rebuilt from markup on each request.
        /// </summary>
        List<BackStagePage> _backstagePage = new List<BackStagePage>();

        /// <summary>
        /// Specifies ApplicationPage Property of the ApplicationBackStagePage.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<BackStagePage> ApplicationPage
        {
            get
            {
                // The same list instance is always returned, so changes made through it are kept.
                return this._backstagePage;
            }
        }
    }
}
