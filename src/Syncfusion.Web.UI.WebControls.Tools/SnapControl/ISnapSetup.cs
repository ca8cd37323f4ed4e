using System.Web.UI.WebControls;
using Syncfusion.Web.UI; 
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.SnapControl
{
    /// <summary>
    /// IsnapSetup interface used to define all the properties need to setup  while initializing.
    /// </summary>
    public interface ISnapSetup
    {
    	/// <summary>
    	/// Client side script file that will be executed when the collapse button is clicked
    	/// </summary>
    	string ClientSideOnCollapse{set;}
    	/// <summary>
    	/// Client side script file that will be executed when the Expand button is clicked
    	/// </summary>
    	string ClientSideOnExpand{set;}
    	/// <summary>
    	/// Client side script file that will be executed when the control is docked
    	/// </summary>
    	string ClientSideOnDock{set;}
    	/// <summary>
    	/// Client side script file that will be executed when the control is minimized
    	/// </summary>
    	string ClientSideOnMinimize{set;}
    	/// <summary>
    	/// Client side script file that will be executed when the control is unminimized
    	/// </summary>
    	string ClientSideOnUnMinimize{set;}
    	/// <summary>
    	/// Client side script file that will be executed once the control is loaded on the client sidesss
    	/// </summary>
    	string ClientSideOnAfterLoad{set;}
    	/// <summary>
    	/// Client side script file that will be executed when drag starts
    	/// </summary>
    	string ClientSideOnDragStart{set;}
    	/// <summary>
    	/// Client side script file that will be executed when the control is dragged
    	/// </summary>
    	string ClientSideOnDrag{set;}
    	/// <summary>
    	/// Client side script file that will be executed when the dragging of the control ends
    	/// </summary>
    	string ClientSideOnDragEnd{set;}

    	/// <summary>
    	/// Indicates if the cookie is enabled for the client
    	/// </summary>
    	bool ClientSideCookieEnabled{set;}
    	/// <summary>
    	/// Stores the cookie with the specified name on the client.
    	/// </summary>
    	string ClientSideCookieName{set;}

    	/// <summary>
    	/// Duration of the collapsing of the control
    	/// </summary>
    	int CollapseDuration{set;}

    	/// <summary>
    	/// The sliding type of the control while collapsing
    	/// </summary>
    	PanelSlideType CollapseType{set;}
   
    	/// <summary>
    	/// TransitionFilter which is to be used while collapsing
    	/// </summary>
    	TransitionFilter CollapseTransition{set;}
    	
    	/// <summary>
    	/// Duration of the expand of the control
    	/// </summary>
    	int ExpandDuration{set;}

    	/// <summary>
    	/// The sliding type of the control while expanding
    	/// </summary>
    	PanelSlideType ExpandType{set;}
    	
    	/// <summary>
    	/// TransitionFilter which is to be used while Expanding
    	/// </summary>
    	TransitionFilter ExpandTransition{set;}
    	
    	/// <summary>
    	/// The docking containers of the control  
    	/// </summary>
    	string DockingContainers{set;}

    	/// <summary>
    	/// The docking style of the control
    	/// </summary>
    	SnapDockingStyleType DockingStyle{set;}

    	/// <summary>
    	/// The dragging mode of the control
    	/// </summary>
    	SnapDraggingType DraggingMode{set;}

    	/// <summary>
    	///  The dragging style of the control
    	/// </summary>
    	SnapDraggingStyleType DraggingStyle{set;}
    	
    	/// <summary>
    	/// If set to true the control will be collapsed
    	/// </summary>
    	bool IsCollapsed{set;}


    	/// <summary>
    	/// If control needs to be 'docked'
    	/// </summary>
    	bool MustBeDocked{set;}
    	
    	/// <summary>
    	/// Sliding type of the control while minimizing
    	/// </summary>
    	PanelSlideType MinimizeSlide{set;}
    	/// <summary>
    	/// Duration of the minimizing of the control
    	/// </summary>
    	int MinimizeDuration{set;}
    	
    	/// <summary>
    	/// Set to true to minimize the control if the control is dockable.
    	/// </summary>
    	bool IsMinimized{set;}

    	/// <summary>
    	/// ID of the controlthat shows the direction of the minimization
    	/// </summary>
    	string MinimizeDirectionElementID{set;}
    	/// <summary>
    	/// Server id of the located element near which the control has to be docked
    	/// </summary>
    	string MinimizeElementIDs{set;}

    	/// <summary>
    	/// Determines if the control should be autoposted back once Its expanded
    	/// </summary>
    	bool AutoPostBackOnExpand{set;}
    	
    	/// <summary>
    	/// Determines if the control should be autoposted back once Its Collapesed
    	/// </summary>
    	bool AutoPostBackOnCollapse{set;}
    	
    	/// <summary>
    	/// Determines if the control should be autoposted back once Its docked
    	/// </summary>
    	bool AutoPostBackOnDock{set;}
    	
    	/// <summary>
    	/// Determines if the control should be autoposted back once Its minimized
    	/// </summary>
    	bool AutoPostBackOnMinimize{set;}
    	
    	/// <summary>
    	/// Determines if the control should be autoposted back once Its unminimized
    	/// </summary>
    	bool AutoPostBackOnUnMinimize{set;}

    	/// <summary>
    	/// Determines the alignment of the html element element to which the control has to be placed
    	/// </summary>
    	SnapAlignType Alignment{set;}
    	/// <summary>
    	/// Set the minimum left position of the 
    	/// control relative to the browser window.
    	/// </summary>
    	int MinLeft{set;}
    	
    	/// <summary>
    	/// Set the minimum Top position of the 
    	/// control relative to the browser window
    	/// </summary>
    	int MinTop{set;}

    	/// <summary>
    	/// Spacing value in pixels to be placed around (horizontally) near
    	/// the aligned HTML element
    	/// </summary>
    	int OffsetX{set;}
    	/// <summary>
    	/// Spacing value in pixels to be placed around (vertically) near
    	/// the aligned HTML element
    	/// </summary>
    	int OffsetY{set;}

    	
    	/// <summary>
    	/// The CssClass property set to the control if it is undocked
    	/// </summary>
		string UndockedCssClass{set;}
    }
}
