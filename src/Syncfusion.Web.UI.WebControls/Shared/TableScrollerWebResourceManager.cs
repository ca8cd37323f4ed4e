/*
 * Resource manager for the table scroller scripts. In its constructor it binds the
 * embedded-specific scope to this class's assembly and sets the scripts root namespace, so script
 * lookups resolve under that namespace.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using Syncfusion.Web.UI.WebControls.Shared.Common;
namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// Manages resources used by TableScroller client side component.
    /// </summary>
    public class TableScrollerWebResourceManager : WebResourceManager
    {

        #region Fields

        internal const string c_sDefaultScriptResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.Controls.Scripts";

        #endregion Fields

        #region Construction and init



        public TableScrollerWebResourceManager(System.Web.UI.Page page)
            : base(page)
        {
            // GetType() is the runtime type, so a derived manager is bound to its own assembly.
            this.SetResourceAssemblyType(EResourceScope.EmbeddedSpecific, this.GetType());
            this.SetResourceRoot(EResourceFileType.Scripts, EResourceScope.EmbeddedSpecific, c_sDefaultScriptResourceRoot);
        }
        #endregion Construction and init

    }
}
