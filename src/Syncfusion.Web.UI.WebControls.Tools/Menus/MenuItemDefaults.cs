/*
 * Holds the default values for menu item properties: empty strings for text and identifiers, false
 * for the disabled and checked flags, the Common class and the TextBlockArea template fill.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Summary description for MenuItemDefaults.
	/// </summary>
	internal class MenuItemDefaults
	{
		public const EMenuItemClass Class			= EMenuItemClass.Common;
		public const string			ID				= "";
		public const string			UniqueID		= "";
		public const string			Text			= "";
		public const string			NavigateUrl		= "";
		public const string			ClientOnItemSelect	= "";
		public const bool			Disabled		= false;
		public const bool			Checked			= false;
		public const string			KeyboardShortcut= "";
		public const string			ToolTip			= "";
		public const string         TemplateID	    = "";
		public const ETemplateAreaFill TemplateAreaFill = ETemplateAreaFill.TextBlockArea;
	}
}
