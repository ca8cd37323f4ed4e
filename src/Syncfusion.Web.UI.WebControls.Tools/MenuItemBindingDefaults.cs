#region Using Directives

using System.ComponentModel.Design;
#endregion

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Provides the default values of the menu item bindings.
	/// </summary>
	public static class MenuItemBindingDefaults
	{
		#region Front Tier

		#region Defaults: Temporary State

		/// <summary>
		/// Menu item default - unchecked
		/// </summary>
		public const bool Checked  = false;
		
		/// <summary>
		/// Menu item default - single items
		/// </summary>
		public const MenuItemClass ItemClass = MenuItemClass.Common;

		/// <summary>
		/// By default only the inner text block area of a panel item holds the template.
		/// </summary>
		public const MenuItemTemplateAreaFill TemplateAreaFill = MenuItemTemplateAreaFill.TextBlockArea;

		/// <summary>
		/// Popup panels lay out their items vertically by default.
		/// </summary>
		public const MenuPanelLayout PopupLayout = MenuPanelLayout.Vertical;


		#endregion

		#region Defaults: Field Binding

		/// <summary>
		/// Empty field names mean the property is not bound and the default values above are used.
		/// </summary>
		public const string KeyboardShortcutField = "";

		/// <summary>
		/// Menu item default - unchecked
		/// </summary>
		public const string CheckedField  = "";

		/// <summary>
		/// Menu item default - menu item type
		/// </summary>
		public const string ItemClassField= "";

		#endregion
		#endregion
	}
}
