using System;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// The classes and images of a menu item's elements in one state. A look made by the page
	/// starts empty (every part is taken from the default look); the default looks' state data
	/// set their classes in Reset.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ItemLookStateDataTypeConverter))]
	public class MenuItemLookStateData : MenuItemCSSSet
	{
		/// <summary>
		/// The class of an element of the item.
		/// </summary>
		internal string GetCSSClass(EMenuItemPart ePart)
		{
			switch (ePart)
			{
				case EMenuItemPart.ImageCell: return LeftImageCellCSSClass;
				case EMenuItemPart.TextCell: return TextCellCSSClass;
				case EMenuItemPart.ArrowCell: return RightImageCellCSSClass;
				case EMenuItemPart.ImageContainer: return LeftImageContainerCSSClass;
				case EMenuItemPart.TextContainer: return TextContainerCSSClass;
				case EMenuItemPart.ArrowContainer: return RightImageContainerCSSClass;
				case EMenuItemPart.Image: return LeftImageCSSClass;
				case EMenuItemPart.Arrow: return RightImageCSSClass;
				default: return ItemCSSClass;
			}
		}
	}

	/// <summary>
	/// The elements of a rendered menu item that take a class of its look.
	/// </summary>
	internal enum EMenuItemPart
	{
		Item,
		ImageCell,
		TextCell,
		ArrowCell,
		ImageContainer,
		TextContainer,
		ArrowContainer,
		Image,
		Arrow
	}
}
