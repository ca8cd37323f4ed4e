/*
 * Holds the default settings of a Snap control. Most are constants: client-side event handler
 * names, cookie settings, auto postback flags, collapse, expand and minimize animation settings,
 * dragging and docking styles, offsets and docking state. Constant values are copied into code
 * that uses them when that code is compiled, so a changed value reaches only callers that are
 * rebuilt. The five templates are public instance fields instead, and each new instance starts
 * with all of them set to null.
 */
using System.Security.Permissions;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion;
using Syncfusion.Web.UI.WebControls.Tools.TabControl;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.Snap
{
    public class SnapDefaults
    {
        #region Constants
        /// <summary>
        /// All nine client-side event handler names default to empty strings.
        /// </summary>
        public const string                 ClientSideOnCollapse    = "";
        public const string                 ClientSideOnDock        = "";
        public const string                 ClientSideOnExpand      = "";
        public const string                 ClientSideOnMinimize    = "";
        public const string                 ClientSideOnUnMinimize  = "";
        public const string                 ClientSideOnAfterLoad   = "";
        public const string                 ClientSideOnDragStart   = "";
        public const string                 ClientSideOnDrag        = "";
        public const string                 ClientSideOnDragEnd     = "";
        
        /// <summary>
        /// Cookie use is on by default, while the cookie name and domain default to empty strings.
        /// </summary>
        public const bool                   ClientSideCookieEnabled     = true;
        public const string                 ClientSideCookieName        = "";
        public const string                 ClientSideCookieDomain      = "";
        
        /// <summary>
        /// All five auto postback flags default to false.
        /// </summary>
        public const bool                   AutoPostBackOnCollapse      = false;
        public const bool                   AutoPostBackOnExpand        = false;
        public const bool                   AutoPostBackOnDock          = false;
        public const bool                   AutoPostBackOnMinimize      = false;
        public const bool                   AutoPostBackOnUnMinimize    = false;
        
        /// <summary>
        /// Because of the leading slash, this path resolves from the site root when it is used in a
        /// URL.
        /// </summary>
        public const string                 ScriptFilesPath             = "/Syncfusion/Resources/ToolsWeb/Scripts";

        public const bool                   IsCollapsed         = false;
        public const bool                   IsMinimized         = false;

        public const bool                   MustBeDocked        = false;
        
        /// <summary>
        /// Collapse, expand and minimize all share the same defaults: a duration of 200 with linear
        /// sliding. Collapse and expand also use no transition filter.
        /// </summary>
        public const int                    CollapseDuration    = 200;
        public const PanelSlideType        CollapseType        = PanelSlideType.Linear;
        public const TransitionFilter      CollapseTransition  = TransitionFilter.None;
        
        public const int                    ExpandDuration      = 200;
        public const PanelSlideType        ExpandType          = PanelSlideType.Linear;
        public const TransitionFilter      ExpandTransition    = TransitionFilter.None;
        
        public const ESnapDraggingType      DraggingType        = ESnapDraggingType.FreeStyle;
        public const ESnapDockingStyleType  DockingStyle        = ESnapDockingStyleType.SolidOutline;
        public const ESnapDraggingStyleType DraggingStyle       = ESnapDraggingStyleType.Original;
        
        public const PanelSlideType        MinimizeSlide       = PanelSlideType.Linear;
        public const int                    MinimizeDuration    = 200;
        
        public const ESnapAlignType         Alignment           = ESnapAlignType.Default;

        /// <summary>
        /// Every position constraint and offset defaults to zero.
        /// </summary>
        public const int                    MinLeft             = 0;
        public const int                    MinTop              = 0;
        public const int                    OffsetX             = 0;
        public const int                    OffsetY             = 0;

        public const string                 DockingContainers           = "";
        public const string                 ExpandCollapseElementIDs    = "";

        public const string                 MinimizeElementIDs          = "";
        public const string                 MinimizeDirectionElementID  = "";

        public const string                 UndockedCssClass            = "";
        /// <summary>
        /// No current docking container and index -1 together describe an undocked start.
        /// SnapDockEventArgs also starts its index field at -1.
        /// </summary>
        public const string                 CurrentDockingContainer     = "";
        public const int                    CurrentDockingIndex         = -1;

        public const int                    OffsetLeft                  = 0;
        public const int                    OffsetTop                   = 0;
        public const bool                   IsOvenPostBack              = false;
        #endregion

        #region Predefined Templates Values
        /// <summary>
        /// Assign these per instance; they are fields, not constants.
        /// </summary>
        public System.Web.UI.ITemplate      ContentTemplate             = null;

        public System.Web.UI.ITemplate      HeaderTemplate              = null;
        public System.Web.UI.ITemplate      CollapseHeaderTemplate      = null;

        public System.Web.UI.ITemplate      FooterTemplate              = null;
        public System.Web.UI.ITemplate      CollapseFooterTemplate      = null;
        #endregion
    }
}
