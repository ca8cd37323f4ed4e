/*
 * Keeps an item binding's settings in a Hashtable keyed by property name. Every property reads
 * through GetViewStateValue and writes through SetViewStateValue, passing its own default from
 * CommonItemBindingDefaults. The table only ever holds values that differ from their default, so
 * an unset property and one set back to its default read the same and take no space. The
 * properties without the Field suffix give the values used for every item. Those ending in Field
 * name the data field read per item.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// How the items of a hierarchy control are made from the items of its data source: the
	/// fields (properties, or XML attributes) that give an item its settings, and the values an
	/// item takes when no field gives one. A binding with a DataMember applies to the data items
	/// of that member (for XML data, the elements of that name); one without applies to all.
	/// </summary>
	[Serializable]
	public class CommonItemBinding : ICommonItemDefaultBinding, ICommonItemDataBinding
	{
		/// <summary>
		/// Only non-default values live here, so a missing key means the property is at its
		/// default. The Hashtable is serialized along with the binding, because the class is marked
		/// Serializable.
		/// </summary>
		private Hashtable m_htValues = new Hashtable();

		/// <summary>
		/// The value kept under sKey, or oDefault when none is.
		/// </summary>
		protected object GetViewStateValue(string sKey, object oDefault)
		{
			// Hashtable returns null for a missing key, which is what sends the read to oDefault.
			object oValue = m_htValues[sKey];
			// Because null and a missing key read alike, a stored null could never be told apart
			// from unset; the setter never stores one.
			return (null == oValue) ? oDefault : oValue;
		}

		/// <summary>
		/// Keeps oValue under sKey; the default value is not kept.
		/// </summary>
		protected void SetViewStateValue(string sKey, object oValue, object oDefault)
		{
			// Both null and the default clear the entry, so setting Text to null reads back as the
			// default text, not null. Equals is called on the new value, so a boxed bool is
			// compared by value with a boxed default bool.
			if (null == oValue || oValue.Equals(oDefault))
			{
				m_htValues.Remove(sKey);
			}
			else
			{
				// The indexer adds or overwrites, so setting a key twice keeps only the last
				// value.
				m_htValues[sKey] = oValue;
			}
		}

		#region Default values

		[DefaultValue(CommonItemBindingDefaults.Text), CategoryEx(CategoryExAttribute.ECategory.Data), Description("The text of the items when no field gives one.")]
		public string Text
		{
			// The cast holds because only this string setter writes under this key.
			get { return (string)GetViewStateValue("Text", CommonItemBindingDefaults.Text); }
			set { SetViewStateValue("Text", value, CommonItemBindingDefaults.Text); }
		}

		[DefaultValue(CommonItemBindingDefaults.NavigateUrl), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public string NavigateUrl
		{
			get { return (string)GetViewStateValue("NavigateUrl", CommonItemBindingDefaults.NavigateUrl); }
			set { SetViewStateValue("NavigateUrl", value, CommonItemBindingDefaults.NavigateUrl); }
		}

		[DefaultValue(CommonItemBindingDefaults.ToolTip), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public string ToolTip
		{
			get { return (string)GetViewStateValue("ToolTip", CommonItemBindingDefaults.ToolTip); }
			set { SetViewStateValue("ToolTip", value, CommonItemBindingDefaults.ToolTip); }
		}

		[DefaultValue(CommonItemBindingDefaults.ImagePath), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public string ImagePath
		{
			get { return (string)GetViewStateValue("ImagePath", CommonItemBindingDefaults.ImagePath); }
			set { SetViewStateValue("ImagePath", value, CommonItemBindingDefaults.ImagePath); }
		}

		[DefaultValue(CommonItemBindingDefaults.ImageHoverPath), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public string ImageHoverPath
		{
			get { return (string)GetViewStateValue("ImageHoverPath", CommonItemBindingDefaults.ImageHoverPath); }
			set { SetViewStateValue("ImageHoverPath", value, CommonItemBindingDefaults.ImageHoverPath); }
		}

		[DefaultValue(CommonItemBindingDefaults.TemplateID), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public string TemplateID
		{
			get { return (string)GetViewStateValue("TemplateID", CommonItemBindingDefaults.TemplateID); }
			set { SetViewStateValue("TemplateID", value, CommonItemBindingDefaults.TemplateID); }
		}

		[DefaultValue(CommonItemBindingDefaults.Disabled), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public bool Disabled
		{
			// Unboxes to bool: the key holds either a bool written by the setter or nothing, in
			// which case the default bool is returned.
			get { return (bool)GetViewStateValue("Disabled", CommonItemBindingDefaults.Disabled); }
			set { SetViewStateValue("Disabled", value, CommonItemBindingDefaults.Disabled); }
		}

		[DefaultValue(CommonItemBindingDefaults.Look), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public string Look
		{
			get { return (string)GetViewStateValue("Look", CommonItemBindingDefaults.Look); }
			set { SetViewStateValue("Look", value, CommonItemBindingDefaults.Look); }
		}

		[DefaultValue(CommonItemBindingDefaults.LookDisabled), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public string LookDisabled
		{
			get { return (string)GetViewStateValue("LookDisabled", CommonItemBindingDefaults.LookDisabled); }
			set { SetViewStateValue("LookDisabled", value, CommonItemBindingDefaults.LookDisabled); }
		}

		#endregion

		#region Fields

		/// <summary>
		/// The data member (for XML data, the element name) the binding applies to; empty for all.
		/// </summary>
		[DefaultValue(CommonItemBindingDefaults.DataMember), CategoryEx(CategoryExAttribute.ECategory.Data)]
		public string DataMember
		{
			get { return (string)GetViewStateValue("DataMember", CommonItemBindingDefaults.DataMember); }
			set { SetViewStateValue("DataMember", value, CommonItemBindingDefaults.DataMember); }
		}

		[DefaultValue(CommonItemBindingDefaults.TextField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string TextField
		{
			// Each key string must match in both accessors; a typo in one would split the setting
			// into two entries, and the getter would keep returning the default.
			get { return (string)GetViewStateValue("TextField", CommonItemBindingDefaults.TextField); }
			set { SetViewStateValue("TextField", value, CommonItemBindingDefaults.TextField); }
		}

		[DefaultValue(CommonItemBindingDefaults.NavigateUrlField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string NavigateUrlField
		{
			get { return (string)GetViewStateValue("NavigateUrlField", CommonItemBindingDefaults.NavigateUrlField); }
			set { SetViewStateValue("NavigateUrlField", value, CommonItemBindingDefaults.NavigateUrlField); }
		}

		[DefaultValue(CommonItemBindingDefaults.ToolTipField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string ToolTipField
		{
			get { return (string)GetViewStateValue("ToolTipField", CommonItemBindingDefaults.ToolTipField); }
			set { SetViewStateValue("ToolTipField", value, CommonItemBindingDefaults.ToolTipField); }
		}

		[DefaultValue(CommonItemBindingDefaults.ImagePathField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string ImagePathField
		{
			get { return (string)GetViewStateValue("ImagePathField", CommonItemBindingDefaults.ImagePathField); }
			set { SetViewStateValue("ImagePathField", value, CommonItemBindingDefaults.ImagePathField); }
		}

		[DefaultValue(CommonItemBindingDefaults.ImageHoverPathField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string ImageHoverPathField
		{
			get { return (string)GetViewStateValue("ImageHoverPathField", CommonItemBindingDefaults.ImageHoverPathField); }
			set { SetViewStateValue("ImageHoverPathField", value, CommonItemBindingDefaults.ImageHoverPathField); }
		}

		[DefaultValue(CommonItemBindingDefaults.TemplateIDField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string TemplateIDField
		{
			get { return (string)GetViewStateValue("TemplateIDField", CommonItemBindingDefaults.TemplateIDField); }
			set { SetViewStateValue("TemplateIDField", value, CommonItemBindingDefaults.TemplateIDField); }
		}

		/// <summary>
		/// The field giving an item its ID; with ParentIDField, flat data is made into a tree.
		/// </summary>
		[DefaultValue(CommonItemBindingDefaults.IDField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string IDField
		{
			// IDField and ParentIDField are stored like any other setting; nothing in this class
			// checks that they are set together.
			get { return (string)GetViewStateValue("IDField", CommonItemBindingDefaults.IDField); }
			set { SetViewStateValue("IDField", value, CommonItemBindingDefaults.IDField); }
		}

		/// <summary>
		/// The field naming the ID of the item an item of flat data goes under.
		/// </summary>
		[DefaultValue(CommonItemBindingDefaults.ParentIDField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public virtual string ParentIDField
		{
			// Unlike the other properties this one is virtual, so a subclass may override it; this
			// base version still stores the value under the ParentIDField key.
			get { return (string)GetViewStateValue("ParentIDField", CommonItemBindingDefaults.ParentIDField); }
			set { SetViewStateValue("ParentIDField", value, CommonItemBindingDefaults.ParentIDField); }
		}

		[DefaultValue(CommonItemBindingDefaults.DisabledField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string DisabledField
		{
			get { return (string)GetViewStateValue("DisabledField", CommonItemBindingDefaults.DisabledField); }
			set { SetViewStateValue("DisabledField", value, CommonItemBindingDefaults.DisabledField); }
		}

		[DefaultValue(CommonItemBindingDefaults.LookField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string LookField
		{
			get { return (string)GetViewStateValue("LookField", CommonItemBindingDefaults.LookField); }
			set { SetViewStateValue("LookField", value, CommonItemBindingDefaults.LookField); }
		}

		[DefaultValue(CommonItemBindingDefaults.LookDisabledField), CategoryEx(CategoryExAttribute.ECategory.Fields)]
		public string LookDisabledField
		{
			get { return (string)GetViewStateValue("LookDisabledField", CommonItemBindingDefaults.LookDisabledField); }
			// Setting this to its default removes the entry, like every other setter here, so the
			// table holds only the overrides a page actually makes.
			set { SetViewStateValue("LookDisabledField", value, CommonItemBindingDefaults.LookDisabledField); }
		}

		#endregion
	}
}
