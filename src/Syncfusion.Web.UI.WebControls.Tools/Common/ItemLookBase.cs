using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The look of an item: an ID the items name it by, whether it is enabled, and the state the
	/// derived looks reset and merge. A look can hide some of its properties from the property
	/// grid (HideProperties), as the default looks do with their fixed IDs.
	/// </summary>
	[Serializable]
	public abstract class ItemLookBase : IItemLook, ICloneable, ICustomTypeDescriptor
	{
		private string m_sID = string.Empty;
		private bool m_bEnabled = true;
		private DefaultLookItemState m_eLookType = DefaultLookItemState.Max;

		/// <summary>
		/// The ID items name the look by.
		/// </summary>
		[Bindable(true)]
		[DefaultValue("")]
		[Description("ID of the look; items name their look by it.")]
		public virtual string ID
		{
			get { return m_sID; }
			set { m_sID = (null == value) ? string.Empty : value; }
		}

		[Bindable(true)]
		[DefaultValue(true)]
		[Description("Whether the look applies.")]
		public virtual bool Enabled
		{
			get { return m_bEnabled; }
			set { m_bEnabled = value; }
		}

		/// <summary>
		/// Which default look this is (Default or Disabled); Max for a look of the collection.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DefaultLookItemState LookType
		{
			get { return m_eLookType; }
			set { m_eLookType = value; }
		}

		public abstract object Clone();

		public abstract void MergeIn(IItemLook ilSource);

		/// <summary>
		/// Resets the look to the defaults of its default-look state.
		/// </summary>
		public virtual void Reset()
		{
			Reset(DefaultLookItemState.Disabled == m_eLookType ? EDefaultLookItemState.Disabled : EDefaultLookItemState.Default);
		}

		/// <summary>
		/// Resets the look to the defaults of the given default-look state.
		/// </summary>
		public virtual void Reset(EDefaultLookItemState eItemState)
		{
		}

		/// <summary>
		/// Clears every setting of the look.
		/// </summary>
		public virtual void Clear()
		{
			Reset();
		}

		/// <summary>
		/// Pairs of (hide, property name): a property whose flag is true is left out of the
		/// properties the look shows.
		/// </summary>
		protected virtual Pair[] HideProperties
		{
			get { return new Pair[0]; }
		}

		#region ICustomTypeDescriptor Members

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] aAttributes)
		{
			return FilterProperties(TypeDescriptor.GetProperties(this, aAttributes, true));
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			return FilterProperties(TypeDescriptor.GetProperties(this, true));
		}

		private PropertyDescriptorCollection FilterProperties(PropertyDescriptorCollection pdcAll)
		{
			ArrayList alShown = new ArrayList();
			foreach (PropertyDescriptor pd in pdcAll)
			{
				bool bHide = false;
				foreach (Pair pHide in HideProperties)
				{
					if ((bool)pHide.First && pd.Name == (string)pHide.Second)
					{
						bHide = true;
					}
				}
				if (!bHide)
				{
					alShown.Add(pd);
				}
			}
			return new PropertyDescriptorCollection((PropertyDescriptor[])alShown.ToArray(typeof(PropertyDescriptor)));
		}

		System.ComponentModel.AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
		string ICustomTypeDescriptor.GetClassName() { return TypeDescriptor.GetClassName(this, true); }
		string ICustomTypeDescriptor.GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
		TypeConverter ICustomTypeDescriptor.GetConverter() { return TypeDescriptor.GetConverter(this, true); }
		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
		object ICustomTypeDescriptor.GetEditor(Type tEditorBaseType) { return TypeDescriptor.GetEditor(this, tEditorBaseType, true); }
		EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return TypeDescriptor.GetEvents(this, true); }
		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] aAttributes) { return TypeDescriptor.GetEvents(this, aAttributes, true); }
		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return this; }

		#endregion
	}
}
