using System;
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// Represents the common properties of an item.
	/// </summary>
	public interface ICommonItem
	{
		/// <summary>
		/// Properties common to the items of all the controls.
		/// </summary>
		string ID {get; set;}
		string Text {get; set;}
		string NavigateUrl {get; set;}
		string ClientOnItemSelect {get; set;}
		string ImagePath {get; set;}
		string ImageHoverPath {get; set;}
		/// <summary>
		/// Read-only; the item reports whether it has an image.
		/// </summary>
		bool HasImage {get;}
		string Look {get; set;}
		string LookDisabled {get; set;}
		string TemplateID {get; set;}
		bool Disabled {get; set;}
		string ToolTip {get; set;}
	}

	/// <summary>
	/// Represents the set of CSS classes of an item.
	/// </summary>
	public interface ICommonItemCSSSet : ICloneable
	{
		/// <summary>
		/// CSS classes for the parts of an item: the whole item, the image and text cells, and
		/// their containers.
		/// </summary>
		string ItemCSSClass {get; set;}
		string LeftImageCellCSSClass {get; set;}
		string TextCellCSSClass {get; set;}
		string RightImageCellCSSClass {get; set;}
		string TextContainerCSSClass {get; set;}
		string LeftImageCSSClass {get; set;}
		string RightImageCSSClass {get; set;}
		string LeftImageContainerCSSClass {get; set;}
		string RightImageContainerCSSClass {get; set;}

		/// <summary>
		/// Resets the CSS classes.
		/// </summary>
		void Reset();
	}

	/// <summary>
	/// Represents the data field binding of an item.
	/// </summary>
	internal interface ICommonItemDataBinding
	{
		/// <summary>
		/// DataMember selects the member of the data source; each other member names the field that
		/// supplies one item property.
		/// </summary>
		string DataMember {get; set;}
		string TextField {get; set;}
		string NavigateUrlField {get; set;}
		string ToolTipField {get; set;}
		string ImagePathField {get; set;}
		string ImageHoverPathField {get; set;}
		string TemplateIDField {get; set;}
		string IDField {get; set;}
		string ParentIDField {get; set;}
		string DisabledField {get; set;}
		string LookField {get; set;}
		string LookDisabledField {get; set;}
	}

	/// <summary>
	/// Represents the default values binding of an item.
	/// </summary>
	internal interface ICommonItemDefaultBinding
	{
		/// <summary>
		/// Values used for item properties when no data field supplies them.
		/// </summary>
		string Text {get; set;}
		string NavigateUrl {get; set;}
		string ToolTip {get; set;}
		string ImagePath {get; set;}
		string ImageHoverPath {get; set;}
		string TemplateID {get; set;}
		bool Disabled {get; set;}
		string Look {get; set;}
		string LookDisabled {get; set;}
	}

	/// <summary>
	/// Represents the look data of an item state.
	/// </summary>
	public interface ICommonItemLookStateData : ICommonItemCSSSet
	{
		/// <summary>
		/// Image URLs for the left and right image of an item in one look state.
		/// </summary>
		string LeftImageURL {get; set;}
		string RightImageURL {get; set;}
	}

	/// <summary>
	/// Represents an item that holds sub items.
	/// </summary>
	public interface ICommonItemWithSubItems
	{
		/// <summary>
		/// Sub items, held in an untyped IList.
		/// </summary>
		IList Items {get;}
	}
}
