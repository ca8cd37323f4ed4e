/*
 * Declares the enums and paired interfaces for a snap panel that can be dragged, docked, collapsed
 * and minimized. ISnapRenderingData and ISnapSetup share every member name and type. The first has
 * only getters and the second only setters, so an option added to one needs its twin in the other.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Snap
{
  /// <summary>
  /// Numbered from 1 and has no GhostCopy. Each name it shares with ESnapDraggingStyleType has the
  /// same number there, e.g. DashedOutline is 3 in both.
  /// </summary>
  public enum ESnapDockingStyleType
    {
        Original = 1,
        SolidOutline = 2,
        DashedOutline = 3,
        TransparentRectangle = 4,
        None = 5
    }

  /// <summary>
  /// Adds GhostCopy as 0, the default value of a field of this type, ahead of the five docking
  /// styles.
  /// </summary>
  public enum ESnapDraggingStyleType
    {
        GhostCopy = 0,
        Original = 1,
        SolidOutline = 2,
        DashedOutline = 3,
        TransparentRectangle = 4,
        None = 5
    }
    /// <summary>
    /// Default is 0, then nine positions row by row: top 1 to 3, bottom 4 to 6, middle 7 to 9, each
    /// ordered left, centre, right.
    /// </summary>
    public enum ESnapAlignType
    {
        Default = 0,
        TopLeft = 1,
        TopCentre = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomCentre = 5,
        BottomRight = 6,
        MiddleLeft = 7,
        MiddleCentre = 8,
        MiddleRight = 9
    }

  /// <summary>
  /// FreeStyle is 0 and so is the default value of a field; None is the last member, 3.
  /// </summary>
  public enum ESnapDraggingType
    {
        FreeStyle = 0,
        Horizontal = 1,
        Vertical = 2,
        None = 3
    }
	/// <summary>
	/// Read-only view: client-side handler names, cookie settings, expand and collapse animation,
	/// docking and dragging styles, minimize settings, postback switches and position limits.
	/// </summary>
	public interface ISnapRenderingData
	{
		string ScriptFilesPath { get;}
		string ClientSideOnCollapse { get;}
		string ClientSideOnExpand { get;}
		string ClientSideOnDock { get;}
		string ClientSideOnMinimize { get;}
		string ClientSideOnUnMinimize { get;}
        string ClientSideOnAfterLoad { get;}
		string ClientSideOnDragStart { get;}
		string ClientSideOnDrag { get;}
		string ClientSideOnDragEnd { get;}
		bool ClientSideCookieEnabled { get;}
		string ClientSideCookieName { get;}
		/// <summary>
		/// Collapse and expand each carry a duration, a slide type and a transition filter, the
		/// same types the menu options use.
		/// </summary>
		int CollapseDuration { get;}
        Syncfusion.Web.UI.PanelSlideType CollapseType { get;}
        Syncfusion.Web.UI.TransitionFilter CollapseTransition { get;}
		int ExpandDuration {get;}
        Syncfusion.Web.UI.PanelSlideType ExpandType {get;}        
        Syncfusion.Web.UI.TransitionFilter ExpandTransition { get;}
		string DockingContainers {get;}
        ESnapDockingStyleType DockingStyle {get;}
        ESnapDraggingType DraggingMode {get;}
        ESnapDraggingStyleType DraggingStyle {get;}
		bool IsCollapsed {get;}
		bool MustBeDocked {get;}
        Syncfusion.Web.UI.PanelSlideType MinimizeSlide {get;}
		int MinimizeDuration {get;}
		bool IsMinimized {get;}
		string MinimizeElementIDs { get;}
		string MinimizeDirectionElementID { get;}
		/// <summary>
		/// One postback flag for each of expand, collapse, dock, minimize and unminimize. The drag
		/// and after-load events have client-side handlers above but no postback flag.
		/// </summary>
		bool AutoPostBackOnExpand { get;}  
		bool AutoPostBackOnCollapse { get;}      
		bool AutoPostBackOnDock { get;} 
		bool AutoPostBackOnMinimize { get;} 
		bool AutoPostBackOnUnMinimize { get;} 
        ESnapAlignType Alignment { get;}
        /// <summary>
        /// MinLeft, MinTop, OffsetX and OffsetY are plain ints, and the interface enforces no range
        /// on them.
        /// </summary>
        int MinLeft { get;}
        int MinTop { get;}
        int OffsetX {get;}
        int OffsetY { get;}
        string UndockedCssClass { get;}
	}
	
	/// <summary>
	/// Write-only twin of ISnapRenderingData. MinimizeElementIDs and MinimizeDirectionElementID
	/// appear in swapped order here, which makes no difference on an interface.
	/// </summary>
	public interface ISnapSetup
	{
        string ScriptFilesPath { set;}
        string ClientSideOnCollapse {set;}
		string ClientSideOnExpand {set;}
		string ClientSideOnDock {set;}
		string ClientSideOnMinimize {set;}
		string ClientSideOnUnMinimize {set;}
        string ClientSideOnAfterLoad { set; }
		string ClientSideOnDragStart {set;}
		string ClientSideOnDrag {set;}
		string ClientSideOnDragEnd {set;}
		bool ClientSideCookieEnabled {set;}
		string ClientSideCookieName {set;}
		int CollapseDuration {set;}
		Syncfusion.Web.UI.PanelSlideType CollapseType {set;}
		Syncfusion.Web.UI.TransitionFilter CollapseTransition {set;}
		int ExpandDuration {set;}
		Syncfusion.Web.UI.PanelSlideType ExpandType {set;}
		Syncfusion.Web.UI.TransitionFilter ExpandTransition {set;}
		string DockingContainers {set;}
		ESnapDockingStyleType DockingStyle {set;}
		ESnapDraggingType DraggingMode {set;}
		ESnapDraggingStyleType DraggingStyle {set;}
		bool IsCollapsed {set;}
		bool MustBeDocked {set;}
		Syncfusion.Web.UI.PanelSlideType MinimizeSlide {set;}
		int MinimizeDuration {set;}
		bool IsMinimized {set;}
		string MinimizeDirectionElementID { set;}
		string MinimizeElementIDs { set;}
		bool AutoPostBackOnExpand { set;}        
		bool AutoPostBackOnCollapse { set;}      
		bool AutoPostBackOnDock { set;} 
		bool AutoPostBackOnMinimize { set;} 
		bool AutoPostBackOnUnMinimize { set;} 
        ESnapAlignType Alignment { set; }
        int MinLeft { set; }
        int MinTop { set; }
        int OffsetX { set; }
        int OffsetY { set; }
        string UndockedCssClass { set; }
	}
}
