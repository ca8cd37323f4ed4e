using System;
using System.Web.UI.WebControls;
using System.Drawing;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl
{

  /// <summary>
  /// Defines the default values for the control
  /// </summary>
  internal class SplitterDefaults : ControlDefaults
  {


    /// <summary>
    /// Defines the default value to the SmoothResize
    /// </summary>
    public const Boolean SmoothResize = false;

    /// <summary>
    /// Defines the default value to the ResizeMode
    /// </summary>
    public const SplitterResizeMode ResizeMode = SplitterResizeMode.AdjancentPane;

    /// <summary>
    /// Defines the default value to the FullScreenMode
    /// </summary>
    public const Boolean FullScreenMode = false;

    /// <summary>
    /// Defines the default value to the AnchorWithBrowserWindow
    /// </summary>
    public const Boolean AnchorWithBrowserWindow = true;

    /// <summary>
    /// Defines the default value to the AnchorWithParentPane
    /// </summary>
    public const Boolean AnchorWithParentPane = true;

    /// <summary>
    /// Defines the default value to the Layout
    /// </summary>
    public const SplitterLayout Layout = SplitterLayout.Horizontal;

    /// <summary>
    /// Defines the default value to the Size
    /// </summary>
    public const int SplitterBarSize = 6;

    /// <summary>
    /// Default css link
    /// </summary>
    public const string DefaultCSSLink = "default.css";

    /// <summary>
    /// Default splitter java script link
    /// </summary>
    public const string DefaultSplitterScriptLink = "splitter.js";

    /// <summary>
    /// Default splitpane java script link
    /// </summary>
    public const string DefaultSplitPaneScriptLink = "splitpane.js";

    /// <summary>
    /// Default splitterbar java script link
    /// </summary>
    public const string DefaultSplitterBarScriptLink = "splitterbar.js";

    /// <summary>
    /// Default zone java script link
    /// </summary>
    public const string DefaultSlidingZoneScriptLink = "slidingzone.js";

    /// <summary>
    /// Default pane java script link
    /// </summary>
    public const string DefaultSlidingPaneScriptLink = "slidingpane.js";
    /// <summary>
    /// Default OnBeforeSplit client side event function name
    /// </summary>
    public const string ClientSideOnBeforeSplit = "";

    /// <summary>
    /// Default OnDoSplit client side event function name
    /// </summary>
    public const string ClientSideOnDoSplitt = "";

    /// <summary>
    /// Default OnAfterSplit client side event function name
    /// </summary>
    public const string ClientSideOnAfterSplitt = "";

    /// <summary>
    /// Defines the default values for the SplitterBar tag.
    /// </summary>
    public class SplitterBarDefaults : ControlDefaults
    {
      /// <summary>
      /// Defines the default resize step value
      /// </summary>
      public const int ResizeStep = 1;

      /// <summary>
      /// Defines the default enable resize value
      /// </summary>
      public const Boolean EnableResize = true;

      /// <summary>
      /// Defines the default collapse mode
      /// </summary>
      public const SplitterBarCollapseMode CollapseMode = SplitterBarCollapseMode.None;

      /// <summary>
      /// Defines the default collapsed value
      /// </summary>
      public const SplitterBar.ECollapsed Collapsed = SplitterBar.ECollapsed.None;

      /// <summary>
      /// Defines the default collapse/expand Area Tooltip
      /// </summary>
      public const string CollapseExpandAreaTooltip = "";

      /// <summary>
      /// Defines the default css class
      /// </summary>
      public const string CssClass = "";

      /// <summary>
      /// Defines the default css class
      /// </summary>
      public const string HoverCssClass = "";
      /// <summary>
      /// Defines the default css class
      /// </summary>
      public const string ResizeCssClass = "";

      /// <summary>
      /// Defines the default css class
      /// </summary>
      public const string ResizeErrorCssClass = "";

      /// <summary>
      /// Defines the default css class
      /// </summary>
      public const string ExpandCollapseAreaCssClass = "";

      /// <summary>
      /// Defines the value to the default Expand Image url
      /// </summary>
      public const string ExpandImageUrl = "";

      /// <summary>
      /// Defines the value to the default Collapse Image url
      /// </summary>
      public const string CollapseImageUrl = "";

      /// <summary>
      /// Defines the value to the default Expand Image HoverUrl
      /// </summary>
      public const string ExpandImageHoverUrl = "";

      /// <summary>
      /// Defines the value to the default Collapse Image HoverUrl
      /// </summary>
      public const string CollapseImageHoverUrl = "";

      /// <summary>
      /// Defines the value to the default Expand Collapse Image height
      /// </summary>
      public const string ExpandCollapseImageHeightStr = "";

      /// <summary>
      /// Defines the value to the default Expand Collapse Image width
      /// </summary>
      public const string ExpandCollapseImageWidthStr = "";

      /// <summary>
      /// Defines the value to the default Expand Collapse Image height
      /// </summary>
      public static readonly Unit ExpandCollapseImageHeight = Unit.Empty;

      /// <summary>
      /// Defines the value to the default Expand Collapse Image width
      /// </summary>
      public static readonly Unit ExpandCollapseImageWidth = Unit.Empty;

    }

    /// <summary>
    /// Defines the default values for the SplitPaneBase tag.
    /// </summary>
    public class SplitPaneBaseDefaults : ControlDefaults
    {
      /// <summary>
      /// Defines the default Minimum Height Value
      /// </summary>
      public const int MinHeight = 20;

      /// <summary>
      /// Defines the default Minimum Width Value
      /// </summary>
      public const int MinWidth = 20;

      /// <summary>
      /// Defines the default Maximum Height Value
      /// </summary>
      public const int MaxHeight = Int32.MaxValue;

      /// <summary>
      /// Defines the default Maximum Width Value
      /// </summary>
      public const int MaxWidth = Int32.MaxValue;

      /// <summary>
      /// Defines the default scrolling mode
      /// </summary>
      public const SplitterScrollingMode ScrollMode = SplitterScrollingMode.Both;

      /// <summary>
      /// Defines the default persist scroll bars position value
      /// </summary>
      public const Boolean PersistScrollPosition = true;

      /// <summary>
      /// Defines the default Client Event names
      /// </summary>
      public const string ClientSideOnBeforeResize = "";

      /// <summary>
      /// Defines the default Client Event names
      /// </summary>
      public const string ClientSideOnAfterResize = "";

      /// <summary>
      /// Defines the default Client Event names
      /// </summary>
      public const string ClientSideOnBeforeCollapse = "";

      /// <summary>
      /// Defines the default Client Event names
      /// </summary>
      public const string ClientSideOnAfterCollapse = "";

      /// <summary>
      /// Defines the default Client Event names
      /// </summary>
      public const string ClientSideOnBeforeExpand = "";

      /// <summary>
      /// Defines the default Client Event names
      /// </summary>
      public const string ClientSideOnAfterExpand = "";

    }


    /// <summary>
    /// Defines the default values for the SplitPane tag.
    /// </summary>
    public class SplitPaneDefaults : SplitPaneBaseDefaults
    {

      /// <summary>
      /// Defines the default Collapsed value
      /// </summary>
      public const Boolean Collapsed = false;

      /// <summary>
      /// Defines the default content urel value
      /// </summary>
      public const string ContentUrl = "";

      /// <summary>
      /// Defines the default CSS class in a control for Splitter.
      /// </summary>
      public const string ControlSplitPaneCSSClassName = "";
    }

    #region SlidingZone and SlidingPane defaults

    /// <summary>
    /// Defines the default values for the SlidingZone tag.
    /// </summary>
    public class SlidingZoneDefaults : ControlDefaults
    {
      /// <summary>
      /// Defines the default SlideDirection value
      /// </summary>
      public const SplitterSlideDirection SlideDirection = SplitterSlideDirection.Left;

      /// <summary>
      /// Defines the default SlideDuration value
      /// </summary>
      public const int SlideDuration = 200;

      /// <summary>
      /// Defines the default OpenOnClick value
      /// </summary>
      public const Boolean OpenOnClick = false;

      /// <summary>
      /// Defines the default Enabled value
      /// </summary>
      public const Boolean Enabled = true;
    }

    /// <summary>
    /// Defines the default values for the SlidingPane tag
    /// </summary>
    public class SlidingPaneDefaults
    {
      /// <summary>
      /// Defines the default Title value
      /// </summary>
      public const string Title = "";

      /// <summary>
      /// Defines the default Docked value
      /// </summary>
      public const Boolean Docked = false;

      /// <summary>
      /// Defines the default Dockable value
      /// </summary>
      public const Boolean Dockable = true;

      /// <summary>
      /// Defines the default Resizable value
      /// </summary>
      public const Boolean Resizable = true;

      /// <summary>
      /// Defines the default Enabled value
      /// </summary>
      public const Boolean Enabled = true;

      /// <summary>
      /// Defines the default ShowSlidingPaneHeader value
      /// </summary>
      public const Boolean ShowSlidingPaneHeader = true;

      /// <summary>
      /// Defines the default DockImageUrl value
      /// </summary>
      public const string DockImageUrl = "";

      /// <summary>
      /// Defines the default UnDockImageUrl value
      /// </summary>
      public const string UnDockImageUrl = "";

      /// <summary>
      /// Defines the default CollapseImageUrl value
      /// </summary>
      public const string CollapseImageUrl = "";

      /// <summary>
      /// Defines the default Header CSS value
      /// </summary>
      public const string SlidingPaneCollapseHeaderCssClass = "";

      /// <summary>
      /// Defines the default Header hover CSS value
      /// </summary>
      public const string SlidingPaneCollapseHeaderHoverCssClass = "";

      /// <summary>
      /// Defines the default Header CSS value
      /// </summary>
      public const string SlidingPaneExpandHeaderCssClass = "";

      /// <summary>
      /// Defines the default Header hover CSS value
      /// </summary>
      public const string SlidingPaneExpandHeaderHoverCssClass = "";

      /// <summary>
      /// Defines the default resize bar CSS value
      /// </summary>
      public const string SlidingPaneResizeBarCssClass = "";

      /// <summary>
      /// Defines the default resize bar hover CSS value
      /// </summary>
      public const string SlidingPaneResizeBarHoverCssClass = "";

      /// <summary>
      /// Defines the default resize bar resize CSS value
      /// </summary>
      public const string SlidingPaneResizeBarResizeCssClass = "";

      /// <summary>
      /// Defines the default resize bar resize error CSS value
      /// </summary>
      public const string SlidingPaneResizeBarResizeErrorCssClass = "";

      /// <summary>
      /// Defines the default image url value
      /// </summary>
      public const string ImageUrl = "";

      /// <summary>
      /// Defines the default TabAppearanceMode
      /// </summary>
      public const TabAppearanceMode TabAppearanceModeDefault = TabAppearanceMode.TextOnly;

      /// <summary>
      /// Defines the default CollapseTooltip
      /// </summary>
      public const string CollapseTooltip = "";

      /// <summary>
      /// Defines the default DockTooltip
      /// </summary>
      public const string DockTooltip = "";

      /// <summary>
      /// Defines the default UndockTooltip
      /// </summary>
      public const string UndockTooltip = "";

      /// <summary>
      /// Defines the default ResizeTooltip
      /// </summary>
      public const string ResizeTooltip = "";

      /// <summary>
      /// Defines the default OnBeforeDock JavaScript function to execute
      /// </summary>
      public const string ClientSideOnBeforeDock = "";

      /// <summary>
      /// Defines the default OnAfterDock JavaScript function to execute
      /// </summary>
      public const string ClientSideOnAfterDock = "";

      /// <summary>
      /// Defines the default OnBeforeUnDock JavaScript function to execute
      /// </summary>
      public const string ClientSideOnBeforeUnDock = "";

      /// <summary>
      /// Defines the default OnAfterUnDock JavaScript function to execute
      /// </summary>
      public const string ClientSideOnAfterUnDock = "";
    }
    #endregion
  }
}
