/*
 * Declares the tree view type and its two node kinds, panel and tree view node.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Trees.Utils
{
	public enum TVNType
	{
		Panel,
		TreeViewNode
	}

	public enum TVType
	{
		StdTreeView
	}
}
