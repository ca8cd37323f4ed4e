using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl;


namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
    /// <summary>
    /// Stores scroll bar rendering and behavior values and paths that the client side controller 
    /// refers to. Indirectly controls this classes behavior.
    /// </summary>
    internal class ScrollDefaults
    {
        /// <summary>
        /// The folder import locations: could be used to supply shortcuts to user supplied features.
        /// </summary>
		public const string ImagePathRoot = "images";
        /// <summary>
        /// A true value. Used in option decodes and other places.
        /// </summary>
        public const string True = "true";
        /// <summary>
        /// A false value. Used in option decodes and other places..
        /// </summary>
        public const string False = "false";
        /// <summary>
        /// The phrase identifier image scroll button.
        /// </summary>
        public const string AttributePart_Image = "Img";
        /// <summary>
        /// The phrase identifier image class.
        /// </summary>
        public const string AttributePart_Class = "Class";
        /// <summary>
        /// The up scroll button side ID suffix. Appended to a client panel ID to get the panel's name.
        /// </summary>
        public const string IDSuffixTemplate_ImageScrollUp = "_Up";
        /// <summary>
        /// The down scroll button side Id suffix. Appended to a client panel ID to get the panel's name. 
        /// </summary>
		public const string IDSuffixTemplate_ImageScrollDown = "_Down";
        /// <summary>
        /// The left scroll button side Id suffix. Appended to a client panel ID to get the panel's name.
        /// </summary>
        public const string IDSuffixTemplate_ImageScrollLeft = "_Left";
        /// <summary>
        /// The right scroll button side Id suffix. Appended to a client panel ID to get the panel's name.
        /// </summary>
        public const string IDSuffixTemplate_ImageScrollRight = "_Right";
        /// <summary>
        /// The panel suffix. Appended to the root pnel ID to get the sub panel's name.
        /// </summary>
        public const string IDSuffixTemplate_PanelScroll = "_Pan";
        /// <summary>
        /// This string says "scroll up against down" notify the script runtime to scroll up against down,
        /// that was scrolled down.
        /// </summary>
        public const string ClientGUIAttribute_IsScrollUp = "UpNotDown";
        /// <summary>
        /// The client scroll panel's own width attribute that adds to any CSS for 
        /// representing the element. If a width is not supplied CSS style can be used to create one
        /// from scratch or override one or provide sizing exceptions in the whole or in part.        
        /// </summary>
        public const string ClientGUIAttribute_PanelOwnWidth = "OwnWidth";
        /// <summary>
        /// The client scroll panel's own height attribute supplied may additions to an existing CSS height. If not the
        /// user supplied height may override or create a new height standalone. The user can also exceptions
        /// in whole or in part and this does not effect how its used.
        /// </summary>
        public const string ClientGUIAttribute_PanelOwnHeight = "OwnHeight";
        /// <summary>
        /// The client attribute that sttes whether or not the client has enabled scrolling in this panel
        /// </summary>
        public const string ClientCEVAttribute_ScrollingEnabled = "ScrollingEnabled";
		/// <summary>
		/// The mouse events attached to the client images that makes the scroll buttons come alive:
		/// This is the mouse over image event that causes the client images mouse over image to be 
		/// used. If supplied.
		/// </summary>
        public const string EventHandler_OnMouseOverScrollEl = ".OnMouseOverScrollEl(this, event)";
        /// <summary>
        /// The mouse out event attached to an image that causes its mouse over to be deactivated in some manner.
        /// </summary>
        public const string EventHandler_OnMouseOutScrollEl = ".OnMouseOutScrollEl(this, event)";
		/// <summary>
		/// This is the default scroll up URL, unless the user supplies their own image.
		/// </summary>
		public const string ScrollImageUpURL = "scroll_up.gif";
        /// <summary>
        /// This is the default scroll down URL.
        /// </summary>
		public const string ScrollImageDownURL = "scroll_down.gif";
        /// <summary>
        /// This is the default scroll right URL.
        /// </summary>
        public const string ScrollRightImageURL = "scroll_right.gif";
        /// <summary>
        /// This is the default scroll left URL.
        /// </summary>
        public const string ScrollLeftImageURL = "scroll_left.gif";
        /// <summary>
        /// The attribute ID suffix used to identify the client root panel.
        /// </summary>
        public const string ClientGUIAttribute_Panel_RootPanelID = "RootPanelID";
        /// <summary>
        /// The attribute ID suffix used to identify the client sub panel.
        /// </summary>
        public const string ClientGUIAttribute_Panel_SubPanelID = "SubPanelID";
        /// <summary>
        /// The attribute ID suffix used to identify whether the panel kind is a root
        /// panel
        /// </summary>
        public const string ClientGUIAttribute_Panel_IsRootPanel = "IsRoot";
    }
}
