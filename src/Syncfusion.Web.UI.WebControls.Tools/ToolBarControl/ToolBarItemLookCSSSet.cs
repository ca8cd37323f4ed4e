using System;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
	/// <summary>
	/// The classes of a toolbar item's elements in one state (its element, image cell, text cell,
	/// image container, image and text) and its image there. The default sets of the built-in
	/// looks give their classes in Reset, which a new set runs.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ItemLookCSSExpandableObjectConverter))]
	public class ToolBarItemLookCSSSet : ICloneable
	{
		/// <summary>
		/// The elements of an item, in the order of their classes.
		/// </summary>
		public enum EHtmlChildElements
		{
			Min = 0,
			Item = 0,
			ImageCell = 1,
			TextCell = 2,
			ImageContainerCSS = 3,
			ImageCSS = 4,
			TextCSS = 5,
			Max = 6
		}

		private string[] m_asCSSClasses = new string[(int)EHtmlChildElements.Max];
		private string m_sImageURL = string.Empty;

		public ToolBarItemLookCSSSet()
		{
			Reset();
		}

		/// <summary>
		/// Gives the set its classes: none here, the built-in ones in the default sets.
		/// </summary>
		protected virtual void Reset()
		{
			for (int i = 0; i < m_asCSSClasses.Length; i++)
			{
				m_asCSSClasses[i] = string.Empty;
			}
			m_sImageURL = string.Empty;
		}

		public string GetCSSClassName(EHtmlChildElements eElement)
		{
			return m_asCSSClasses[(int)eElement];
		}

		private void SetCSSClassName(EHtmlChildElements eElement, string sValue)
		{
			m_asCSSClasses[(int)eElement] = (null == sValue) ? string.Empty : sValue;
		}

		[DefaultValue(""), NotifyParentProperty(true), CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public virtual string ItemCSSClass
		{
			get { return GetCSSClassName(EHtmlChildElements.Item); }
			set { SetCSSClassName(EHtmlChildElements.Item, value); }
		}

		[DefaultValue(""), NotifyParentProperty(true), CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public virtual string ImageCellCSSClass
		{
			get { return GetCSSClassName(EHtmlChildElements.ImageCell); }
			set { SetCSSClassName(EHtmlChildElements.ImageCell, value); }
		}

		[DefaultValue(""), NotifyParentProperty(true), CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public virtual string TextCellCSSClass
		{
			get { return GetCSSClassName(EHtmlChildElements.TextCell); }
			set { SetCSSClassName(EHtmlChildElements.TextCell, value); }
		}

		[DefaultValue(""), NotifyParentProperty(true), CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public virtual string ImageContainerCSSClass
		{
			get { return GetCSSClassName(EHtmlChildElements.ImageContainerCSS); }
			set { SetCSSClassName(EHtmlChildElements.ImageContainerCSS, value); }
		}

		[DefaultValue(""), NotifyParentProperty(true), CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public virtual string ImageCSSClass
		{
			get { return GetCSSClassName(EHtmlChildElements.ImageCSS); }
			set { SetCSSClassName(EHtmlChildElements.ImageCSS, value); }
		}

		[DefaultValue(""), NotifyParentProperty(true), CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public virtual string TextCSSClass
		{
			get { return GetCSSClassName(EHtmlChildElements.TextCSS); }
			set { SetCSSClassName(EHtmlChildElements.TextCSS, value); }
		}

		/// <summary>
		/// The item's image in this state.
		/// </summary>
		[DefaultValue(""), NotifyParentProperty(true), CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		public virtual string ImageURL
		{
			get { return m_sImageURL; }
			set { m_sImageURL = (null == value) ? string.Empty : value; }
		}

		/// <summary>
		/// Takes the classes and image that ctsSource gives (its empty ones leave this set's).
		/// </summary>
		public void MergeIn(ToolBarItemLookCSSSet ctsSource)
		{
			for (int i = 0; i < m_asCSSClasses.Length; i++)
			{
				if (0 < ctsSource.m_asCSSClasses[i].Length)
				{
					m_asCSSClasses[i] = ctsSource.m_asCSSClasses[i];
				}
			}
			if (0 < ctsSource.m_sImageURL.Length)
			{
				m_sImageURL = ctsSource.m_sImageURL;
			}
		}

		public object Clone()
		{
			ToolBarItemLookCSSSet ctsClone = (ToolBarItemLookCSSSet)MemberwiseClone();
			ctsClone.m_asCSSClasses = (string[])m_asCSSClasses.Clone();
			return ctsClone;
		}
	}
}
