namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	using System.Web.UI.WebControls;
	/// <summary>
	/// Defines CSS styles and default values for the TabStrip control.
	/// </summary>
	public class TabDefaults 
	{
		/// <summary>
		/// Gets the string representation of the state data.
		/// </summary>
		/// <value>The State data.</value>
		public const string StateDataStringRepresentation = "(Expand to edit CSS set properties)";
		/// <summary>
		/// Gets the close image path.
		/// </summary>
		/// <value>The Image path for the Close Image.</value>
		public const string CloseImagePath = "close.gif";
		/// <summary>
		/// Gets the default MultiPageID.
		/// </summary>
		/// <value>The Multi page ID.</value>
		public const string MultiPageID = "";
		/// <summary>
		/// The default value for restricting the width of the Tab Strip.
		/// </summary>
		/// <value>The Width restriction.</value>
		public const bool WidthRestrictionEnabled = false;
		/// <summary>
		/// The default value for the width property of the Scrolling panel.
		/// </summary>
		public static readonly Unit ScrollPanelWidthUnit = Unit.Parse("");
		/// <summary>
		/// The default value for the width property of the Scrolling panel.
		/// </summary>
		public const string ScrollPanelWidth = "";
		/// <summary>
		/// The default value for the height property of the Scrolling panel.
		/// </summary>
		public static readonly Unit ScrollPanelHeightUnit = Unit.Parse("");
		/// <summary>
		/// The default value for the height property of the Scrolling panel.
		/// </summary>
		public const string ScrollPanelHeight = "";
		/// <summary>
		/// The default value for the CSSClass property.
		/// </summary>
		public const string ControlRootElementClass = TabDefaults.ControlRootCSSClass;
		/// <summary>
		/// The default value for the item to select upon loading of the page.
		/// </summary>
		public const string SelectedItemID = "";
		/// <summary>
		/// The default value for the image to use for scrolling up.
		/// </summary>
		public const string ScrollUpLook = "";
		/// <summary>
		/// The default value for the image to use for scrolling down.
		/// </summary>
		public const string ScrollDownLook = "";
		/// <summary>
		/// The default value for the CustomCSS property.
		/// </summary>
		public const string CustomCSS = "";
		/// <summary>
		/// The default value for the TabLayout property.
		/// </summary>
		public const TabLayout TabLayout = Syncfusion.Web.UI.WebControls.Tools.TabLayout.Horizontal;
		/// <summary>
		/// The default value for the child layout
		/// </summary>
		public const TabChildItemsPosition ChildItemsPosition = TabChildItemsPosition.Bottom;
		/// <summary>
		/// The default value for the TextLayout property.
		/// </summary>
		public const TabTextLayout TextLayout = TabTextLayout.Horizontal;
		/// <summary>
		/// The default value for the TabChildLayout property.
		/// </summary>
		public const TabLayout ChildLayout = Syncfusion.Web.UI.WebControls.Tools.TabLayout.Horizontal;
		/// <summary>
		/// The default value for the ImageAndTextPosition property.
		/// </summary>
		public const TabImageAndTextPosition ImageAndTextPosition = TabImageAndTextPosition.ImageOverText;
		/// <summary>
		/// The default value for the PanelAlignment property
		/// </summary>
		public const Syncfusion.Web.UI.TextAlign PanelAlignment = Syncfusion.Web.UI.TextAlign.Left;
		/// <summary>
		/// The default value for the LeftImageURL property
		/// </summary>
		public const string LeftImageURL = "";
		/// <summary>
		/// The default value for the RigthImageURL  property
		/// </summary>
		public const string RigthImageURL = "";
		/// <summary>
		/// The default value for the ImageBaseURL property
		/// </summary>
		public const string ImageBaseURL = "images";
		/// <summary>
		/// The default value for the AutoPostBack property.
		/// </summary>
		public const bool AutoPostBack = false;
		/// <summary>
		/// The default value for the ScrollingEnabled property.
		/// </summary>
		public const bool ScrollingEnabled = false;
		/// <summary>
		/// The default value for the ScrollingType property.
		/// </summary>
		public const ScrollType ScrollingType = ScrollType.Hover;
		/// <summary>
		/// The default value for the ClientSideOnItemSelect property.
		/// </summary>
		public const string ClientSideOnItemSelect = "";
		/// <summary>
		/// The default value for The ClientSideOnItemMouseOver event.
		/// </summary>
		public const string ClientSideOnItemMouseOver = "";
		/// <summary>
		/// The default value for the ClientSideOnItemMouseOut property.
		/// </summary>
		public const string ClientSideOnItemMouseOut = "";
		/// <summary>
		/// The default value for the CssClass property.
		/// </summary>
		public const string ControlRootCSSClass = "tabRoot";
		/// <summary>
		/// The default value for the RootTableCssClass property.
		/// </summary>
		public const string ControlRootTableCSSClass = "tabRootTable";
		/// <summary>
		/// The default value for the RootPanelCssClass property.
		/// </summary>
		public const string ControlRootPanelCSSClass = "tabRootPanel";
		/// <summary>
		/// The default relative path to the image files.
		/// </summary>
		public const string ImageFilesPath = "/Syncfusion/Resources/ToolsWeb/Images";
		/// <summary>
		/// The default relative path to the script files.
		/// </summary>
		public const string ScriptFilesPath = "/Syncfusion/Resources/ToolsWeb/Scripts";
		/// <summary>
		/// The default value of ShowCloseButton property.
		/// </summary>
		public const bool ShowCloseButton = false;
		/// <summary>
		/// The default value for the ClientSideOnCloseTab
		/// </summary>
		public const string ClientSideOnCloseTab = "";
		/// <summary>
		/// Private Ctor so nobody can create instance of this class
		/// </summary>
		private TabDefaults() 
		{
		}
	}
}
