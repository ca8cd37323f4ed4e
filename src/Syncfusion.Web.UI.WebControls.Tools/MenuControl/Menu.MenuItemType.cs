/*
 * Menu item types Panel, PanelItem and Max, implicitly numbered 0 to 2.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	#region MenuItemType enumeration
	public enum MenuItemType
	{
		Panel,
		PanelItem,
		Max
	}
	#endregion
}
