using System;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// How the items of the menu (of Tools.MenuControl) are made from its data: the common item
	/// settings, the check mark, the template's area, the layout of the item's sub menu, and the
	/// fields of the keyboard shortcut, the check mark and the item's class (Common or
	/// Separator).
	/// </summary>
	[Serializable]
	public class MenuItemBinding : CommonItemBinding, IMenuItemDefaultBinding, IMenuItemDataBinding
	{
		[DefaultValue(MenuItemBindingDefaults.Checked), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public bool Checked
		{
			get { return (bool)GetViewStateValue("Checked", MenuItemBindingDefaults.Checked); }
			set { SetViewStateValue("Checked", value, MenuItemBindingDefaults.Checked); }
		}

		[DefaultValue(MenuItemBindingDefaults.TemplateAreaFill), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public MenuItemTemplateAreaFill TemplateAreaFill
		{
			get { return (MenuItemTemplateAreaFill)GetViewStateValue("TemplateAreaFill", MenuItemBindingDefaults.TemplateAreaFill); }
			set { SetViewStateValue("TemplateAreaFill", value, MenuItemBindingDefaults.TemplateAreaFill); }
		}

		[DefaultValue(MenuItemBindingDefaults.PopupLayout), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public MenuPanelLayout PopupLayout
		{
			get { return (MenuPanelLayout)GetViewStateValue("PopupLayout", MenuItemBindingDefaults.PopupLayout); }
			set { SetViewStateValue("PopupLayout", value, MenuItemBindingDefaults.PopupLayout); }
		}

		[DefaultValue(MenuItemBindingDefaults.KeyboardShortcutField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string KeyboardShortcutField
		{
			get { return (string)GetViewStateValue("KeyboardShortcutField", MenuItemBindingDefaults.KeyboardShortcutField); }
			set { SetViewStateValue("KeyboardShortcutField", value, MenuItemBindingDefaults.KeyboardShortcutField); }
		}

		[DefaultValue(MenuItemBindingDefaults.CheckedField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string CheckedField
		{
			get { return (string)GetViewStateValue("CheckedField", MenuItemBindingDefaults.CheckedField); }
			set { SetViewStateValue("CheckedField", value, MenuItemBindingDefaults.CheckedField); }
		}

		/// <summary>
		/// The field naming the item's class (Common or Separator).
		/// </summary>
		[DefaultValue(MenuItemBindingDefaults.ItemClassField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string ItemClassField
		{
			get { return (string)GetViewStateValue("ItemClassField", MenuItemBindingDefaults.ItemClassField); }
			set { SetViewStateValue("ItemClassField", value, MenuItemBindingDefaults.ItemClassField); }
		}
	}
}
