using System.Web.UI;
using System.Resources;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.PopupControl
{
	/// <summary>
	/// Summary description for PopupControlContainerWebResourceManager.
	/// </summary>
	public class PopupControlContainerWebResourceManager : WebResourceManager	
	{
		#region Default storage roots

		private const string c_sDefaultScriptResourceRoot = 
			@"Syncfusion.Web.UI.WebControls.Tools.PopupControlContainer.Scripts";
		#endregion // Default storage roots

		#region Constructors

		public PopupControlContainerWebResourceManager( Page page ) : base( page )
		{
			// Resources are looked up in the assembly of the actual runtime type, so a subclass in
			// another assembly resolves against its own assembly.
			this.SetResourceAssemblyType( EResourceScope.PluginScope , GetType() );
			this.SetResourceRoot( EResourceFileType.EmbeddedScript , 
				EResourceScope.PluginScope , c_sDefaultScriptResourceRoot );
		}
		#endregion // Constructors

		#region Compose page content information based on events fired by the control

		// This function is primarily used to register resources
		// by the "Scope"
		public virtual void BuildScriptElements( )
		{
			// The framework needed to register any plugin resources.
			RegisterStandardCommonScriptSet( );

			// register resource-based core script.
			RegisterClientScriptResource( "popupcont.js" , 
				EResourceScope.PluginScope );
		}
		#endregion // Compose page content information based on events fired by the control
	}
}
