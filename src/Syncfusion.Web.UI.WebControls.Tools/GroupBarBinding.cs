/*
 * Declares the group bar's item binding settings on top of the common item binding. Each property
 * is stored in view state under a key equal to its name and falls back to a default from
 * GroupBarItemBindingDefaults. The fixed values (text position, expanded state, expand and
 * collapse images) sit in the Data category. The string properties ending in "Field" sit in the
 * Fields category.
 */
using System;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// How the items of a group bar are made from its data: the common item settings, the text
	/// position, whether a group starts expanded, its images and keyboard shortcut.
	/// </summary>
	[Serializable]
	public class GroupBarItemBinding : CommonItemBinding, IGroupBarItemDefaultBinding, IGroupBarItemDataBinding
	{
		/// <summary>
		/// The DefaultValue attribute and the view state fallback use the same constant, so the
		/// designer and the runtime agree on what counts as unchanged. Changing one without the
		/// other would make them disagree.
		/// </summary>
		[DefaultValue(GroupBarItemBindingDefaults.TextPosition), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public GroupBarTextPosition TextPosition
		{
			// The stored value is cast back to GroupBarTextPosition, so the key must only ever
			// hold that type; a value of another type under this key would fail the cast.
			get { return (GroupBarTextPosition)GetViewStateValue("TextPosition", GroupBarItemBindingDefaults.TextPosition); }
			set { SetViewStateValue("TextPosition", value, GroupBarItemBindingDefaults.TextPosition); }
		}

		[DefaultValue(GroupBarItemBindingDefaults.Expanded), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public bool Expanded
		{
			// Read as a bool; when nothing is stored for the key, the Expanded default from
			// GroupBarItemBindingDefaults is returned.
			get { return (bool)GetViewStateValue("Expanded", GroupBarItemBindingDefaults.Expanded); }
			set { SetViewStateValue("Expanded", value, GroupBarItemBindingDefaults.Expanded); }
		}

		[DefaultValue(GroupBarItemBindingDefaults.ExpandImageUrl), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public string ExpandImageUrl
		{
			// The key string repeats the property name, so renaming the property must keep the key
			// the same, or values saved under the old key no longer load.
			get { return (string)GetViewStateValue("ExpandImageUrl", GroupBarItemBindingDefaults.ExpandImageUrl); }
			set { SetViewStateValue("ExpandImageUrl", value, GroupBarItemBindingDefaults.ExpandImageUrl); }
		}

		[DefaultValue(GroupBarItemBindingDefaults.CollapseImageUrl), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public string CollapseImageUrl
		{
			get { return (string)GetViewStateValue("CollapseImageUrl", GroupBarItemBindingDefaults.CollapseImageUrl); }
			set { SetViewStateValue("CollapseImageUrl", value, GroupBarItemBindingDefaults.CollapseImageUrl); }
		}

		/// <summary>
		/// From here on the properties hold the names of fields, as strings, and are grouped under
		/// Fields rather than Data.
		/// </summary>
		[DefaultValue(GroupBarItemBindingDefaults.KeyboardShortcutField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string KeyboardShortcutField
		{
			get { return (string)GetViewStateValue("KeyboardShortcutField", GroupBarItemBindingDefaults.KeyboardShortcutField); }
			set { SetViewStateValue("KeyboardShortcutField", value, GroupBarItemBindingDefaults.KeyboardShortcutField); }
		}

		[DefaultValue(GroupBarItemBindingDefaults.ExpandedField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string ExpandedField
		{
			get { return (string)GetViewStateValue("ExpandedField", GroupBarItemBindingDefaults.ExpandedField); }
			set { SetViewStateValue("ExpandedField", value, GroupBarItemBindingDefaults.ExpandedField); }
		}

		[DefaultValue(GroupBarItemBindingDefaults.ExpandImageUrlField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string ExpandImageUrlField
		{
			get { return (string)GetViewStateValue("ExpandImageUrlField", GroupBarItemBindingDefaults.ExpandImageUrlField); }
			set { SetViewStateValue("ExpandImageUrlField", value, GroupBarItemBindingDefaults.ExpandImageUrlField); }
		}

		[DefaultValue(GroupBarItemBindingDefaults.CollapseImageUrlField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string CollapseImageUrlField
		{
			get { return (string)GetViewStateValue("CollapseImageUrlField", GroupBarItemBindingDefaults.CollapseImageUrlField); }
			set { SetViewStateValue("CollapseImageUrlField", value, GroupBarItemBindingDefaults.CollapseImageUrlField); }
		}
	}
}
