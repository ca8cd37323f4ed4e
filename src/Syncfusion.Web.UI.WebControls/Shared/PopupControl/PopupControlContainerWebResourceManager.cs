using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
   /// <summary>
   ///Used to register all the script and style files.
   /// </summary>
	public class PopupControlContainerWebResourceManager : WebResourceManager
	{
		private const string			c_sDefaultScriptResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.PopupControlContainer.Scripts";

		public PopupControlContainerWebResourceManager( WebControl ctrlHost ) : base( ctrlHost )
		{
			// Establish the current assembly as the location for the embedded (built-in) resources.
			SetResourceAssemblyType(EResourceScope.EmbeddedSpecific,GetType());

			// Embedded scripts such as popupcont.js are looked up under this root in the assembly
			// holding this type.
			SetResourceRoot(EResourceFileType.Scripts,EResourceScope.EmbeddedSpecific,c_sDefaultScriptResourceRoot);
        }
        /// <summary>
        /// Builds the script files that are to be registered.
        /// </summary>
		public virtual void BuildScriptElements()
		{
			// Base and common script sets are registered before popupcont.js, which is registered
			// last.
			RegisterScriptControlBaseScriptSet();
			RegisterStandardCommonScriptSet();
			RegisterClientScriptResource( "popupcont.js" , EResourceScope.EmbeddedSpecific );
		}
	}
}
