/*
 * Renders an ASP.NET panel that can be dragged, docked into containers, collapsed and minimized in
 * the browser, and reports those changes back to the server as postback events. Each scalar
 * setting lives in ViewState under an EViewStateKeys name and falls back to the entry at the same
 * index of c_aoDefautValues. OnLoad (or Render at design time) builds a root div holding an inline
 * script element and five section elements; OnPreRender registers script files; Render fills the
 * client script, styles those elements and writes the tree. RaisePostBackEvent parses the client's
 * state string, updates ViewState, raises the matching server event and makes the next Render echo
 * the state back.
 */
using System;

using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using System.Web.UI.HtmlControls;

using System.Drawing.Design;


using Syncfusion.Web.UI; 
using Syncfusion.Web.UI.HTML; 
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers; 

namespace Syncfusion.Web.UI.WebControls.Tools.Snap
{ 
  // ----------------------------------------------------------------------
  [
    ToolboxData("<{0}:Snap runat=server></{0}:Snap>"),
    System.Drawing.ToolboxBitmap(typeof(Syncfusion.Web.UI.WebControls.Tools.AssemblyInfo),"ToolboxIcons.Snap.bmp")
  ]
  public class Snap : WebControl, 
    ISnapSetup, ISnapRenderingData, IPostBackEventHandler
  { 
    // ------------------------------------------------------------------
    public delegate void CollapseEventHandler(object sender, SnapEventArgs e);
    /// <summary>
    /// Dock passes SnapDockEventArgs, which carry the docking container and index parsed from the
    /// postback; the other four delegates pass plain SnapEventArgs.
    /// </summary>
    public delegate void DockEventHandler(object sender, SnapDockEventArgs e);
    public delegate void ExpandEventHandler(object sender, SnapEventArgs e);
    public delegate void MinimizeEventHandler(object sender, SnapEventArgs e);
    public delegate void UnMinimizeEventHandler(object sender, SnapEventArgs e);
    
    /// <summary>
    /// Each server event below is raised only from RaisePostBackEvent, after the posted state has
    /// been applied, so handlers see the updated IsCollapsed, IsMinimized and docking values.
    /// </summary>
    [ Bindable(true), 
      Category("Snap Events"), 
      Description("Fires after a Snap is docked.")
    ]
    public event DockEventHandler Dock; 
    /// <summary>
    /// Invokes Dock only when at least one handler is attached; with none, the postback still
    /// updates state but nothing is called. The other On methods follow the same pattern.
    /// </summary>
    private void OnDock(SnapDockEventArgs e)
    {
      if(Dock != null) Dock(this, e);
    }
  
    [ Bindable(true), 
      Category("Snap Events"), 
      Description("Fires after a Snap is expanded.")
    ]
    public event ExpandEventHandler Expand; 
    private void OnExpand(SnapEventArgs e)
    {
      if(Expand != null) Expand(this, e);
    }

    [ Bindable(true), 
      Category("Snap Events"), 
      Description("Fires after a Snap is collapsed.")
    ]
    public event CollapseEventHandler Collapse; 
    private void OnCollapse(SnapEventArgs e)
    {
      if(Collapse != null) Collapse(this, e);
    }

    [ Bindable(true), 
      Category("Snap Events"), 
      Description("Fires after a Snap is minimized.")
    ]
    public event MinimizeEventHandler Minimize; 
    private void OnMinimize(SnapEventArgs e)
    {
      if(Minimize != null) Minimize(this, e);
    }

    [ Bindable(true), 
      Category("Snap Events"), 
      Description("Fires after a Snap is nnminimized.")
    ]
    public event UnMinimizeEventHandler UnMinimize; 
    private void OnUnMinimize(SnapEventArgs e)
    {
      if(UnMinimize != null) UnMinimize(this, e);
    }

    // ------------------------------------------------------------------
    protected enum EViewStateKeys
    {
      /// <summary>
      /// Each key's name is its ViewState key and its numeric value is its index into
      /// c_aoDefautValues, so a new key must be inserted at the same position in both.
      /// </summary>
      Min,
      /// <summary>
      /// MustBeDocked shares value 0 with Min; the MustBeDocked property reads and writes through
      /// Min, which is the same slot.
      /// </summary>
      MustBeDocked = Min,
      IsCollapsed,
      
      ScriptFilesPath,
  
      CollapseDuration,
      CollapseType,
      CollapseTransition, 
      ExpandDuration,
      ExpandType,
      ExpandTransition,      
      
      ClientSideOnCollapse,
      ClientSideOnExpand,
      ClientSideOnDock,
      ClientSideOnMinimize,
      ClientSideOnUnMinimize,
      ClientSideOnAfterLoad,
      ClientSideOnDragStart,
      ClientSideOnDrag,
      ClientSideOnDragEnd,

      ClientSideCookieEnabled,
      ClientSideCookieName,

      AutoPostBackOnCollapse,
      AutoPostBackOnExpand,
      AutoPostBackOnDock,
      AutoPostBackOnMinimize,
      AutoPostBackOnUnMinimize, 

      Alignment,
      MinLeft,
      MinTop,
      OffsetX,
      OffsetY,

      DockingStyle, 
      DraggingStyle,
      DraggingType,

      MinimizeSlide,
      MinimizeDuration,
      IsMinimized,
      MinimizeElementIDs, 
      MinimizeDirectionElementID, 
      
      DockingContainers,
      ExpandCollapseElementIDs,

      UndockedCssClass, 

      /// <summary>
      /// The next five keys hold state set from postback data rather than by page authors; their
      /// properties are private.
      /// </summary>
      CurrentDockingContainer, 
      CurrentDockingIndex,    

      OffsetLeft,
      OffsetTop,
      IsOvenPostBack, 

      /// <summary>
      /// Max is one past the last key (46), equal to the number of defaults in c_aoDefautValues.
      /// </summary>
      Max
    } // EViewStateKeys

    /// <summary>
    /// Default for each key, found by casting the key to int: CurrentDockingIndex (42) defaults to
    /// -1 and ClientSideCookieEnabled (18) to true. Each boxed type must match the cast in its
    /// property getter, e.g. an int for CollapseDuration, since unboxing to a different type
    /// throws.
    /// </summary>
    private static readonly object[] c_aoDefautValues = 
    {
      false,
      false, 

      "/Syncfusion/Resources/ToolsWeb/Scripts",

      200, 
      PanelSlideType.None,
      TransitionFilter.None,     
      200, 
      PanelSlideType.None,
      TransitionFilter.None,      
      
      "",
      "",
      "",

      "",
      "",
      "",

      "",
      "",
      "",
        
      true, 
      "", 

      false, 
      false, 
      false, 
      false, 
      false, 

      ESnapAlignType.Default,
      0, 
      0, 
      0,
      0,

      ESnapDockingStyleType.SolidOutline, 
      ESnapDraggingStyleType.Original,
      ESnapDraggingType.FreeStyle, 

      PanelSlideType.None,
      200, 
      false, 

      "", 
      "", 
      "", 
      "", 

      "", 

      "", 
      -1, 
      0, 
      0,

      false
    }; // c_aoDefaultValues

    // ------------------------------------------------------------------
    #region Additional delegate and event declaration

    private const string c_sClientGUIAttribute_ExpandFilter = "ExpandFilter"; 
    /// <summary>
    /// Names of custom attributes written onto the content element; each holds the filter string
    /// for a transition and is written only when that transition is not None.
    /// </summary>
    private const string c_sClientGUIAttribute_CollapseFilter = "CollapseFilter"; 

    /// <summary>
    /// Attribute names for client handler function names; SetupSnapRootAttribute writes each onto
    /// the root element only when the matching property is non-empty.
    /// </summary>
    private const string c_sClientCEVAttribute_ClientOnDock = "ClientSideOnDock";
    private const string c_sClientCEVAttribute_ClientOnExpand = "ClientSideOnExpand";
    private const string c_sClientCEVAttribute_ClientOnCollapse = "ClientSideOnCollapse";
    private const string c_sClientCEVAttribute_ClientOnMinimize = "ClientSideOnMinimize";
    private const string c_sClientCEVAttribute_ClientOnUnMinimize = "ClientSideOnUnMinimize";
    private const string c_sClientCEVAttribute_ClientOnAfterLoad = "ClientSideOnAfterLoad";
    private const string c_sClientCEVAttribute_ClientOnDragStart = "ClientSideOnDragStart";
    private const string c_sClientCEVAttribute_ClientOnDrag = "ClientSideOnDrag";
    private const string c_sClientCEVAttribute_ClientOnDragEnd = "ClientSideOnDragEnd";

    /// <summary>
    /// Both class names are stored on the root as separate attributes, in addition to the class
    /// attribute itself, which receives only one of them.
    /// </summary>
    private const string c_sClientDataAttribute_DefaultCssClass = "DefaultCssClass";
    private const string c_sClientDataAttribute_UndockedCssClass = "UndockedCssClass";
    /// <summary>
    /// Written as True or False on each section element, from bool.ToString, marking sections that
    /// have no template.
    /// </summary>
    private const string c_sClientDOMAttribute_IsDisabled = "IsDisabled";

    /// <summary>
    /// Root attribute that carries the state string from GetPostBackDockAttribute after a postback
    /// handled by this control.
    /// </summary>
    private const string c_sClientAttribute_PostBackValue = "PostBackValue";

    private const string c_sDefaultScriptSnapLink = "snap.js";

    /// <summary>
    /// Command names expected as the first space-separated token of a postback argument; MINIMIZE
    /// and UNMINIMIZE are matched as literals in RaisePostBackEvent.
    /// </summary>
    private const string c_sEventDock = "DOCK";
    private const string c_sEventExpand = "EXPAND";
    private const string c_sEventCollapse = "COLLAPSE";
    private const char c_cEventArgumentSeparator = ' ';

    #region Pre-rendering PreRenderingContext  
    /// <summary>
    /// Created anew in each OnPreRender and used there to register script resources.
    /// </summary>
    private PreRenderingContext m_prcContext;
    #endregion

    // ------------------------------------------------------------------
    /*
     * Designtime/runtime rendering support
     */
    private SnapClientScriptManager m_ssmScriptManager; 
    /// <summary>
    /// The script manager above is created only in Render at run time. This inline script element
    /// is added in OnLoad as the root's first child; its Code is set in Render once the script
    /// manager holds all data.
    /// </summary>
    private HtmlScriptElement m_hcInlineScriptElement;
    /// <summary>
    /// Root div of the rendered tree; at run time made in OnLoad, at design time made again in each
    /// Render.
    /// </summary>
    private HtmlControl m_hcRootElement;
    /// <summary>
    /// Supplies the client IDs for the root, the sections and the terminator, built from ID,
    /// ClientID and UniqueID.
    /// </summary>
    private SnapClientIDManager m_cimIDManager; 

    // ------------------------------------------------------------------
    internal enum ESnapControlType
    {
      /// <summary>
      /// Selects which section's element ID the ID manager returns.
      /// </summary>
      Header,
      CollapseHeader, 
      Content, 
      Footer,
      CollapseFooter, 

      Max
    } // ESnapControlType

    // ------------------------------------------------------------------
    /*
     * Control and snap template initial setup support
     */
    private ITemplate m_oHeaderTemplate; 
    /// <summary>
    /// Each template, when set, is instantiated by CreateTemplateControl into a freshly created
    /// SnapTemplateContainer.
    /// </summary>
    private SnapTemplateContainer m_oHeaderTemplateContainer; 

    private ITemplate m_oCollapsedHeaderTemplate; 
    private SnapTemplateContainer m_oCollapsedHeaderTemplateContainer; 

    private ITemplate m_oContentTemplate; 
    private SnapTemplateContainer m_oContentTemplateContainer; 

    private ITemplate m_oFooterTemplate; 
    private SnapTemplateContainer m_oFooterTemplateContainer; 
    
    private ITemplate m_oCollapsedFooterTemplate; 
    private SnapTemplateContainer m_oCollapsedFooterTemplateContainer; 

    /*
     * Composition support
     */
    private HtmlControl m_hcHeaderControl; 
    /// <summary>
    /// Section elements set by BuildChildControl and later styled by the Create…Control methods
    /// during Render; nesting is root, sliding host, sliding child, content.
    /// </summary>
    private HtmlControl m_hcCollapseHeaderControl; 
    private HtmlControl m_hcContentControl; 
    private HtmlControl m_hcContentSlidingHostControl; 
    private HtmlControl m_hcContentSlidingChildControl; 
    private HtmlControl m_hcFooterControl; 
    private HtmlControl m_hcCollapseFooterControl; 
    /// <summary>
    /// When set, this control is placed in the content section instead of ContentTemplate.
    /// </summary>
    private Control m_cContent; 
    #endregion

    // ------------------------------------------------------------------
    public Snap()
    {
    } // .ctor
  
    // ------------------------------------------------------------------
    #region Data storage API, see comment on private implementation

    [ Bindable(true),
      DefaultValue("/Syncfusion/Resources/ToolsWeb/Scripts"),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Resources), 
      Description("Folder path where control script resources are stored.") 
    ]
    public string ScriptFilesPath
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.ScriptFilesPath);
        return (string) oCompare;
      }
      set 
      {
        // Input that Utilities.IsStringEmpty accepts becomes an empty string, which differs from
        // the default path, so it is stored as is and the default does not come back; other input
        // is trimmed.
        string sValue = Utilities.IsStringEmpty(value) ? 
          string.Empty : value.Trim();
        SetViewStateValue(EViewStateKeys.ScriptFilesPath, sValue); 
      } // set
    } // ScriptFilesPath 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Action), 
      Description("Client-side function to call on snap collapse.") 
    ]
    public string ClientSideOnCollapse
    {
      get 
      { 
        // Like every ViewState property here, the getter returns the c_aoDefautValues entry when
        // nothing is stored, so an unset string property reads as an empty string rather than
        // null.
        object oCompare = GetViewStateValue(EViewStateKeys.ClientSideOnCollapse);
        return (string) oCompare;
      }
      set 
      {
        // Assigning null or the default clears the stored value, after which the getter yields the
        // default again.
        SetViewStateValue(EViewStateKeys.ClientSideOnCollapse, value); 
      } // set
    } // ClientSideOnCollapse 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Action), 
      Description("Client-side function to call on snap expand.") 
    ]
    public string ClientSideOnExpand
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.ClientSideOnExpand);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ClientSideOnExpand, value); 
      } // set
    } // ClientSideOnExpand 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Action), 
      Description("Client-side function to call on snap dock.") 
    ]
    public string ClientSideOnDock
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.ClientSideOnDock);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ClientSideOnDock, value); 
      } // set
    } // ClientSideOnDock 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Action), 
      Description("Client-side function to call on snap minimized.") 
    ]
    public string ClientSideOnMinimize
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.ClientSideOnMinimize);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ClientSideOnMinimize, value); 
      } // set
    } // ClientSideOnMinimize 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Action), 
      Description("Client-side function to call on snap unminimized.") 
    ]
    public string ClientSideOnUnMinimize
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.ClientSideOnUnMinimize);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ClientSideOnUnMinimize, value); 
      } // set
    } // ClientSideOnUnMinimize 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Action), 
      Description("Client-side function to call on snap loaded.") 
    ]
    public string ClientSideOnAfterLoad
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.ClientSideOnAfterLoad);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ClientSideOnAfterLoad, value); 
      } // set
    } // ClientSideOnAfterLoad 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Action), 
      Description("Client-side function to call on snap start drag.") 
    ]
    public string ClientSideOnDragStart
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.ClientSideOnDragStart);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ClientSideOnDragStart, value); 
      } // set
    } // ClientSideOnDragStart 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Action), 
      Description("Client-side function to call on snap on drag.") 
    ]
    public string ClientSideOnDrag
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.ClientSideOnDrag);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ClientSideOnDrag, value); 
      } // set
    } // ClientSideOnDrag 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Action), 
      Description("Client-side function to call on snap end drag.") 
    ]
    public string ClientSideOnDragEnd
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.ClientSideOnDragEnd);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ClientSideOnDragEnd, value); 
      } // set
    } // ClientSideOnDragEnd 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(true),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("Whether to emit a client side cookie for maintaining state.") 
    ]
    public bool ClientSideCookieEnabled
    {
      get 
      { 
        // Defaults to true; assigning true clears the ViewState entry since it equals the default.
        object oCompare = GetViewStateValue(EViewStateKeys.ClientSideCookieEnabled);
        return (bool) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ClientSideCookieEnabled, value); 
      } // set
    } // ClientSideCookieEnabled 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("The name to give to the client side cookie.") 
    ]
    public string ClientSideCookieName
    {
      get 
      { 
        // Empty means Render derives a name from the page URL and ClientID; assigning null also
        // reads back as empty, because null falls back to the default.
        object oCompare = GetViewStateValue(EViewStateKeys.ClientSideCookieName);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ClientSideCookieName, value); 
      } // set
    } // ClientSideCookieName 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(false),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("Whether to perform a postback (and fire the server-side OnCollapse event) when this Snap is collapsed.") 
    ]
    public bool AutoPostBackOnCollapse
    {
      get 
      { 
        // The bool cast requires the stored object to be a boolean; SetViewStateValue keeps
        // whatever object it is given.
        object oCompare = GetViewStateValue(EViewStateKeys.AutoPostBackOnCollapse);
        return (bool) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.AutoPostBackOnCollapse, value); 
      } // set
    } // AutoPostBackOnCollapse 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(false),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("Whether to perform a postback (and fire the server-side OnExpand event) when this Snap is expanded.") 
    ]
    public bool AutoPostBackOnExpand
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.AutoPostBackOnExpand);
        return (bool) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.AutoPostBackOnExpand, value); 
      } // set
    } // AutoPostBackOnExpand 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(false),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("Whether to perform a postback (and fire the server-side OnExpand event) when this Snap is docked.") 
    ]
    public bool AutoPostBackOnDock
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.AutoPostBackOnDock);
        return (bool) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.AutoPostBackOnDock, value); 
      } // set
    } // AutoPostBackOnDock 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(false),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("Whether to perform a postback (and fire the server-side OnMinimize event) when this Snap is minimized.") 
    ]
    public bool AutoPostBackOnMinimize
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.AutoPostBackOnMinimize);
        return (bool) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.AutoPostBackOnMinimize, value); 
      } // set
    } // AutoPostBackOnMinimize 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(false),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("Whether to perform a postback (and fire the server-side OnUnMinimize event) when this Snap is un-minimized.") 
    ]
    public bool AutoPostBackOnUnMinimize
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.AutoPostBackOnUnMinimize);
        return (bool) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.AutoPostBackOnUnMinimize, value); 
      } // set
    } // AutoPostBackOnUnMinimize 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(ESnapAlignType.Default),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("The type of alignment to apply to this Snap.") 
    ]
    public ESnapAlignType Alignment
    {
      get 
      { 
        // Any value other than Default makes SetupSnapRootAttribute position the root absolutely.
        object oCompare = GetViewStateValue(EViewStateKeys.Alignment);
        return (ESnapAlignType) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.Alignment, value); 
      } // set
    } // Alignment 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(0), 
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("The minimum offset from the left edge of the page to allow for this Snap.") 
    ]
    public int MinLeft
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.MinLeft);
        return (int) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.MinLeft, value); 
      } // set
    } // MinLeft 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(0), 
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("The minimum offset from the top edge of the page to allow for this Snap.") 
    ]
    public int MinTop
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.MinTop);
        return (int) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.MinTop, value); 
      } // set
    } // MinTop 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(0),
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Layout), 
      Description("Offset along the X axis when aligning.") 
    ]
    public int OffsetX
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.OffsetX);
        return (int) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.OffsetX, value); 
      } // set
    } // OffsetX 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(0),
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Layout), 
      Description("Offset along the Y axis when aligning.") 
    ]
    public int OffsetY
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.OffsetY);
        return (int) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.OffsetY, value); 
      } // set
    } // OffsetY 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(200), 
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.CollapseSettings), 
      Description("The duration (in milliseconds) of collapse animation.") 
    ]
    public int CollapseDuration
    {
      get 
      { 
        // Stored as a boxed int; the default 200 is not kept in ViewState.
        object oCompare = GetViewStateValue(EViewStateKeys.CollapseDuration);
        return (int) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.CollapseDuration, value); 
      } // set
    } // CollapseDuration 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(PanelSlideType.None), 
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.CollapseSettings), 
      Description("The slide type to use for collapse animation.") 
    ]
    public PanelSlideType CollapseType
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.CollapseType);
        return (PanelSlideType) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.CollapseType, value); 
      } // set
    } // CollapseType 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(TransitionFilter.None), 
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Appearance), 
      Description("The transition effect to use for collapse animation.") 
    ]
    public TransitionFilter CollapseTransition
    {
      get 
      {
        object oCompare = GetViewStateValue(EViewStateKeys.CollapseTransition);
        return (TransitionFilter) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.CollapseTransition, value); 
      } // set
    } // CollapseTransition 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(200),
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.ExpandSettings), 
      Description("The duration (in milliseconds) of expand animation.") 
    ]
    public int ExpandDuration
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.ExpandDuration);
        return (int) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ExpandDuration, value); 
      } // set
    } // ExpandDuration 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(PanelSlideType.None),
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.ExpandSettings), 
      Description("The slide type to use for expand animation.") 
    ]
    public PanelSlideType ExpandType
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.ExpandType);
        return (PanelSlideType) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ExpandType, value); 
      } // set
    } // ExpandType 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(TransitionFilter.None),
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Appearance), 
      Description("The transition effect to use for expand animation.") 
    ]
    public TransitionFilter ExpandTransition
    {
      get 
      {
        object oCompare = GetViewStateValue(EViewStateKeys.ExpandTransition);
        return (TransitionFilter) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ExpandTransition, value); 
      } // set
    } // ExpandTransition 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("A comma-delimited list of client-side objects to use as potential containers for this Snap.") 
    ]
    public string DockingContainers
    {
      get 
      { 
        // Parsed in Render by SetupDockingContainer: entries are split on commas and trimmed, and
        // entries naming server controls are replaced by their ClientID.
        object oCompare = GetViewStateValue(EViewStateKeys.DockingContainers);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.DockingContainers, value); 
      } // set
    } // DockingContainers 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("A comma-delimited list of IDs objects to Expand/Collapse for this Snap.") 
    ]
    public string ExpandCollapseElementIDs
    {
      get 
      { 
        // Parsed in Render by SetupExpandCollapseElements with the same comma, trim and ClientID
        // rules as DockingContainers.
        object oCompare = GetViewStateValue(EViewStateKeys.ExpandCollapseElementIDs);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.ExpandCollapseElementIDs, value); 
      } // set
    } // ExpandCollapseElementIDs 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(ESnapDockingStyleType.SolidOutline), 
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("The style to use for docking.") 
    ]
    public ESnapDockingStyleType DockingStyle
    {
      get 
      {
        object oCompare = GetViewStateValue(EViewStateKeys.DockingStyle);
        return (ESnapDockingStyleType) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.DockingStyle, value); 
      } // set
    } // DockingStyle 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(ESnapDraggingType.FreeStyle), 
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("The type of dragging to allow for this Snap.") 
    ]
    public ESnapDraggingType DraggingMode
    {
      get 
      {
        // Backed by the DraggingType key, so property and key names differ.
        object oCompare = GetViewStateValue(EViewStateKeys.DraggingType);
        return (ESnapDraggingType) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.DraggingType, value); 
      } // set
    } // DraggingMode 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(ESnapDraggingStyleType.Original), 
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("The style to use for dragging.") 
    ]
    public ESnapDraggingStyleType DraggingStyle
    {
      get 
      {
        object oCompare = GetViewStateValue(EViewStateKeys.DraggingStyle);
        return (ESnapDraggingStyleType) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.DraggingStyle, value); 
      } // set
    } // DraggingStyle 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(ESnapDraggingStyleType.Original), 
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("Whether this Snap is collapsed.") 
    ]
    public bool IsCollapsed
    {
      get 
      { 
        // Changed by postbacks (BuildFromPostBack, then the EXPAND or COLLAPSE case) and read
        // during Render to hide either the content or the header and footer variants.
        object oCompare = GetViewStateValue(EViewStateKeys.IsCollapsed);
        return (bool) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.IsCollapsed, value); 
      } // set
    } // IsCollapsed 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(false), 
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("Whether this Snap must always be docked.") 
    ]
    public bool MustBeDocked
    {
      get 
      { 
        // Reads slot Min, which has the same value (0) as MustBeDocked, so the default is false.
        object oCompare = GetViewStateValue(EViewStateKeys.Min);
        return (bool) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.Min, value); 
      } // set
    } // MustBeDocked

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(PanelSlideType.None),
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("The slide type to use for the minimize animation.") 
    ]
    public PanelSlideType MinimizeSlide
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.MinimizeSlide);
        return (PanelSlideType) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.MinimizeSlide, value); 
      } // set
    } // MinimizeSlide 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(200), 
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("The duration of the minimize animation.") 
    ]
    public int MinimizeDuration
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.MinimizeDuration);
        return (int) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.MinimizeDuration, value); 
      } // set
    } // MinimizeDuration 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(false), 
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("Whether this Snap is minimized. ") 
    ]
    public bool IsMinimized
    {
      get 
      { 
        // When true, SetupSnapRootAttribute renders the root with display none.
        object oCompare = GetViewStateValue(EViewStateKeys.IsMinimized);
        return (bool) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.IsMinimized, value); 
      } // set
    } // IsMinimized 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description(" comma-delimited list of IDs objects to minimize/unminimize for this Snap.") 
    ]
    public string MinimizeElementIDs
    {
      get 
      { 
        // Parsed in Render by SetupMinimizeElements with the same comma, trim and ClientID rules
        // as DockingContainers.
        object oCompare = GetViewStateValue(EViewStateKeys.MinimizeElementIDs);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.MinimizeElementIDs, value); 
      } // set
    } // MinimizeElementIDs 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true), 
      CategoryEx(CategoryExAttribute.ECategory.Behavior), 
      Description("The ID of the DOM element toward which the minimize animation should proceed.") 
    ]
    public string MinimizeDirectionElementID
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.MinimizeDirectionElementID);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.MinimizeDirectionElementID, value); 
      } // set
    } // MinimizeDirectionElementID 

    // ------------------------------------------------------------------
    [ Bindable(true),
      DefaultValue(""),
      Browsable(true),
      CategoryEx(CategoryExAttribute.ECategory.Appearance),
      Description("CssClass to use for the Snap when it is undocked.")
    ]
    public string UndockedCssClass
    {
      get 
      { 
        object oCompare = GetViewStateValue(EViewStateKeys.UndockedCssClass);
        return (string) oCompare;
      }
      set 
      {
        // The value is trimmed before storing; when non-empty it takes the root's class attribute
        // in place of CssClass.
        SetViewStateValue(EViewStateKeys.UndockedCssClass, value.Trim()); 
      } // set
    } // UndockedCssClass 

    // ------------------------------------------------------------------
    [ TemplateContainer(typeof(SnapTemplateContainer)),
      DefaultValue((string) null),
      Browsable(false),
      PersistenceMode(PersistenceMode.InnerProperty),
      Description("The header template")
    ]
    public ITemplate HeaderTemplate
    {
      // Held in a field, not ViewState; at run time BuildChildControl instantiates it during
      // OnLoad, so it must be set before then for its content to appear.
      get { return(m_oHeaderTemplate); }
      set { m_oHeaderTemplate = value; }
    } // HeaderTemplate 

    // ------------------------------------------------------------------
    [ TemplateContainer(typeof(SnapTemplateContainer)),
      DefaultValue((string) null),
      Browsable(false),
      PersistenceMode(PersistenceMode.InnerProperty),
      Description("The collapsed header template")
    ]    public ITemplate CollapsedHeaderTemplate
    {
      // When present, shown in place of HeaderTemplate while collapsed; see CreateHeaderControl
      // for the rules.
      get { return(m_oCollapsedHeaderTemplate); }
      set { m_oCollapsedHeaderTemplate = value; }
    } // CollapsedHeaderTemplate 

    // ------------------------------------------------------------------ 
    [ TemplateContainer(typeof(SnapTemplateContainer)),
      DefaultValue((string) null),
      Browsable(false),
      PersistenceMode(PersistenceMode.InnerProperty),
      Description("The content template")
    ]
    public ITemplate ContentTemplate
    {
      // Used only when Content is null.
      get { return(m_oContentTemplate); }
      set { m_oContentTemplate = value; }
    } // ContentTemplate 

    // ------------------------------------------------------------------
    [ TemplateContainer(typeof(SnapTemplateContainer)),
      DefaultValue((string) null),
      Browsable(false),
      PersistenceMode(PersistenceMode.InnerProperty),
      Description("The footer template")
    ]
    public ITemplate FooterTemplate
    {
      // FooterTemplate and CollapsedFooterTemplate follow the same show and hide rules as the
      // header pair.
      get { return(m_oFooterTemplate); }
      set { m_oFooterTemplate = value; }
    } // FooterTemplate 

    // ------------------------------------------------------------------
    [ TemplateContainer(typeof(SnapTemplateContainer)),
      DefaultValue((string) null),
      Browsable(false),
      PersistenceMode(PersistenceMode.InnerProperty),
      Description("The collapsed footer template")
    ] 
    public ITemplate CollapsedFooterTemplate
    {
      get { return(m_oCollapsedFooterTemplate); }
      set { m_oCollapsedFooterTemplate = value; }
    } // CollapsedFooterTemplate 

    // ------------------------------------------------------------------
    [ Browsable(false)
    ]
    public override ControlCollection Controls
    {
      get
      {
        // Ensures child control creation has run before the collection is returned; every
        // Controls.Add in this class goes through here.
        EnsureChildControls(); 
        return(base.Controls); 
      }
    } // Controls
  
    // ------------------------------------------------------------------
    [ PersistenceMode(PersistenceMode.InnerProperty),
      DefaultValue((string) null),
      Browsable(false),
      Description("The content container.")
    ]
    public Control Content
    {
      // Held in a field; BuildChildControl gives it priority over ContentTemplate.
      get { return(m_cContent); }
      set { m_cContent = value; }
    } // Content 

    // ------------------------------------------------------------------
    [ DefaultValue(-1), 
      Description("The index (order) of this Snap within the current docking container.")
    ]
    private int CurrentDockingIndex
    {
      get 
      { 
        // -1 means not in a docking container; GetPostBackDockAttribute uses this to choose
        // between the index and container form and the offset form.
        object oCompare = GetViewStateValue(EViewStateKeys.CurrentDockingIndex);
        return (int) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.CurrentDockingIndex, value); 
      } // set
    } // CurrentDockingIndex

    // ------------------------------------------------------------------
    [ DefaultValue(0), 
      Description("Offset along the X axis when the Snap is in document body.")
    ]
    private int OffsetLeft
    {
      get 
      { 
        // Left position when not docked, taken from the third postback field; zero when docked.
        object oCompare = GetViewStateValue(EViewStateKeys.OffsetLeft);
        return (int) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.OffsetLeft, value); 
      } // set
    } // OffsetLeft

    // ------------------------------------------------------------------
    [ DefaultValue(0), 
      Description("Offset along the Y axis when the Snap is in document body.")
    ]
    private int OffsetTop
    {
      get 
      { 
        // Top position when not docked, taken from the fourth postback field; zero when docked.
        object oCompare = GetViewStateValue(EViewStateKeys.OffsetTop);
        return (int) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.OffsetTop, value); 
      } // set
    } // OffsetTop

    // ------------------------------------------------------------------
    [ DefaultValue(false)
    ]
    private bool IsOvenPostBack
    {
      get 
      {
        // Set by RaisePostBackEvent; once true, Render adds the PostBackValue attribute, and as a
        // ViewState value it persists through view state.
        object oCompare = GetViewStateValue(EViewStateKeys.IsOvenPostBack);
        return (bool) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.IsOvenPostBack, value); 
      } // set
    } // IsOvenPostBack

    // ------------------------------------------------------------------
    [ DefaultValue(""),
      Description("The current (or initial) docking container.")
    ]
    private string CurrentDockingContainer
    {
      get 
      { 
        // Client container ID from the fourth postback field when docked, otherwise empty.
        object oCompare = GetViewStateValue(EViewStateKeys.CurrentDockingContainer);
        return (string) oCompare;
      }
      set 
      {
        SetViewStateValue(EViewStateKeys.CurrentDockingContainer, value); 
      } // set
    } // CurrentDockingContainer 

    // ------------------------------------------------------------------
    protected override HtmlTextWriterTag TagKey
    {
      get
      {
        // Render writes only m_hcRootElement and does not call the base Render, so this tag is not
        // what Render puts on the page.
        return(HtmlTextWriterTag.Div); 
      }
    } // TagKey
  
    // ------------------------------------------------------------------
    #endregion

    // ------------------------------------------------------------------
    protected override void OnInit(EventArgs e)
    { 
      if(Page != null)
      {
        //Register this with the page so that it can be informed of postback.
        Page.GetPostBackEventReference(this);
      }
      
      base.OnInit(e);
    } // OnInit
  
    // ------------------------------------------------------------------
    protected override void OnLoad(EventArgs e)
    {
      // The root is created on each run-time request, before the sections are built into it.
      m_hcRootElement = new HtmlBlockElement();
        
      // The ID manager needs ID, ClientID and UniqueID, so it is created here, once the control is
      // in the page tree.
      m_cimIDManager = new SnapClientIDManager(ID, ClientID, UniqueID); 
      
      // At design time nothing is added here; Render builds the whole tree itself.
      if(!Utilities.IsDesignTime()) 
      {
        Controls.Add(m_hcRootElement);
          
        // Add inline script element; its code is filled in during rendering.
        m_hcInlineScriptElement = new HtmlScriptElement(true);
        // Added first, so the script comes before the section elements inside the root.
        m_hcRootElement.Controls.Add(m_hcInlineScriptElement);

        // Builds header, collapsed header, content, footer and collapsed footer elements into the
        // root in that order, instantiating templates now so their controls exist for the rest of
        // the page cycle.
        BuildChildControl(m_hcRootElement); 
      } // if

      base.OnLoad(e);
    } // OnLoad
      
    // ------------------------------------------------------------------
    protected override void OnPreRender(EventArgs e) 
    {
      // The context wraps this manager; BuildScriptElements reads it back through WebResources and
      // casts it to SnapWebResourceManager.
      WebResourceManager wrmManager =  new SnapWebResourceManager(Page);

      m_prcContext = new PreRenderingContext(Page, wrmManager); 

      // Register our minimal set of scripts needed.
      BuildScriptElements(m_prcContext);
      // Flushed only after all registrations have been made.
      wrmManager.FlushRegistrationData();

      base.OnPreRender(e); 
    } // OnPreRender
  
  
    // ------------------------------------------------------------------
    protected override void Render(HtmlTextWriter writer) 
    { 
      // At design time OnLoad did nothing, so the root, the ID manager and the sections are built
      // here on each Render; the root is added to Controls after its children.
      if(Utilities.IsDesignTime()) 
      {
        m_hcRootElement = new HtmlBlockElement();
        m_cimIDManager = new SnapClientIDManager(ID, ClientID, UniqueID);
        BuildChildControl(m_hcRootElement);

        Controls.Add(m_hcRootElement);
      } 
      else 
      {
        // The script manager gets this control's ID and two root element IDs from the ID manager,
        // chosen by the boolean argument.
        m_ssmScriptManager = new SnapClientScriptManager(ID,
          m_cimIDManager.GetControlRootElementID(false),
          m_cimIDManager.GetControlRootElementID(true)); 

        // Passes the control itself as the rendering data source through its ISnapRenderingData
        // implementation.
        m_ssmScriptManager.SetupRenderingData(this); 

        // With no name set, the cookie name is the request's absolute URI, a dot and the ClientID,
        // so each control on each page URL gets its own; for ClientID Snap1 the name ends in
        // ".Snap1".
        string sCookieName = (ClientSideCookieName == "") 
          ? Context.Request.Url.AbsoluteUri + "." + ClientID
          : ClientSideCookieName; 
        m_ssmScriptManager.SetupClientSideCookieName(sCookieName); 

        // These three feed element IDs into the script manager and must run before
        // ControlConstructionCode is read below.
        SetupDockingContainer(); 
        SetupExpandCollapseElements(); 
        SetupMinimizeElements(); 

        // The inline element was placed in the root during OnLoad; only its code is set now.
        m_hcInlineScriptElement.Code = m_ssmScriptManager.ControlConstructionCode;

        // Add closing element marker for do-not-cross script block
        HtmlInlineElement hcTerminatorElement = new HtmlInlineElement(); 
        // Appended after all sections, so it is the last child of the root.
        hcTerminatorElement.ID = m_cimIDManager.GetTerminatorID(false);
        m_hcRootElement.Controls.Add(hcTerminatorElement);
      } // if


      // Finally, create the actual Snap display contents
      CreateSnapChildControls(m_hcRootElement);

      // Now setup everything to be initialized 
      SetupSnapRootAttribute(m_hcRootElement, this);

      // The root is rendered hidden at run time; this runs after SetupSnapRootAttribute, so it
      // comes after any visibility copied from the control's own style.
      if(!Utilities.IsDesignTime()) 
      {
        HtmlGenericControlEx.SetStyleVisibilityOn(m_hcRootElement, false); 

        //Also add postback handling code attributes for handling server events. 
        if(IsOvenPostBack) 
        {
          // Puts the state string on the root so it goes back to the browser with this response.
          string sOvenPostBackAttributeValue = GetPostBackDockAttribute();
          HtmlGenericControlEx.SetCustomAttribute(m_hcRootElement, c_sClientAttribute_PostBackValue, sOvenPostBackAttributeValue);
        }
      } // if
      
      // Render the resulting markup
      m_hcRootElement.RenderControl(writer);
    } // Render 

    // ------------------------------------------------------------------
    public void RaisePostBackEvent(string eventArgument) 
    { 
      // The argument is an event name, one space and a comma-separated state string, e.g.
      // "COLLAPSE 1,0,150,80,0"; it must contain both parts.
      string[] asEventArgs = eventArgument.Split(c_cEventArgumentSeparator);  
      string sEvent = asEventArgs[0]; 
      // State is applied before the switch, so in EXPAND and COLLAPSE the case's own IsCollapsed
      // assignment overrides the posted flag, and DOCK handlers see the parsed container and
      // index.
      BuildFromPostBack(asEventArgs[1]);
      // Makes the following Render write PostBackValue on the root.
      IsOvenPostBack = true; 

      switch(sEvent)
      {
        case c_sEventDock:     
          // Built from the container and index that BuildFromPostBack has just stored.
          SnapDockEventArgs evDockArgs = new SnapDockEventArgs(this, CurrentDockingContainer, CurrentDockingIndex); 
          OnDock(evDockArgs); 
          break;
        
        case c_sEventExpand:   
          IsCollapsed = false; 
          SnapEventArgs evExpandArgs = new SnapEventArgs(this); 
          OnExpand(evExpandArgs); 
          break;
        
        case c_sEventCollapse: 
          IsCollapsed = true; 
          SnapEventArgs evCollapseArgs = new SnapEventArgs(this); 
          OnCollapse(evCollapseArgs); 
          break;
        
        case "MINIMIZE":       
          IsMinimized = true; 
          SnapEventArgs evMinimizeArgs = new SnapEventArgs(this); 
          OnMinimize(evMinimizeArgs); 
          break;
        
        case "UNMINIMIZE":     
          IsMinimized = false; 
          SnapEventArgs evUnMinimizeArgs = new SnapEventArgs(this); 
          OnUnMinimize(evUnMinimizeArgs); 
          break;
        
        default:
          // Any other command name throws, so the client may send only the five names handled
          // above.
          throw new Exception("Unknown postback command: " + sEvent);
      } // switch event 
    } // RaisePostBackEvent 
    // ------------------------------------------------------------------
    private void BuildFromPostBack(string sEventArgument)
    {
      string sCompoundArgument = sEventArgument;
      // Fields: collapsed flag, dock-container flag, index or left offset, container ID or top
      // offset, minimized flag; "1" means true for each flag and anything else false.
      string[] asCompoundArgs = sCompoundArgument.Split(',');
      
      // Any field count other than five leaves all state unchanged, with no error.
      if(5 != asCompoundArgs.Length) return;
      
      bool bIsUsingDockContainer = ("1" == asCompoundArgs[1]);

      IsCollapsed = ("1" == asCompoundArgs[0]); 
      // Docked example: "0,1,2,zoneA,1" gives index 2, container zoneA, offsets 0, expanded,
      // minimized. Undocked: "1,0,150,80,0" gives index -1, empty container, OffsetLeft 150,
      // OffsetTop 80, collapsed, not minimized. Non-numeric text in an int field makes int.Parse
      // throw FormatException.
      CurrentDockingIndex = (bIsUsingDockContainer) ? int.Parse(asCompoundArgs[2]) : -1; 
      CurrentDockingContainer = (bIsUsingDockContainer) ? asCompoundArgs[3] : ""; 
      OffsetLeft = (bIsUsingDockContainer) ? 0 : int.Parse(asCompoundArgs[2]); 
      OffsetTop = (bIsUsingDockContainer) ? 0 : int.Parse(asCompoundArgs[3]); 
      IsMinimized = ("1" == asCompoundArgs[4]); 
    } // BuildFromPostBack
    // ------------------------------------------------------------------
    protected void CreateSnapChildControls(Control cParentControl)
    {
      // Each of these styles an element that BuildChildControl already built and stored in a
      // field, so BuildChildControl must have run earlier in the request.
      CreateHeaderControl(cParentControl);
      CreateCollapseHeaderControl(cParentControl);
      CreateContentControl(cParentControl);
      CreateFooterControl(cParentControl);
      CreateCollapseFooterControl(cParentControl);
    } // CreateSnapChildControls

    // ------------------------------------------------------------------
    protected void MapRootElementStylesFromHostWebControl(
      WebControl ctrlSource, HtmlControl hcElement)
    {
      // Copies only position, top, left, visibility and z-index from the control's inline Style;
      // other style entries are not carried to the root element.
      CssStyleCollection cssSource = ctrlSource.Style;
      CssStyleCollection cssDestination = hcElement.Style;
        
      CSSManager.CopyStylePosition(cssSource, cssDestination); 
      CSSManager.CopyStyleTop(cssSource, cssDestination); 
      CSSManager.CopyStyleLeft(cssSource, cssDestination); 
      CSSManager.CopyStyleVisibility(cssSource, cssDestination); 
      CSSManager.CopyStyleZIndex(cssSource, cssDestination); 
    } // MapRootElementStylesFromHostWebControl

    // ------------------------------------------------------------------
    protected void SetupSnapRootAttribute(
      HtmlControl hcElement, ISnapRenderingData iRenderingData)
    {
      // The root gets the ID manager's root ID and a name equal to UniqueID.
      hcElement.ID = m_cimIDManager.GetControlRootElementID(false); 
      HtmlGenericControlEx.SetName(hcElement, UniqueID);
      
      // Position absolutely when an alignment is set. 
      if(ESnapAlignType.Default != iRenderingData.Alignment)
        HtmlGenericControlEx.SetStyle(hcElement, CSSManager.CSSStyle.Position, "absolute");
  
      // CssClass and UndockedCssClass are kept as separate attributes because the class attribute
      // below gets only one of them.
      string sDefault = CssClass;
      if(!Utilities.IsStringEmpty(sDefault))
        HtmlGenericControlEx.SetCustomAttribute(hcElement, c_sClientDataAttribute_DefaultCssClass, sDefault);

      string sUndocked = iRenderingData.UndockedCssClass;
      if(!Utilities.IsStringEmpty(sUndocked))
        HtmlGenericControlEx.SetCustomAttribute(hcElement, c_sClientDataAttribute_UndockedCssClass, sUndocked);
  
      // Handler names are written only when non-empty; the getters do not return null, since unset
      // or null values fall back to an empty string.
      string sClientSideOnDock = iRenderingData.ClientSideOnDock;
      if("" != sClientSideOnDock)
        HtmlGenericControlEx.SetCustomAttribute(hcElement, c_sClientCEVAttribute_ClientOnDock, sClientSideOnDock);

      string sClientSideOnCollapse = iRenderingData.ClientSideOnCollapse;
      if("" != sClientSideOnCollapse)
        HtmlGenericControlEx.SetCustomAttribute(hcElement, c_sClientCEVAttribute_ClientOnCollapse, sClientSideOnCollapse);

      string sClientSideOnExpand = iRenderingData.ClientSideOnExpand;
      if("" != sClientSideOnExpand)
        HtmlGenericControlEx.SetCustomAttribute(hcElement, c_sClientCEVAttribute_ClientOnExpand, sClientSideOnExpand);

      string sClientSideOnDragStart = iRenderingData.ClientSideOnDragStart;
      if("" != sClientSideOnDragStart)
        HtmlGenericControlEx.SetCustomAttribute(hcElement, c_sClientCEVAttribute_ClientOnDragStart, sClientSideOnDragStart);

      string sClientSideOnDrag = iRenderingData.ClientSideOnDrag;
      if("" != sClientSideOnDrag)
        HtmlGenericControlEx.SetCustomAttribute(hcElement, c_sClientCEVAttribute_ClientOnDrag, sClientSideOnDrag);

      string sClientSideOnDragEnd = iRenderingData.ClientSideOnDragEnd;
      if("" != sClientSideOnDragEnd)
        HtmlGenericControlEx.SetCustomAttribute(hcElement, c_sClientCEVAttribute_ClientOnDragEnd, sClientSideOnDragEnd);

      string sClientSideOnMinimize = iRenderingData.ClientSideOnMinimize;
      if("" != sClientSideOnMinimize)
        HtmlGenericControlEx.SetCustomAttribute(hcElement, c_sClientCEVAttribute_ClientOnMinimize, sClientSideOnMinimize);

      string sClientSideOnUnMinimize = iRenderingData.ClientSideOnUnMinimize;
      if("" != sClientSideOnUnMinimize)
        HtmlGenericControlEx.SetCustomAttribute(hcElement, c_sClientCEVAttribute_ClientOnUnMinimize, sClientSideOnUnMinimize);

      // ... and finally our on-after-load function (by definition entirely external)
      string sClientSideOnAfterLoad = iRenderingData.ClientSideOnAfterLoad;
      if("" != sClientSideOnAfterLoad)
        HtmlGenericControlEx.SetCustomAttribute(hcElement, c_sClientCEVAttribute_ClientOnAfterLoad, sClientSideOnAfterLoad);

      // Set outer CssClass last, making it the winner if present and both normal and undocked css class are used. 
      if(!Utilities.IsStringEmpty(UndockedCssClass)) 
        HtmlGenericControlEx.SetClassName(hcElement, UndockedCssClass);
      else 
      {
        // Reached only when UndockedCssClass is empty; with neither class set, no class attribute
        // is written here.
        if(!Utilities.IsStringEmpty(CssClass))
          HtmlGenericControlEx.SetClassName(hcElement, CssClass);
      } // if

      // Width goes onto the root as an inline style only when it has been set.
      if(Unit.Empty != Width)
      {
        HtmlGenericControlEx.SetStyle(
          hcElement, CSSManager.CSSStyle.Width, Width.ToString());
      } // if
      
      // Map styles from our own rendering to our root element as well; necessary for designtime support. 
      MapRootElementStylesFromHostWebControl(this, hcElement);
      
      // Posponed display assignment. When we are minimized, we defer executing being visible until after everything is positioned.
      if(iRenderingData.IsMinimized)
        hcElement.Style["DISPLAY"] = "none"; 
    } // SetupSnapRootAttribute 

    // ------------------------------------------------------------------
    private object GetViewStateValue(EViewStateKeys eKey)
    {
      // ViewState keys are the enum names, e.g. "IsCollapsed".
      object oCompare = ViewState[eKey.ToString()]; 

      if(null == oCompare)
      {
        // A missing entry falls back to the default at the key's ordinal, without writing it into
        // ViewState.
        object oDefault = c_aoDefautValues[(int) eKey];
        oCompare = oDefault; 
      } // if

      return(oCompare);
    } // GetViewStateValue

    // ------------------------------------------------------------------
    private void SetViewStateValue(EViewStateKeys eKey, object oValue)
    {
      object oDefault = c_aoDefautValues[(int) eKey]; 
      // Equality uses the boxed value's Equals, so types must match: an int 200 equals the
      // CollapseDuration default, a long 200 would not.
      bool fIsDefaultValue = (null != oValue) && oValue.Equals(oDefault); 

      // Defaults and null are stored as null, so ViewState carries only values that differ from
      // the defaults.
      if(null != oValue && !fIsDefaultValue)
        ViewState[eKey.ToString()] = oValue;
      else 
        ViewState[eKey.ToString()] = null;
    } // SetViewStateValue

    // ------------------------------------------------------------------
    private void BuildScriptElements(PreRenderingContext prcContext)
    {
      // Relies on the context returning the SnapWebResourceManager passed in OnPreRender; the as
      // cast yields null for any other type.
      SnapWebResourceManager wrmManager = prcContext.WebResources as SnapWebResourceManager;
      
      // The common script set is registered before snap.js.
      wrmManager.RegisterNeededCommonScriptSet(); 

      // Add our javascript link element
      wrmManager.RegisterClientScriptResource(
        c_sDefaultScriptSnapLink, EResourceScope.Client); 
    } // BuildScriptElements

    // ------------------------------------------------------------------
  #region Child control creation and instruction support

    // ------------------------------------------------------------------
    private void BuildChildControl(Control cParentControl)
    {
      // Each section gets an element whose ID comes from the ID manager, filled from its template
      // when one is set; sections are appended in display order.
      CreateTemplateControl(HeaderTemplate, m_oHeaderTemplateContainer, 
        ESnapControlType.Header, out m_hcHeaderControl); 
      cParentControl.Controls.Add(m_hcHeaderControl);

      CreateTemplateControl(CollapsedHeaderTemplate, m_oCollapsedHeaderTemplateContainer, 
        ESnapControlType.CollapseHeader, out m_hcCollapseHeaderControl); 
      cParentControl.Controls.Add(m_hcCollapseHeaderControl);

      // General idea: First create an outer control to ensure we can get the size right with a nested sliding host element
      m_hcContentSlidingHostControl = new HtmlBlockElement(); // Host need not be a block, but it should hide the child element. 
      m_hcContentSlidingChildControl = new HtmlBlockElement(); // Child however must be a block control to ensure width spans whole host. 
      
      // A Content control takes priority and ContentTemplate is then ignored; the content element
      // gets the same ID either way.
      if(null != Content) 
      {
        m_hcContentControl = new HtmlBlockElement(); 
        m_hcContentControl.ID = m_cimIDManager.GetTemplateControlID(false, ESnapControlType.Content); 
        m_hcContentControl.Controls.Add(Content);  
      } 
      else
        CreateTemplateControl(ContentTemplate, 
          m_oContentTemplateContainer, ESnapControlType.Content, out m_hcContentControl); 

      // Nesting is root, sliding host, sliding child, content element; the host joins the parent
      // before its children are attached.
      cParentControl.Controls.Add(m_hcContentSlidingHostControl); 
      m_hcContentSlidingHostControl.Controls.Add(m_hcContentSlidingChildControl); 
      m_hcContentSlidingChildControl.Controls.Add(m_hcContentControl);
      
      CreateTemplateControl(FooterTemplate, m_oFooterTemplateContainer, 
        ESnapControlType.Footer, out m_hcFooterControl);       
      cParentControl.Controls.Add(m_hcFooterControl);

      CreateTemplateControl(CollapsedFooterTemplate, m_oCollapsedFooterTemplateContainer, 
        ESnapControlType.CollapseFooter, out m_hcCollapseFooterControl);      
      cParentControl.Controls.Add(m_hcCollapseFooterControl);
    } // BuildChildControl

    // ------------------------------------------------------------------
    private void CreateContentControl(Control cParentControl)
    {
      HtmlControl hcSlidingHost = m_hcContentSlidingHostControl; 
      // Hidden overflow is what lets the host hide the child, as BuildChildControl's comment
      // requires.
      HtmlGenericControlEx.SetClassName(hcSlidingHost, "snapSlidingHost"); 
      HtmlGenericControlEx.SetStyle(hcSlidingHost, CSSManager.CSSStyle.Overflow, "hidden"); 
      
      // Hide the content as early as possible when collapsed.
      if(IsCollapsed)
        hcSlidingHost.Style["display"] = "none"; 
      
      HtmlControl hcSlidingChild = m_hcContentSlidingChildControl; 
      HtmlGenericControlEx.SetClassName(hcSlidingChild, "snapSlidingChild");
      // Transition filters are recorded on the innermost content element, not on the host or
      // child.
      HtmlControl hcContentTransitioner = m_hcContentControl;

      // Track ExpandTransition filter on div element used for expanding. 
      TransitionFilter eExpandTransition = ExpandTransition;
      // None writes nothing; otherwise CSSManager turns the enum into a filter string stored in
      // the ExpandFilter attribute. Collapse below works the same way.
      if(TransitionFilter.None != eExpandTransition)
      {
        string sTransitionFilterString = CSSManager.GetStyleTransitionFilter(eExpandTransition);
        HtmlGenericControlEx.SetCustomAttribute(hcContentTransitioner,
          c_sClientGUIAttribute_ExpandFilter, sTransitionFilterString);
      } // if

      // Track CollapseTransition filter on div element used for collapsing. 
      TransitionFilter eCollapseTransition = CollapseTransition;
      if(TransitionFilter.None != eCollapseTransition)
      {
        string sTransitionFilterString = CSSManager.GetStyleTransitionFilter(eCollapseTransition);
        HtmlGenericControlEx.SetCustomAttribute(hcContentTransitioner,
          c_sClientGUIAttribute_CollapseFilter, sTransitionFilterString);
      } // if      
    } // CreateContentControl 

    // ------------------------------------------------------------------
    private void CreateHeaderControl(Control cParentControl)
    {
      HtmlControl hcControl = m_hcHeaderControl;

      // Header and collapsed header swap only when both exist: collapsed with a
      // CollapsedHeaderTemplate hides this header, but with no collapsed template the header stays
      // visible while collapsed.
      if(IsCollapsed && null != CollapsedHeaderTemplate)
        hcControl.Style["display"] = "none"; 
      
      // Handle case of no template
      bool fIsDisabled = (null == HeaderTemplate);
      // IsDisabled is written as True or False on this element whether a template exists or not.
      HtmlGenericControlEx.SetCustomAttribute(
        hcControl, c_sClientDOMAttribute_IsDisabled, fIsDisabled.ToString());

      if(fIsDisabled)
        hcControl.Style["display"] = "none"; 
    } // CreateHeaderControl

    // ------------------------------------------------------------------
    private void CreateCollapseHeaderControl(Control cParentControl)
    {
      HtmlControl hcControl = m_hcCollapseHeaderControl;

      bool fIsDisabled = (null == CollapsedHeaderTemplate);
      HtmlGenericControlEx.SetCustomAttribute(
        hcControl, c_sClientDOMAttribute_IsDisabled, 
        fIsDisabled.ToString());

      // Example: expanded with both templates hides this element; expanded without a
      // HeaderTemplate leaves it shown, so it stands in for the missing header; collapsed shows it
      // whenever its own template exists.
      if(!IsCollapsed && null != HeaderTemplate)
        hcControl.Style["display"] = "none"; 

      if(fIsDisabled)
        hcControl.Style["display"] = "none"; 
    } // CreateCollapseHeaderControl

    // ------------------------------------------------------------------
    private void CreateFooterControl(Control cParentControl)
    {
      HtmlControl hcControl = m_hcFooterControl;

      // Same rules as CreateHeaderControl, applied to FooterTemplate and CollapsedFooterTemplate.
      if(IsCollapsed && null != CollapsedFooterTemplate)
        hcControl.Style["display"] = "none"; 

      // Handle case of no template
      bool fIsDisabled = (null == FooterTemplate);
      HtmlGenericControlEx.SetCustomAttribute(
        hcControl, c_sClientDOMAttribute_IsDisabled, 
        fIsDisabled.ToString());

      if(fIsDisabled)
        hcControl.Style["display"] = "none"; 
    } // CreateFooterControl 

    // ------------------------------------------------------------------
    private void CreateCollapseFooterControl(Control cParentControl)
    {
      HtmlControl hcControl = m_hcCollapseFooterControl;

      // Mirrors CreateCollapseHeaderControl for the footer pair: hidden while expanded when a
      // FooterTemplate exists.
      if(!IsCollapsed && null != FooterTemplate)
        hcControl.Style["display"] = "none"; 

      bool fIsDisabled = (null == CollapsedFooterTemplate);
      HtmlGenericControlEx.SetCustomAttribute(
        hcControl, c_sClientDOMAttribute_IsDisabled, 
        fIsDisabled.ToString());

      if(fIsDisabled)
        hcControl.Style["display"] = "none"; 
    } // CreateCollapseFooterControl 

    // ------------------------------------------------------------------
    private void CreateTemplateControl(
      ITemplate template, SnapTemplateContainer stcTemplateContainer, 
      ESnapControlType controlType, out HtmlControl hcControl)
    {
      // An element is created even without a template, so each section element exists with its ID
      // and is simply empty.
      hcControl = new HtmlBlockElement();
      hcControl.ID = m_cimIDManager.GetTemplateControlID(false, controlType); 

      if(null != template)
      {
        // Builds a new container owned by this Snap, instantiates the template into it and
        // data-binds it at once, before adding it under the section element.
        stcTemplateContainer = new SnapTemplateContainer(this);
        template.InstantiateIn(stcTemplateContainer); 
        stcTemplateContainer.DataBind(); 
        hcControl.Controls.Add(stcTemplateContainer); 
      } // if
    } // CreateTemplateControl

  #endregion

    // ------------------------------------------------------------------
    private void SetupDockingContainer()
    {
      const char cSeparator = ','; 
      // An empty DockingContainers splits into one empty entry, which is skipped, so nothing is
      // registered.
      string[] asDockingContainers = DockingContainers.Split(cSeparator); 

      foreach(string sDockingContainer in asDockingContainers)
      {
        string sTrimmedDockingContainer = sDockingContainer.Trim();

        if(Utilities.IsStringEmpty(sTrimmedDockingContainer)) continue; 
        
        // The lookup is in this control's NamingContainer; a name found there is replaced by its
        // ClientID, e.g. server ID Zone1 may become ctl00_Zone1, while a name not found passes on
        // unchanged as a client element ID.
        Control cContainerControl = 
          NamingContainer.FindControl(sTrimmedDockingContainer);
      
        if(null != cContainerControl) 
        {
          sTrimmedDockingContainer = cContainerControl.ClientID;
        } // if

        // Called once per non-empty entry; repeated entries are each passed on.
        m_ssmScriptManager.SetupDockingContainers(sTrimmedDockingContainer); 
      } // foreach 
    } // SetupDockingContainer

    // ------------------------------------------------------------------
    private void SetupExpandCollapseElements()
    {
      const char cSeparator = ','; 
      // Same parsing as SetupDockingContainer; an empty list registers nothing.
      string[] asExpandCollapseElementIDs = ExpandCollapseElementIDs.Split(cSeparator); 

      foreach(string sExpandCollapseElementID in asExpandCollapseElementIDs)
      {
        string sTrimmedExpandCollapseElementID = sExpandCollapseElementID.Trim();

        if(Utilities.IsStringEmpty(sTrimmedExpandCollapseElementID)) continue;
        
        Control cContainerControl = 
          NamingContainer.FindControl(sTrimmedExpandCollapseElementID);
      
        if(null != cContainerControl) 
        {
          sTrimmedExpandCollapseElementID = cContainerControl.ClientID; 
        } // if

        m_ssmScriptManager.SetupExpandCollapseElementIDs(sTrimmedExpandCollapseElementID); 
      } // foreach 
    } // SetupExpandCollapseElements

    // ------------------------------------------------------------------
    private void SetupMinimizeElements()
    {
      const char cSeparator = ','; 
      // Same parsing as SetupDockingContainer, feeding the minimize list of the script manager.
      string[] asMinimizeElementIDs = MinimizeElementIDs.Split(cSeparator); 

      foreach(string sMinimizeElementID in asMinimizeElementIDs)
      {
        string sTrimmedMinimizeElementID = sMinimizeElementID.Trim();

        if(Utilities.IsStringEmpty(sTrimmedMinimizeElementID)) continue; 
        
        Control cContainerControl = 
          NamingContainer.FindControl(sTrimmedMinimizeElementID);
      
        if(null != cContainerControl) 
        {
          sTrimmedMinimizeElementID = cContainerControl.ClientID;
        } // if

        m_ssmScriptManager.SetupMinimizedElementIDs(sTrimmedMinimizeElementID); 
      } // foreach 
    } // SetupMinimizeElements

    // ------------------------------------------------------------------
    private string GetPostBackDockAttribute()
    {
      // Builds the state string for PostBackValue: collapsed flag, then "1,index,container" when
      // docked or "0,left,top" when not. Example: collapsed and docked at index 2 in zoneA gives
      // "1,1,2,zoneA"; expanded and undocked at 150,80 gives "0,0,150,80".
      string sBasicData = IsCollapsed ? "1" : "0";
      // -1 is the value BuildFromPostBack stores for an undocked snap.
      bool fIsUsingDockContainer = (-1 != CurrentDockingIndex);

      if(fIsUsingDockContainer)
        sBasicData +=  ",1," + CurrentDockingIndex + "," + CurrentDockingContainer; 
      else 
        sBasicData += ",0," + OffsetLeft + "," + OffsetTop; 

      return sBasicData; 
    } // GetPostBackDockAttribute

  } // class Snap 
} // ns Syncfusion.Web.UI.WebControls.Tools.Snap
