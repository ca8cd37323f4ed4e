/*
 * Holds a tab's CSS class names and image URLs for one state, and resolves an element kind to its
 * class. GetItemCSS maps each EHtmlChildElements value to one of its own properties or to an
 * inherited one. IsDefault compares that answer with the built-in state data that
 * TabStripItemLookBase holds for the same tab state. DefaultTabStripItemLookStateDataDefault fills
 * in the built-in class names when it is reset.
 */
using System;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// The CSS classes and images of a tab's elements in one look state: the common item classes,
	/// and those of the center image and the close image.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ItemLookStateDataTypeConverter))]
	public class TabStripItemLookStateData : CommonItemLookStateData
	{
		/// <summary>
		/// Each field stays null until its setter or Reset runs.
		/// </summary>
		private string m_sImageCellCSSClass;
		private string m_sImageContainerCSSClass;
		private string m_sImageCSSClass;
		private string m_sCloseImageCellCSSClass;
		private string m_sCloseImageContainerCSSClass;
		private string m_sCloseImageCSSClass;
		private string m_sImageURL;
		private string m_sCloseImageURL;

		/// <summary>
		/// NotifyParentProperty makes the designer report a change here as a change to the owning
		/// look property.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string ImageCellCSSClass
		{
			get { return m_sImageCellCSSClass; }
			set { m_sImageCellCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string ImageContainerCSSClass
		{
			get { return m_sImageContainerCSSClass; }
			set { m_sImageContainerCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string ImageCSSClass
		{
			get { return m_sImageCSSClass; }
			set { m_sImageCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string CloseImageCellCSSClass
		{
			get { return m_sCloseImageCellCSSClass; }
			set { m_sCloseImageCellCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string CloseImageContainerCSSClass
		{
			get { return m_sCloseImageContainerCSSClass; }
			set { m_sCloseImageContainerCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string CloseImageCSSClass
		{
			get { return m_sCloseImageCSSClass; }
			set { m_sCloseImageCSSClass = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string ImageURL
		{
			get { return m_sImageURL; }
			set { m_sImageURL = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public virtual string CloseImageURL
		{
			get { return m_sCloseImageURL; }
			set { m_sCloseImageURL = value; }
		}

		public override void Reset()
		{
			// The base clears its own classes first, and these lines then set this class's eight
			// strings to empty, so none of them is null after Reset.
			base.Reset();
			m_sImageCellCSSClass = string.Empty;
			m_sImageContainerCSSClass = string.Empty;
			m_sImageCSSClass = string.Empty;
			m_sCloseImageCellCSSClass = string.Empty;
			m_sCloseImageContainerCSSClass = string.Empty;
			m_sCloseImageCSSClass = string.Empty;
			m_sImageURL = string.Empty;
			m_sCloseImageURL = string.Empty;
		}

		/// <summary>
		/// The CSS class of an element of the tab.
		/// </summary>
		public string GetItemCSS(EHtmlChildElements eElement)
		{
			// Reads the virtual properties rather than the fields, so overrides in derived state
			// data take effect.
			switch (eElement)
			{
				case EHtmlChildElements.ImageCell: return ImageCellCSSClass;
				case EHtmlChildElements.ImageContainer: return ImageContainerCSSClass;
				case EHtmlChildElements.ImageCSS: return ImageCSSClass;
				case EHtmlChildElements.LeftImageCell: return LeftImageCellCSSClass;
				case EHtmlChildElements.TextCell: return TextCellCSSClass;
				case EHtmlChildElements.RigthImageCell: return RightImageCellCSSClass;
				case EHtmlChildElements.LeftImageContainer: return LeftImageContainerCSSClass;
				case EHtmlChildElements.TextContainer: return TextContainerCSSClass;
				case EHtmlChildElements.RightImageContainer: return RightImageContainerCSSClass;
				case EHtmlChildElements.LeftImageCSS: return LeftImageCSSClass;
				case EHtmlChildElements.RigthImageCSS: return RightImageCSSClass;
				case EHtmlChildElements.CloseImageCell: return CloseImageCellCSSClass;
				case EHtmlChildElements.CloseImageContainer: return CloseImageContainerCSSClass;
				case EHtmlChildElements.CloseImageCSS: return CloseImageCSSClass;
				// The scroll arrows have no classes of their own and reuse the center image's
				// container and image classes.
				case EHtmlChildElements.ImageDivScrollUp:
				case EHtmlChildElements.ImageDivScrollDown: return ImageContainerCSSClass;
				case EHtmlChildElements.ImageScrollUp:
				case EHtmlChildElements.ImageScrollDown: return ImageCSSClass;
				// Any element not listed, including the item itself, falls back to ItemCSSClass.
				default: return ItemCSSClass;
			}
		}

		/// <summary>
		/// Whether an element's class is the one a tab of the built-in look has in that state.
		/// </summary>
		public bool IsDefault(EHtmlChildElements eElement, ETabLookState eState)
		{
			// String == compares values. For example, in the Default state, a TextCell class equal
			// to the built-in one gives true for TextCell even if other elements differ.
			return GetItemCSS(eElement) == TabStripItemLookBase.GetBuiltinStateData(eState).GetItemCSS(eElement);
		}
	}

	/// <summary>
	/// The built-in look of a tab in its default state; the states derived from it change its item
	/// class.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ItemLookStateDataTypeConverter))]
	public class DefaultTabStripItemLookStateDataDefault : TabStripItemLookStateData
	{
		public override void Reset()
		{
			// This must run first: base.Reset empties every class, and the assignments below then
			// put in the built-in names; in the reverse order they would be wiped.
			base.Reset();
			ItemCSSClass = "tabItemDef";
			TextCellCSSClass = "tabTextCell";
			TextContainerCSSClass = "tabText";
			ImageCellCSSClass = "tabImgCell";
			ImageContainerCSSClass = "tabImgCont";
			ImageCSSClass = "tabImgCSS";
			LeftImageCellCSSClass = "tabLeftImgCell";
			RightImageCellCSSClass = "tabRightImgCell";
			CloseImageCellCSSClass = "tabCloseImgCell";
			// CloseImageContainerCSSClass and both image URLs keep the empty string from the Reset
			// above.
			CloseImageCSSClass = "tabCloseImg";
		}

		/// <summary>
		/// The override exists only to carry this attribute, so designers treat tabItemDef as this
		/// class's default item class.
		/// </summary>
		[DefaultValue("tabItemDef")]
		public override string ItemCSSClass
		{
			get { return base.ItemCSSClass; }
			set { base.ItemCSSClass = value; }
		}
	}
}
