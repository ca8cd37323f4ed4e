namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// The element and attribute names of the menu's XML: the same as the older menu's (its
	/// XMLConstants, whose names, value lists and Encode/Decode helpers this class takes on).
	/// </summary>
	internal class XMLConstants : Syncfusion.Web.UI.WebControls.Tools.Menus.XMLConstants
	{
	}
}
