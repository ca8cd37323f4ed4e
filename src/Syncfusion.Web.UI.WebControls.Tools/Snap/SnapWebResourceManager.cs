/*
 * A resource manager for Snap pages. It points the custom resource scope at the assembly of its
 * own runtime type and at the Snap scripts root, and it registers the default and Oven script sets
 * together.
 */
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Snap
{
    public class SnapWebResourceManager : WebResourceManager
    {
        #region Constants
        private const string c_sDefaultScriptResourceRoot       = "Syncfusion.Web.UI.WebControls.Tools.Snap.Scripts";
        #endregion

        #region CTORS
        public SnapWebResourceManager(Page page) : base(page)
        {
            // GetType() returns the runtime type, so a subclass defined in another assembly would
            // move the custom scope to that assembly.
            SetResourceAssemblyType(EResourceScope.Custom, GetType());
            
            SetResourceRoot(EResourceFileType.Script, EResourceScope.Custom, c_sDefaultScriptResourceRoot);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Registers the default script resources together with the Oven scripts.
        /// </summary>
        public void RegisterNeededCommonScriptSet()
        {
            RegisterCommonScriptSet
                (
                      DefaultScriptResources
                    | EResourceScript.Oven
                );
        }
        #endregion
    }
}
