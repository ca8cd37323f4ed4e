/*
 * Stores a tree view node binding's settings in view state. Each setting sits under its property
 * name, with the matching TreeViewItemBindingDefaults constant as its default, and the
 * DefaultValue attribute repeats that constant for the designer. Expanded, Value, Checked,
 * ExpandMode, ShowCheckBox and Selectable are grouped in the Data category; the three string Field
 * properties are in Fields.
 */
using System;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// How the nodes of a tree view are made from its data: the common item settings, the
	/// node's value, whether it starts expanded or checked, and how it expands.
	/// </summary>
	[Serializable]
	public class TreeViewItemBinding : CommonItemBinding, ITreeViewItemDefaultBinding, ITreeViewItemDataBinding
	{
		[DefaultValue(TreeViewItemBindingDefaults.Expanded), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public bool Expanded
		{
			// With nothing stored, the default constant comes back. Otherwise the stored object is
			// unboxed to bool, so the getter and setter must use the same key, and only a bool may
			// be stored under it.
			get { return (bool)GetViewStateValue("Expanded", TreeViewItemBindingDefaults.Expanded); }
			set { SetViewStateValue("Expanded", value, TreeViewItemBindingDefaults.Expanded); }
		}

		[DefaultValue(TreeViewItemBindingDefaults.Value), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public string Value
		{
			get { return (string)GetViewStateValue("Value", TreeViewItemBindingDefaults.Value); }
			set { SetViewStateValue("Value", value, TreeViewItemBindingDefaults.Value); }
		}

		[DefaultValue(TreeViewItemBindingDefaults.Checked), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public bool Checked
		{
			get { return (bool)GetViewStateValue("Checked", TreeViewItemBindingDefaults.Checked); }
			set { SetViewStateValue("Checked", value, TreeViewItemBindingDefaults.Checked); }
		}

		[DefaultValue(TreeViewItemBindingDefaults.ExpandMode), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public TreeViewNodeExpandMode ExpandMode
		{
			// The enum is stored as an object and cast back on read, returning ExpandMode's
			// default when unset.
			get { return (TreeViewNodeExpandMode)GetViewStateValue("ExpandMode", TreeViewItemBindingDefaults.ExpandMode); }
			set { SetViewStateValue("ExpandMode", value, TreeViewItemBindingDefaults.ExpandMode); }
		}

		[DefaultValue(TreeViewItemBindingDefaults.ShowCheckBox), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public bool ShowCheckBox
		{
			get { return (bool)GetViewStateValue("ShowCheckBox", TreeViewItemBindingDefaults.ShowCheckBox); }
			set { SetViewStateValue("ShowCheckBox", value, TreeViewItemBindingDefaults.ShowCheckBox); }
		}

		[DefaultValue(TreeViewItemBindingDefaults.Selectable), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public bool Selectable
		{
			get { return (bool)GetViewStateValue("Selectable", TreeViewItemBindingDefaults.Selectable); }
			set { SetViewStateValue("Selectable", value, TreeViewItemBindingDefaults.Selectable); }
		}

		[DefaultValue(TreeViewItemBindingDefaults.ExpandedField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string ExpandedField
		{
			// The Field names are plain strings kept the same way, with their own defaults from
			// TreeViewItemBindingDefaults.
			get { return (string)GetViewStateValue("ExpandedField", TreeViewItemBindingDefaults.ExpandedField); }
			set { SetViewStateValue("ExpandedField", value, TreeViewItemBindingDefaults.ExpandedField); }
		}

		[DefaultValue(TreeViewItemBindingDefaults.ValueField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string ValueField
		{
			get { return (string)GetViewStateValue("ValueField", TreeViewItemBindingDefaults.ValueField); }
			set { SetViewStateValue("ValueField", value, TreeViewItemBindingDefaults.ValueField); }
		}

		[DefaultValue(TreeViewItemBindingDefaults.CheckedField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string CheckedField
		{
			get { return (string)GetViewStateValue("CheckedField", TreeViewItemBindingDefaults.CheckedField); }
			set { SetViewStateValue("CheckedField", value, TreeViewItemBindingDefaults.CheckedField); }
		}
	}
}
