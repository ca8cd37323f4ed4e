using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Represents a class for enums binding
	/// </summary>
	internal interface IMenuItemDefaultBinding : ICommonItemDefaultBinding
	{
		#region Properties

		/// <summary>
		/// Values a menu item takes when no data field supplies them; see MenuItemBindingDefaults.
		/// </summary>
		bool  Checked {get; set; }
		MenuItemTemplateAreaFill TemplateAreaFill {get; set; }
		MenuPanelLayout PopupLayout {get; set; }

		#endregion
	}


	/// <summary>
	/// Represents a class for bool field binding
	/// </summary>
	internal interface IMenuItemDataBinding : ICommonItemDataBinding
	{
		#region Properties
		/// <summary>
		/// Names of data source fields for menu item properties; an empty name means not bound.
		/// </summary>
		string	KeyboardShortcutField{get; set;}
		string	CheckedField{get; set;}
		string	ItemClassField{get; set;}
		#endregion
	}

}
