using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web;
using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Shared.DragDropManagerControl
{
	/// <summary>DragDropManager defaults</summary>
	public class DragDropManagerDefaults
	{
		/// <summary>
		/// Returns the name of a client-side function fired when the dragging element drag begins.
		/// </summary>
		public const string ClientSideOnDragStart = "";

		/// <summary>
		/// Returns the name of a client-side function fired while the dragging element is being dragged.
		/// </summary>
		public const string ClientSideOnDrag = "";

		/// <summary>
		/// Returns the name of a client-side function fired when while the dragging element drag ends.
		/// </summary>
		public const string ClientSideOnDragEnd = "";

		/// <summary>
		/// Set this to true to initiate a PostBack on drop to the server so that a server-side event 
		/// can be fired to handle the data manipulation after the drag is complete.
		/// </summary>
		public const bool AutoPostBackOnDrop = false;

		/// <summary>
		/// Returns the client ID of the control.
		/// </summary>
		public const string ClientObjectId = "";

		/// <summary>
		/// Get  DragDropManager script path
		/// </summary>
		public const string ScriptFilesPath = "/Syncfusion_6_3_0_2/Resources/SharedWeb/Scripts";

		/// <summary>
		/// The the drag adornment style.
		/// </summary>
		public const Syncfusion.Web.UI.WebControls.Shared.DragDropManager.DraggingStyleType DraggingStyle = DragDropManager.DraggingStyleType.GhostCopy;

		/// <summary>
		/// Gets or sets the clientIds of elements to be dragged on this DragDropManager instance.
		/// </summary>
		public const string DragElementIDs = "";
	}
}
