using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.Trees.Utils
{
	/// <summary>
	/// Default values for the TreeView.
	/// </summary>
	public class TreeViewDefaults:MenuDefaults
	{
	/// <summary>
		/// The default menu type, set to TVType.StdTreeView.
		/// </summary>
		public const TVType tvType = TVType.StdTreeView;
		

		/// <summary>
		/// Adds the TreeView default type to the menu defaults.
		/// </summary>
		public TreeViewDefaults()
		{
		}
	}
}
