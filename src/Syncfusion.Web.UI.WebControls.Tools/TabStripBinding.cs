/*
 * Keeps a tab-strip item binding's settings in view state through the inherited GetViewStateValue
 * and SetViewStateValue helpers, with one key per property named after that property. Four
 * properties hold tab layout and text settings as enums. Five string properties in the Fields
 * category sit beside them: one per enum setting, plus SelectedField. Each accessor passes the
 * same TabStripItemBindingDefaults constant that its DefaultValue attribute names, so the
 * designer's default and the runtime default stay the same.
 */
using System;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// How the tabs of a tab strip are made from its data: the common item settings, the tab's
	/// layouts and alignment, and the field that selects it.
	/// </summary>
	[Serializable]
	public class TabStripItemBinding : CommonItemBinding, ITabStripItemDefaultBinding, ITabStripItemDataBinding
	{
		/// <summary>
		/// The attribute and both accessors below all use TabStripItemBindingDefaults.ChildLayout,
		/// so changing the default means changing that one constant, not three sites.
		/// </summary>
		[DefaultValue(TabStripItemBindingDefaults.ChildLayout), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public TabLayout ChildLayout
		{
			// The stored object is cast straight to TabLayout, so the key "ChildLayout" must only
			// ever hold that enum; anything else under it throws InvalidCastException on read.
			get { return (TabLayout)GetViewStateValue("ChildLayout", TabStripItemBindingDefaults.ChildLayout); }
			// The setter hands over the default as well as the value, which leaves the handling of
			// a value equal to the default to the helper.
			set { SetViewStateValue("ChildLayout", value, TabStripItemBindingDefaults.ChildLayout); }
		}

		[DefaultValue(TabStripItemBindingDefaults.ImageAndTextPosition), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public TabImageAndTextPosition ImageAndTextPosition
		{
			get { return (TabImageAndTextPosition)GetViewStateValue("ImageAndTextPosition", TabStripItemBindingDefaults.ImageAndTextPosition); }
			set { SetViewStateValue("ImageAndTextPosition", value, TabStripItemBindingDefaults.ImageAndTextPosition); }
		}

		[DefaultValue(TabStripItemBindingDefaults.TextAlign), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public TabTextAlign TextAlign
		{
			get { return (TabTextAlign)GetViewStateValue("TextAlign", TabStripItemBindingDefaults.TextAlign); }
			set { SetViewStateValue("TextAlign", value, TabStripItemBindingDefaults.TextAlign); }
		}

		[DefaultValue(TabStripItemBindingDefaults.TextLayout), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public TabTextLayout TextLayout
		{
			get { return (TabTextLayout)GetViewStateValue("TextLayout", TabStripItemBindingDefaults.TextLayout); }
			set { SetViewStateValue("TextLayout", value, TabStripItemBindingDefaults.TextLayout); }
		}

		[DefaultValue(TabStripItemBindingDefaults.ChildLayoutField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string ChildLayoutField
		{
			// The (string) cast lets a null come back as null instead of throwing.
			get { return (string)GetViewStateValue("ChildLayoutField", TabStripItemBindingDefaults.ChildLayoutField); }
			set { SetViewStateValue("ChildLayoutField", value, TabStripItemBindingDefaults.ChildLayoutField); }
		}

		[DefaultValue(TabStripItemBindingDefaults.ImageAndTextPositionField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string ImageAndTextPositionField
		{
			get { return (string)GetViewStateValue("ImageAndTextPositionField", TabStripItemBindingDefaults.ImageAndTextPositionField); }
			set { SetViewStateValue("ImageAndTextPositionField", value, TabStripItemBindingDefaults.ImageAndTextPositionField); }
		}

		[DefaultValue(TabStripItemBindingDefaults.TextAlignField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string TextAlignField
		{
			get { return (string)GetViewStateValue("TextAlignField", TabStripItemBindingDefaults.TextAlignField); }
			set { SetViewStateValue("TextAlignField", value, TabStripItemBindingDefaults.TextAlignField); }
		}

		[DefaultValue(TabStripItemBindingDefaults.TextLayoutField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string TextLayoutField
		{
			get { return (string)GetViewStateValue("TextLayoutField", TabStripItemBindingDefaults.TextLayoutField); }
			set { SetViewStateValue("TextLayoutField", value, TabStripItemBindingDefaults.TextLayoutField); }
		}

		/// <summary>
		/// The field whose true value selects the tab.
		/// </summary>
		[DefaultValue(TabStripItemBindingDefaults.SelectedField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string SelectedField
		{
			// Its key "SelectedField" differs from the other eight keys here, which keeps the nine
			// settings from overwriting one another in the shared view state.
			get { return (string)GetViewStateValue("SelectedField", TabStripItemBindingDefaults.SelectedField); }
			set { SetViewStateValue("SelectedField", value, TabStripItemBindingDefaults.SelectedField); }
		}
	}
}
