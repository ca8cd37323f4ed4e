using System.Web.UI;
using System.Web;

using Syncfusion.Web.UI.WebControls.Tools.Common;


namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// PopupControlContainerWebResourceManager.
	/// </summary>
	public class PopupControlContainerWebResourceManager : WebResourceManager
	{
		/// <summary>
		/// The default client-script-root for this class.
		/// </summary>
		private const string c_sDefaultScriptResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.PopupControlContainer.Scripts";


		/// <summary>
		/// PopupControlContainerWebResourceManager: the class constructor.
		/// </summary>
		public PopupControlContainerWebResourceManager( Page page ) : base( page )
		{
			// GetType() gives the runtime type, so a subclass declared in another assembly looks
			// for control resources in that assembly.
			SetResourceAssemblyType( EResourceScope.Control, GetType() );

			// Control-scope script resources are then looked up under this namespace root. Their
			// embedded resource names must start with it.
			SetResourceRoot( EResourceFileType.Script, EResourceScope.Control, c_sDefaultScriptResourceRoot );
		}

	} // class PopupControlContainerWebResourceManager

} // namespace Syncfusion.Web.UI.WebControls.Tools
