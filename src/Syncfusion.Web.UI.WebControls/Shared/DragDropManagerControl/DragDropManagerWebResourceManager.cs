using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared.DragDropManagerControl
{
	/// <summary>
	/// DragDropManager Web Resource Manager
	/// </summary>
	public class DragDropManagerWebResourceManager : WebResourceManager
    {
		/// <summary>
		/// DragDropManager Web Resource Manager
		/// </summary>
        public DragDropManagerWebResourceManager(DragDropManager host)
			: base(host)
		{
			// specify resource type
			SetResourceAssemblyType(EResourceScope.EmbeddedSpecific, this.GetType());

			// assign resource paths (root set up only for this specific resources scope)
			SetResourceRoot(EResourceFileType.Scripts, EResourceScope.EmbeddedSpecific, c_sDefaultScriptResourceRoot);
		}

		/// <summary>
		/// Register DragDropManager Script Resources
		/// </summary>
		public void RegisterNeededCommonScriptSet()
		{
			// Flags are combined with bitwise OR, so the shared default scripts, the drag-drop
			// script and the Ajax scripts are registered together in one call.
			RegisterCommonScriptSet(DefaultScriptResources | EResourceScript.DragDropManager
				| AjaxControlResources);
		}

		#region Data
		// DragDropManager script root inside assembly
		private const string c_sDefaultScriptResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.DragDropManager.Scripts";
		#endregion
    }
}
