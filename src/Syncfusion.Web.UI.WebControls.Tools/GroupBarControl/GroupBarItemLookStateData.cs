using System;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// The classes of a group bar item's elements in one state (the common item classes and
	/// those of its center image and image container) and its images there.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ItemLookStateDataTypeConverter))]
	public class GroupBarItemLookStateData : CommonItemLookStateData
	{
		private string m_sImageContainerCSSClass;
		private string m_sImageCSSClass;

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

		public override void Reset()
		{
			base.Reset();
			m_sImageContainerCSSClass = string.Empty;
			m_sImageCSSClass = string.Empty;
		}

		/// <summary>
		/// The class of an element of the item.
		/// </summary>
		internal string GetItemCSSClass(EGroupBarHtmlChildElements eElement)
		{
			switch (eElement)
			{
				case EGroupBarHtmlChildElements.LeftImageCell: return LeftImageCellCSSClass;
				case EGroupBarHtmlChildElements.TextCell: return TextCellCSSClass;
				case EGroupBarHtmlChildElements.RigthImageCell: return RightImageCellCSSClass;
				case EGroupBarHtmlChildElements.LeftImageContainer: return LeftImageContainerCSSClass;
				case EGroupBarHtmlChildElements.TextContainer: return TextContainerCSSClass;
				case EGroupBarHtmlChildElements.RightImageContainer: return RightImageContainerCSSClass;
				case EGroupBarHtmlChildElements.LeftImageCSS: return LeftImageCSSClass;
				case EGroupBarHtmlChildElements.RigthImageCSS: return RightImageCSSClass;
				case EGroupBarHtmlChildElements.ImageContainer: return ImageContainerCSSClass;
				case EGroupBarHtmlChildElements.ImageCSS: return ImageCSSClass;
				default: return ItemCSSClass;
			}
		}
	}
}
