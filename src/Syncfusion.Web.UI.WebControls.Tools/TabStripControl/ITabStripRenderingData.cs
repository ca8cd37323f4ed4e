using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl {
	/// <summary>
	/// Interface for rendering the Tabitems
	/// </summary>
	public interface ITabStripItemRenderingData {
		/// <summary>
		/// root panel css
		/// </summary>
		string SubPanelCSSClass{get;}
		/// <summary>
		/// id of the render
		/// </summary>
		string ClientID{get;}
		/// <summary>
		/// collection of item
		/// </summary>
		TabItemCollection Items{get;}
		/// <summary>
		/// determines if the item is selected
		/// </summary>
		bool Selected{get;}
		/// <summary>
		/// determines if the item has sub nodes beneath it
		/// </summary>
		bool HasSubNodes{get;}

		/// <summary>
		/// determines the item is root item or not
		/// </summary>
		bool IsRoot{get;}
		/// <summary>
		/// A string value that represents the value of the ID element attribute for the item.
		/// </summary>
		string ID{get;}
		/// <summary>
		/// A string value that represents the value of the ID element attribute for the item's sub nodes.
		/// </summary>
		string UniqueID{get;}
		/// <summary>
		/// A string value that represents the text of the item.
		/// </summary>
		string Text{get;}
		/// <summary>
		/// A string value that represents the text of the item shown when the mouse is over the item.
		/// </summary>
		string ToolTip{get;}
		/// <summary>
		/// determines if the item is visible or not
		/// </summary>
		bool Visible{get;}
		/// <summary>
		/// A string value that represents the path to the image that is rendered with the item.
		/// </summary>
		string ImagePath{get;}
		/// <summary>
		/// A string value that represents the path to the image that is rendered when the mouse is over the item.
		/// </summary>
		string ImageHoverPath{get;}
		/// <summary>
		/// A string value containing a client-side script function run when the TabItem is clicked.
		/// </summary>
		string ClientOnItemSelect{get;}
		/// <summary>
		/// A string value containing a client-side script function run when the mouse is over the
		/// TabItem .
		/// </summary>
		string ClientOnItemMouseOver{get;}
		/// <summary>
		/// A string value containing a client-side script function run when the mouse is outside the
		/// TabItem .
		/// </summary>
		string ClientOnItemMouseOut{get;}
		/// <summary>
		/// A 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabTextLayout"/>  enum value
		/// that represents the layout of the text and image of the item.
		/// </summary>
		TabTextLayout TextLayout{get;}
		/// <summary>
		/// A 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabImageAndTextPosition"/>
		/// enum value that determines whether the TabItem will be
		/// rendered with image only, text only, or both.
		/// </summary>
		TabImageAndTextPosition ImageAndTextPosition{get;}
		/// <summary>
		/// The style applied to unselected, enabled controlled.
		/// </summary>
		string Look{get;}
		/// <summary>
		/// The style applied to disabled controls.
		/// </summary>
		string LookDisabled{get;}
		/// <summary>
		/// A string value that represents the  shortcut key that is to be used with the item.
		/// </summary>
		string KeyboardShortcut{get;}
		/// <summary>
		/// A string value that represents the ID of a registered template that is rendered as the item.
		/// </summary>
		string TemplateID{get;}
		/// <summary>
		/// Instance of the TabStrip control in which the item is rendered.
		/// </summary>
		TabStrip TabStrip{get;}
		/// <summary>
		/// The TabItem Container that holds this item or null if the item is at root.
		/// </summary>
		TabPanel ParentNode{get;}
		/// <summary>
		/// The item 's sub panel. 
		/// </summary>
		TabPanel SubPanel{get;}
		/// <summary>
		/// A Boolean value that determines whether the item is disabled.
		/// </summary>
		bool Disabled{get;}
		/// <summary>
		/// The path to the image that is to be rendered with the item 
		/// </summary>
		string ImageFullPath{get;}
		/// <summary>
		/// The path to the image that is to be rendered with the item when the mouse is over the item 
		/// </summary>
		string ImageHoverFullPath{get;}
		/// <summary>
		/// A 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabTextAlign"/> enum
		/// value that represents the alignment of the text of the item when the width of the item is not fixed .
		/// </summary>
		TabTextAlign TextAlign { get; }

		/// <summary>
		/// gets the combined look of the item
		/// </summary>
		TabStripItemLookBase GetCombinedItemLook();
		/// <summary>
		/// gets the combined look of the item
		/// </summary>
		/// <returns><see cref="Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabStripItemLookStateData"/> object</returns>
		TabStripItemLookStateData GetCombinedItemLookStateData();
		/// <summary>
		/// determines if the root item is selected or not
		/// </summary>
		/// <returns>true if the root item is selected</returns>
		bool IsRootItemSelected();
		/// <summary>
		/// determines if any sub item is selected or not.
		/// </summary>
		/// <returns>true if the any sub item is selected</returns>
		bool IsSubItemSelected();
	}
	/// <summary>
	/// Interface for setting up the various parameters of the TabItem
	/// </summary>
	public interface ITabStripItemSetup {
		/// <summary>
		/// A string value that contains the name of the style that is applied to controls in the sub tab panel held by this item. 
		/// </summary>
		string SubPanelCSSClass { set; }
		/// <summary>
		/// A string value that represents the text of the item.
		/// </summary>
		string Text { set; }
		/// <summary>
		/// A string value that represents the text of the item shown when the mouse is over the item.
		/// </summary>
		string ToolTip { set; }
		/// <summary>
		/// A Boolean value that specifies whether the item is visible or not.
		/// </summary>
		bool Visible { set; }
		/// <summary>
		/// A string value that represents the path to the image that is rendered with the item.
		/// </summary>
		string ImagePath { set; }
		/// <summary>
		/// A string value containing a client-side script function run when the TabItem is clicked.
		/// </summary>
		string ClientOnItemSelect { set; }
		/// <summary>
		/// A string value containing a client-side script function run when the mouse is over the
		/// TabItem .
		/// </summary>
		string ClientOnItemMouseOver { set; }
		/// <summary>
		/// A string value containing a client-side script function run when the mouse is outside the
		/// TabItem .
		/// </summary>
		string ClientOnItemMouseOut { set; }
		/// <summary>
		/// A 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabTextLayout"/>  enum value
		/// that represents the layout of the text and image of the item.
		/// </summary>
		TabTextLayout TextLayout { set; }
		/// <summary>
		/// A 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabImageAndTextPosition"/>
		/// enum value that determines whether the TabItem will be
		/// rendered with image only, text only, or both.
		/// </summary>
		TabImageAndTextPosition ImageAndTextPosition { set; }
		/// <summary>
		/// The style applied to unselected, enabled controlled.
		/// </summary>
		string Look { set; }
		/// <summary>
		/// The style applied to disabled controls.
		/// </summary>
		string LookDisabled { set; }
		/// <summary>
		/// A string value that represents the  shortcut key that is to be used with the item.
		/// </summary>
		string KeyboardShortcut { set; }
		/// <summary>
		/// A string value that represents the ID of a registered template that is rendered as the item.
		/// </summary>
		string TemplateID { set; }
		/// <summary>
		/// The ContainerItem that holds this item.
		/// </summary>
		TabPanel ParentNode { set; }
		/// <summary>
		/// A Boolean value that specifies whether the item is selected.
		/// </summary>
		bool Selected { set; }
		/// <summary>
		/// A Boolean value that specifies whether the item is disabled.
		/// </summary>
		bool Disabled { set; }
		/// <summary>
		/// A 
		/// <see cref="Syncfusion.Web.UI.WebControls.Tools.TabStripControl.TabTextAlign"/> enum
		/// value that represents the alignment of the text of the item when the width of the item is not fixed .
		/// </summary>
		TabTextAlign TextAlign { set; }

	}

	/// <summary>
	/// Interface for  rendering the TabStrip
	/// </summary>
	public interface ITabStripRenderingData : IObjectWithID {
		/// <summary>
		/// 
		/// The name of the CSS class the  TabStrip  is applied with.
		/// </summary>
		string CssClass { get; }
		/// <summary>
		/// Enables or disables the Width Restriction or enables the div tag to be rendered
		/// with relative width .
		/// </summary>
		bool WidthRestrictionEnabled { get; }
		/// <summary>
		/// Gets the ID of the Multipage that is associated with this TabStrip 
		/// </summary>
		string MultiPageID { get; }
		/// <summary>
		/// Gets the path from which the images should be retrieved 
		/// </summary>
		string ImageFilesPath { get; }
		/// <summary>
		/// Gets the path to the script file retrieved by the TabStrip
		/// </summary>
		string ScriptFilesPath { get; }
		/// <summary>
		/// Gets the path of the css file that has to be applied to 
		/// this control  instance.
		/// </summary>
		string CustomCSS { get; }
		/// <summary>
		/// Gets the Collection of TabItems held by this control 
		/// </summary>
		TabItemCollection Items { get; }
		/// <summary>
		/// TabLayout enum value for the root TabPanel of the TabStrip
		/// </summary>
		TabLayout TabLayout { get; }
		/// <summary>
		/// TabLayout enum value for the sub  TabPanels of the TabStrip
		/// </summary>
		TabLayout ChildLayout { get; }
		/// <summary>
		/// Get the position of the child item i.e.  top or bottom 
		/// of the selected parent item
		/// </summary>
		TabChildItemsPosition ChildItemsPosition { get; }
		/// <summary>
		/// Get the text alignment of the item i.e. above or right or left of the item
		/// </summary>
		TabTextLayout TextLayout { get; }
		/// <summary>
		/// Gets the position of the image and text of the item i.e.  image only, text only or image and text
		/// </summary>
		TabImageAndTextPosition ImageAndTextPosition { get; }
		/// <summary>
		/// Gets the Image  Pat which has to be appended to the ImageFilesPath 
		/// </summary>
		string ImageBaseURL { get; }
		/// <summary>
		/// Gets the client side script to executed when the item is clicked
		/// </summary>
		string ClientSideOnItemSelect { get; }
		/// <summary>
		/// Gets the client side script to executed when the mouse is over a tab item
		/// </summary>
		string ClientSideOnItemMouseOver { get; }
		/// <summary>
		/// Gets the client side script to executed when the mouse is away from a tab item
		/// </summary>
		string ClientSideOnItemMouseOut { get; }
		/// <summary>
		/// Gets the client side script to executed when the close button is clicked
		/// </summary>
		string ClientSideOnCloseTab { get; }
		/// <summary>
		/// Gets the css that is applied to the overall structure of the html rendered.
		/// </summary>
		string ControlRootTableCSSClass { get; }
		/// <summary>
		/// determines if the scrolling of the tab items is enabled or not 
		/// </summary>
		bool ScrollingEnabled { get; }
		/// <summary>
		/// determines the scrolling type i.e. hover or click
		/// </summary>
		ScrollType ScrollingType { get; }
		/// <summary>
		/// value to be added to the scroll panel 's css i.e Control CSSClass
		/// </summary>
		string ScrollUpLook { get; }
		/// <summary>
		/// value to be added to the scroll panel 's css i.e Control CSSClass
		/// </summary>
		string ScrollDownLook { get; }
		/// <summary>
		/// image of the scroll up arrow taken from the Image folder of _System folder
		/// </summary>
		string ScrollUpImage { get; }
		/// <summary>
		/// image of the scroll up arrow when the mouse is over the image taken from the Image folder of _System folder
		/// </summary>
		string ScrollUpImageHover { get; }
		/// <summary>
		/// image of the scroll down arrow taken from the Image folder of _System folder
		/// </summary>
		string ScrollDownImage { get; }
		/// <summary>
		/// image of the scroll down arrow when the mouse is over the image taken from the Image folder of _System folder
		/// </summary>
		string ScrollDownImageHover { get; }
		/// <summary>
		/// image of the scroll right arrow taken from the Image folder of _System folder
		/// </summary>
		string ScrollRightImage { get; }
		/// <summary>
		/// image of the scroll right arrow when the mouse is over taken from the Image folder of _System folder
		/// </summary>
		string ScrollRightImageHover { get; }
		/// <summary>
		/// image of the scroll left arrow taken from the Image folder of _System folder
		/// </summary>
		string ScrollLeftImage { get; }
		/// <summary>
		/// image of the scroll left arrow when the mouse is over taken from the Image folder of _System folder
		/// </summary>
		string ScrollLeftImageHover { get; }
		/// <summary>
		/// width of the scroll panel containing the tab items 
		/// </summary>
		Unit ScrollPanelWidth { get; }
		/// <summary>
		/// Height of the scroll panel containing the tab items 
		/// </summary>
		Unit ScrollPanelHeight { get; }
		/// <summary>
		/// root panel css class
		/// </summary>
		string ControlRootPanelCSSClass { get; }
		/// <summary>
		/// css class of the child panel containing the child items 
		/// </summary>
		string ControlRootCSSClass { get; }
	}
		/// <summary>
		/// Interface for setting up the Tabstrip
		/// </summary>
	public interface ITabStripSetup: IObjectWithID {
		/// <summary>
		/// enables the width restriction or not 
		/// </summary>
		bool WidthRestrictionEnabled { set; }
		/// <summary>
		/// sets the associated multipage
		/// </summary>
		string MultiPageID { set; }
		/// <summary>
		/// sets the relative path of the images used in the control.
		/// </summary>
		string ImageFilesPath { set; }
		/// <summary>
		/// sets the relative path of the scripts from which the scripts are run 
		/// </summary>
		string ScriptFilesPath { set; }
		/// <summary>
		/// sets the css style for this instance of the control.
		/// </summary>
		string CustomCSS { set; }
		/// <summary>
		/// the layout of the tab items i.e. above or below
		/// </summary>
		TabLayout TabLayout { set; }
		/// <summary>
		/// the layout of the text of the tab items i.e. above or below
		/// </summary>
		TabLayout ChildLayout { set; }
		/// <summary>
		/// the position of the child items
		/// </summary>
		TabChildItemsPosition ChildItemsPosition { set; }
		/// <summary>
		/// Get the text alignment of the item i.e. above or right or left of the item
		/// </summary>
		TabTextLayout TextLayout { set; }
		/// <summary>
		/// Gets the position of the image and text of the item i.e.  image only, text only or image and text
		/// </summary>
		TabImageAndTextPosition ImageAndTextPosition { set; }
		/// <summary>
		/// Gets the Image  Pat which has to be appended to the ImageFilesPath 
		/// </summary>
		string ImageBaseURL { set; }
		/// <summary>
		/// Client side script which has to be run when any tab item is clicked.
		/// </summary>

		string ClientSideOnItemSelect { set; }
		/// <summary>
		/// Client side script which has to be run when the mouse hovers on any item 
		/// </summary>
		string ClientSideOnItemMouseOver { set; }

		/// <summary>
		/// Client side script which has to be run when the mouse goes away from the tab item. 
		/// </summary>
		string ClientSideOnItemMouseOut { set; }

		/// <summary>
		/// Client side script which has to be run when close button (if enabled) is clicked. 
		/// </summary>
		string ClientSideOnCloseTab { set; }


		/// <summary>
		/// Gets the css that is applied to the overall structure of the html rendered.
		/// </summary>
		string ControlRootTableCSSClass { set; }
		/// <summary>
		/// determines if the scrolling of the tab items is enabled or not 
		/// </summary>
		bool ScrollingEnabled { set; }
		/// <summary>
		/// determines the scrolling type i.e. hover or click
		/// </summary>
		ScrollType ScrollingType { set; }
		/// <summary>
		/// value to be added to the scroll panel 's css i.e Control CSSClass
		/// </summary>
		string ScrollUpLook { set; }
		/// <summary>
		/// value to be added to the scroll panel 's css i.e Control CSSClass
		/// </summary>
		string ScrollDownLook { set; }
		/// <summary>
		/// width of the scroll panel containing the tab items 
		/// </summary>
		Unit ScrollPanelWidth { set; }
		/// <summary>
		/// Height of the scroll panel containing the tab items 
		/// </summary>
		Unit ScrollPanelHeight { set; }
		/// <summary>
		/// Image of the scroll up arrow 
		/// </summary>
		string ScrollUpImage { set; }
		/// <summary>
		/// Image of the scroll up arrow when the mouse is over 
		/// </summary>
		string ScrollUpImageHover { set; }
		/// <summary>
		/// Image of the scroll down arrow 
		/// </summary>
		string ScrollDownImage { set; }
		/// <summary>
		/// Image of the scroll down arrow when the mouse has hovered
		/// </summary>
		string ScrollDownImageHover { set; }
		/// <summary>
		/// Image of the scroll right arrow 
		/// </summary>
		string ScrollRightImage { set; }
		/// <summary>
		/// Image of the scroll right arrow when the mouse has hovered
		/// </summary>
		string ScrollRightImageHover { set; }
		/// <summary>
		/// Image of the scroll left arrow 
		/// </summary>
		string ScrollLeftImage { set; }
		/// <summary>
		/// Image of the scroll left arrow when the mouse has hovered
		/// </summary>
		string ScrollLeftImageHover { set; }
		/// <summary>
		/// css class to be associated with the rendered structure of the tab control.
		/// </summary>
		string CssClass { set; }
		/// <summary>
		/// root panel css class
		/// </summary>
		string ControlRootPanelCSSClass { set; }
		/// <summary>
		/// css class of the child panel containing the child items 
		/// </summary>
		string ControlRootCSSClass { set; }
	}
		 /// <summary>
		 /// enum for the supported scrolling behaviour of the tab items
		 /// </summary>
public enum ScrollType
{
/// <summary>
 /// Scrolling is done on a hover event on the tab items
 /// </summary>
	Hover,
	/// <summary>
	/// Scrolling is done on a click event on the tab items
	/// </summary>
	Click,
/// <summary>
	/// end of enumeration
	/// </summary>
	Max,
	/// <summary>
	/// The name the scroll renderers give Hover.
	/// </summary>
	StaticMouseOver = Hover
}
}
