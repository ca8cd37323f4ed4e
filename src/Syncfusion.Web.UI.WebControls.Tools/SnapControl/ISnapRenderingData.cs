using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.SnapControl
{
    /// <summary>
    /// ISnapRenderingData interface for rendering.
    /// </summary>
    public interface ISnapRenderingData
    {
        /// <summary>
        /// This client side script will be executed when the collapse button is clicked.
        /// </summary>
    	string ClientSideOnCollapse{get;}
    	/// <summary>
    	/// This client side script will be executed when the Expand button is clicked.
    	/// </summary>
    	string ClientSideOnExpand{get;}
    	/// <summary>
    	/// This client side script will be executed when the iitem is docked.
    	/// </summary>
    	string ClientSideOnDock{get;}
    	/// <summary>
    	/// This client side script will be executed when the iitem is minimized.
    	/// </summary>
    	string ClientSideOnMinimize{get;}
    	/// <summary>
    	/// This client side script will be executed when the iitem is unminimized.
    	/// </summary>
    	string ClientSideOnUnMinimize{get;}
    	/// <summary>
    	/// This client side script will be executed when the iitem is loaded on the client side.
    	/// </summary>
    	string ClientSideOnAfterLoad{get;}
    	/// <summary>
    	/// This client side script will be executed when the drag starts.
    	/// </summary>
    	string ClientSideOnDragStart{get;}
    	/// <summary>
    	/// This client side script will be executed when the iitem is dragged.
    	/// </summary>
    	string ClientSideOnDrag{get;}
    	/// <summary>
    	/// This client side script will be executed when the drag ends.
    	/// </summary>
    	string ClientSideOnDragEnd{get;}

    	/// <summary>
    	/// Indicates if the cookie is enabled for the client.
    	/// </summary>
    	bool ClientSideCookieEnabled{get;}

    	/// <summary>
    	/// Stores the cookie with the specified name on the client.
    	/// </summary>
    	string ClientSideCookieName{get;}

    	/// <summary>
    	/// Duration of the collapsing of the control.
    	/// </summary>
    	int CollapseDuration{get;}
    	/// <summary>
    	/// The sliding type of the control while collapsing.
    	/// </summary>
    	PanelSlideType CollapseType{get;}
    	/// <summary>
    	/// TransitionFilter which is to be used while collapsing.
    	/// </summary>
    	TransitionFilter CollapseTransition{get;}
        
    	/// <summary>
    	/// Duration of the expansion of the control.
    	/// </summary>
    	int ExpandDuration{get;}
    	
    	/// <summary>
    	/// The sliding type of the control while expanding.
    	/// </summary>
    	PanelSlideType ExpandType{get;}
    	/// <summary>
    	/// TransitionFilter which is to be used while expanding.
    	/// </summary>
    	TransitionFilter ExpandTransition{get;}
    	
    	/// <summary>
    	/// The docking containers of the control.  
    	/// </summary>
    	string DockingContainers{get;}
    	/// <summary>
    	/// The docking style of the control.
    	/// </summary>
    	SnapDockingStyleType DockingStyle{get;}
    	/// <summary>
    	/// The dragging mode of the control.
    	/// </summary>
    	SnapDraggingType DraggingMode{get;}
    	/// <summary>
    	///  The dragging style of the control.
    	/// </summary>
    	SnapDraggingStyleType DraggingStyle{get;}
    	
    	/// <summary>
    	/// Determines if the control is collapsed.
    	/// </summary>
    	bool IsCollapsed{get;}

    	/// <summary>
    	/// Determines if the control is docked.
    	/// </summary>
    	bool MustBeDocked{get;}
    	
    	/// <summary>
    	/// Sliding type of the control while minimizing.
    	/// </summary>
    	PanelSlideType MinimizeSlide{get;}

    	/// <summary>
    	/// Duration of the minimizing of the control.
    	/// </summary>
    	int MinimizeDuration{get;}
    	
    	/// <summary>
    	/// Determines if the control is minimized.
    	/// </summary>
    	bool IsMinimized{get;}

    	/// <summary>
    	/// Server id of the located element near which the control has to be docked.
    	/// </summary>
    	string MinimizeElementIDs{get;}
    	/// <summary>
    	/// ID of the controlthat shows the direction of the minimization.
    	/// </summary>
    	string MinimizeDirectionElementID{get;}

    	/// <summary>
    	/// Determines if the control should be autoposted back once its expanded.
    	/// </summary>
    	bool AutoPostBackOnExpand{get;}
    	
    	/// <summary>
    	/// Determines if the control should be autoposted back once its collapsed.
    	/// </summary>
    	bool AutoPostBackOnCollapse{get;}
    	
    	/// <summary>
    	/// Determines if the control should be autoposted back once its docked.
    	/// </summary>
    	bool AutoPostBackOnDock{get;}
    	
    	/// <summary>
    	/// Determines if the control should be autoposted back once its minimized.
    	/// </summary>
    	bool AutoPostBackOnMinimize{get;}
    	
    	/// <summary>
    	/// Determines if the control should be autoposted back once its unminimized.
    	/// </summary>
    	bool AutoPostBackOnUnMinimize{get;}

    	/// <summary>
    	/// Determines the alignment of the html element element to which the control has to be placed.
    	/// </summary>
    	SnapAlignType Alignment{get;}
    	
    	/// <summary>
    	/// Set the minimum left position of the 
    	/// control relative to the browser window..
    	/// </summary>
    	int MinLeft{get;}
    	
    	/// <summary>
    	/// Set the minimum top position of the 
    	/// control relative to the browser window.
    	/// </summary>
    	int MinTop{get;}

    	/// <summary>
    	/// Spacing value in pixels to be placed around(horizontally) near
    	/// the aligned HTML element.
    	/// </summary>
    	int OffsetX{get;}
    	
    	/// <summary>
    	/// Spacing value in pixels to be placed around(vertically) near
    	/// the aligned HTML element.
    	/// </summary>
    	int OffsetY{get;}

    	
    	/// <summary>
    	/// The CssClass property set to the control if it is undocked.
    	/// </summary>
		string UndockedCssClass{get;}	
    }
}
