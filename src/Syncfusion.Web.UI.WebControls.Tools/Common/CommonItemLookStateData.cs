/*
 * Holds the CSS class names and the two side-image URLs used to draw an item in one of its states,
 * all empty after construction or Reset. The values are plain strings kept in fields. MergeIn
 * copies the non-empty string properties of another CSS set onto this one, matching them by
 * property name through reflection, so a state can be layered over shared defaults. Clone gives a
 * separate copy.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The CSS classes of an item's parts (and its side images) in one state of the item: a new
	/// state data holds the defaults its class sets in Reset.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ItemLookStateDataTypeConverter))]
	public class CommonItemLookStateData : ICommonItemLookStateData
	{
		/// <summary>
		/// Each field backs the property of the same name. Reset sets all of them to the empty
		/// string, but the setters store whatever they are given, null included.
		/// </summary>
		private string m_sItemCSSClass;
		private string m_sLeftImageCellCSSClass;
		private string m_sTextCellCSSClass;
		private string m_sRightImageCellCSSClass;
		private string m_sTextContainerCSSClass;
		private string m_sLeftImageCSSClass;
		private string m_sRightImageCSSClass;
		private string m_sLeftImageContainerCSSClass;
		private string m_sRightImageContainerCSSClass;
		private string m_sLeftImageURL;
		private string m_sRightImageURL;

		/// <summary>
		/// Reset is virtual, so a derived override runs here, before the derived class's own
		/// constructor body.
		/// </summary>
		public CommonItemLookStateData()
		{
			Reset();
		}

		/// <summary>
		/// DefaultValue matches the empty string that Reset assigns, so a designer treats an
		/// untouched value as the default and does not persist it. NotifyParentProperty makes an
		/// edit here count as a change of the owning property.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string ItemCSSClass
		{
			get { return m_sItemCSSClass; }
			set { m_sItemCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string LeftImageCellCSSClass
		{
			get { return m_sLeftImageCellCSSClass; }
			set { m_sLeftImageCellCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string TextCellCSSClass
		{
			get { return m_sTextCellCSSClass; }
			set { m_sTextCellCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string RightImageCellCSSClass
		{
			get { return m_sRightImageCellCSSClass; }
			set { m_sRightImageCellCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string TextContainerCSSClass
		{
			get { return m_sTextContainerCSSClass; }
			set { m_sTextContainerCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string LeftImageCSSClass
		{
			get { return m_sLeftImageCSSClass; }
			set { m_sLeftImageCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string RightImageCSSClass
		{
			get { return m_sRightImageCSSClass; }
			set { m_sRightImageCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string LeftImageContainerCSSClass
		{
			get { return m_sLeftImageContainerCSSClass; }
			set { m_sLeftImageContainerCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string RightImageContainerCSSClass
		{
			get { return m_sRightImageContainerCSSClass; }
			set { m_sRightImageContainerCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string LeftImageURL
		{
			get { return m_sLeftImageURL; }
			set { m_sLeftImageURL = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string RightImageURL
		{
			get { return m_sRightImageURL; }
			set { m_sRightImageURL = value; }
		}

		/// <summary>
		/// Clears every class and image; the derived state data then set their own defaults.
		/// </summary>
		public virtual void Reset()
		{
			m_sItemCSSClass = string.Empty;
			m_sLeftImageCellCSSClass = string.Empty;
			m_sTextCellCSSClass = string.Empty;
			m_sRightImageCellCSSClass = string.Empty;
			m_sTextContainerCSSClass = string.Empty;
			m_sLeftImageCSSClass = string.Empty;
			m_sRightImageCSSClass = string.Empty;
			m_sLeftImageContainerCSSClass = string.Empty;
			m_sRightImageContainerCSSClass = string.Empty;
			m_sLeftImageURL = string.Empty;
			m_sRightImageURL = string.Empty;
		}

		/// <summary>
		/// A shallow copy is enough: every field is a string and strings are immutable, so editing
		/// the clone never changes this object.
		/// </summary>
		public virtual object Clone()
		{
			return MemberwiseClone();
		}

		/// <summary>
		/// Takes every class and image iSource sets (a non-empty string), its class's own ones
		/// included; an empty one leaves this state data's value.
		/// </summary>
		public virtual void MergeIn(ICommonItemCSSSet iSource)
		{
			// Reads the properties of the source's runtime type, so properties beyond the
			// interface are merged too; each is matched by name against this object's runtime
			// type.
			foreach (PropertyInfo piSource in iSource.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				// Skips non-string, write-only and indexed properties, because only a plain string
				// getter can be read without index arguments.
				if (typeof(string) != piSource.PropertyType || !piSource.CanRead || 0 != piSource.GetIndexParameters().Length)
				{
					continue;
				}
				PropertyInfo piTarget = GetType().GetProperty(piSource.Name, typeof(string));
				string sValue = (string)piSource.GetValue(iSource, null);
				// A missing or read-only target, or a null or empty source value, leaves this
				// object unchanged. For example, a source with ItemCSSClass "hot" and
				// TextCellCSSClass "" changes only ItemCSSClass, to "hot".
				if (null != piTarget && piTarget.CanWrite && !string.IsNullOrEmpty(sValue))
				{
					piTarget.SetValue(this, sValue, null);
				}
			}
		}

		public override string ToString()
		{
			return "(Expand to edit CSS set properties)";
		}
	}
}
