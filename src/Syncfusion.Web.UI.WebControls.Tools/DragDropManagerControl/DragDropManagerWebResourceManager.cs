using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.DragDropManagerControl
{
	/// <summary>
	/// This is helper class used for managing web resources for the drag and drop manager.
	/// 
	/// This helper class is created so we can decrease dependencies between code and external resources.
	/// The class is for internal use only.
	/// </summary>
	public class DragDropManagerWebResourceManager:WebResourceManager
	{
		#region Constants
		#endregion

		#region Instance variables
		// Determines the root folder containing web resources
		//
		private const string c_sDefaultScriptResourceRoot="Syncfusion.Web.UI.WebControls.Tools.DragDropManager.Scripts";
		#endregion

		#region Constructor
		/// <summary>
		/// Scripts are looked up as resources embedded in the assembly of this type, under the
		/// given root.
		/// </summary>
		public DragDropManagerWebResourceManager(System.Web.UI.Page page):base(page)
		{
			base.SetResourceAssemblyType(EResourceScope.EmbeddedSpecific,this.GetType());
			
			// Set resource scripts
			base.SetResourceRoot(EResourceFileType.Scripts,EResourceScope.EmbeddedSpecific,c_sDefaultScriptResourceRoot);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Registers set of common scripts needed by the drag and drop manager
		/// </summary>
		public void RegisterNeededCommonScriptSet()
		{
			// Adds the drag-and-drop script to the default set, so its dependencies are registered
			// with it.
			base.RegisterCommonScriptSet(
				this.DefaultScriptResources
				|EResourceScript.DragDropManager
				);
		}
		#endregion
	}
}
