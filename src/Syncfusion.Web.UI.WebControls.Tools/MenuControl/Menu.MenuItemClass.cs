/*
 * Menu item classes, with Common fixed at 0 and Separator at 1.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	#region MenuItemClass enumeration
	public enum MenuItemClass
	{
		Common		= 0,
		Separator	= 1
	}
	#endregion
}
