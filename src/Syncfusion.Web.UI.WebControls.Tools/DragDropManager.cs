namespace Syncfusion.Web.UI.WebControls.Tools
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    using Syncfusion.Web.UI;
    using Syncfusion.Web.UI.HTML;
    using Syncfusion.Web.UI.WebControls.Tools.Common;
    using Syncfusion.Web.UI.WebControls.Tools.DragDropManagerControl;

    /// <summary>
    /// This control manages the drag and drop and is sufficient for all the other web controls to play.
    /// </summary>
    [
    ToolboxBitmap(typeof(DragDropManager), "ToolboxIcons.DragandDrop.bmp"),
    ToolboxData("<{0}:DragDropManager runat=server></{0}:DragDropManager>"),
    Designer(typeof(DragDropManagerDesigner))
    ]
    public class DragDropManager : WebControl, IPostBackEventHandler
    {

    #region "CONSTANTS"

    /// <summary>
    /// Raised only from RaisePostBackEvent, so handlers run only after a drop posts back.
    /// </summary>
    private void OnDrop(DropEventArgs e)
    {
        if (this.Drop != null)
        {
            this.Drop(this,e);
        }
    }

        //default script location
        private const string c_sDefaultScriptDragDropMgrLink = "dragdrop.js";
    #endregion

    #region "ENUMERATIONS"
        /// <summary>
        /// Drag Styles to use during drag
        /// </summary>
        public enum DraggingStyleType
        {
            /// <summary>
            /// Specifies the ghost copy of the real object.
            /// </summary>
            GhostCopy,
            /// <summary>
            /// Specifies the origin of the actual object.
            /// </summary>
            Original,
            /// <summary>
            /// Specifies the solid outline of the actual object.
            /// </summary>
            SolidOutline,
            /// <summary>
            /// Specifies the dashed outline of the actual object.
            /// </summary>
            DashedOutline,
            /// <summary>
            /// Specifies the transparent Rectangle of the actual object.
            /// </summary>
            TransparentRectangle,
            /// <summary>
            /// Specifies the no use.
            /// </summary>
            None
        }

        protected enum EViewStateKeys
        {
            /// <summary>
            /// Enum values double as indices into c_aoDefautValues; any new key must take the same
            /// position in that array, before Max.
            /// </summary>
            Min,
           ClientObjectID = Min,  
           ScriptFilesPath,
           ClientSideOnDragStart,
           ClientSideOnDrag,
           ClientSideOnDragEnd,
           AutoPostBackOnDrop,
           DraggingStyle,
           DragElementIDs,
           Max
        }
    #endregion
    #region "EVENTS"
        public delegate void  DropEventHandler(object sender, DropEventArgs e);

        /// <summary>
        /// Fires after a Snap is docked.
        /// </summary>
        [
        Category("Snap Events"),
        Description("Fires after a Snap is docked."),
        Bindable(true)
        ]
        public event DropEventHandler Drop;
    #endregion

        #region Array Constant declaration for Viewstate object
        #region script constant
        /// <summary>
        /// Order must match EViewStateKeys exactly, since GetViewStateValue indexes this array by
        /// the enum's integer value.
        /// </summary>
        private static readonly object[] c_aoDefautValues = new object[]{
        /*    ClientObjectID */         DragDropManagerDefaults.ClientObjectID,
        /*    ScriptFilesPath*/         DragDropManagerDefaults.ScriptFilesPath,
        /*    ClientSideOnDragStart */  DragDropManagerDefaults.ClientSideOnDragStart,     
        /*    ClientSideOnDrag */       DragDropManagerDefaults.ClientSideOnDrag,
        /*    ClientSideOnDragEnd */    DragDropManagerDefaults.ClientSideOnDragEnd,
        /*    AutoPostBackOnDrop */     DragDropManagerDefaults.AutoPostBackOnDrop,
        /*    DraggingStyleType */      DragDropManagerDefaults.DraggingStyle,
        /*    DragElementIDs */         DragDropManagerDefaults.DragElementIDs
        };
        #endregion
        #endregion

        #region member variable declaration
        /// <summary>
        /// Must match the separator the client script uses to join the drop arguments.
        /// </summary>
        private     char    c_cEventArgumentSeparator           = ' ';
        // data used during the rendering lifetime of DragDropManager
        private     PreRenderingContext         m_prcContext     = null;

        private DragDropManagerClientScriptManager m_ssmScriptManager = null;
        #endregion

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public DragDropManager()
        {
            
        }

        #region   "PROPERTIES"

        /// <summary>
        /// User-specified ID of client script object.
        /// </summary>
        [
        Category("Behavior"),
        Description("User-specified ID of client script object."),
        Browsable(true),
        Bindable(true),
        DefaultValue(DragDropManagerDefaults.ClientObjectID)
        ]
        public string ClientObjectID
        {
            get
            {
                return (string) GetViewStateValue( EViewStateKeys.ClientObjectID);
            }
            set
            {
                // Null or empty input is stored as empty, which equals the default, so no view
                // state entry is kept.
                string sVal = Utilities.IsStringEmpty(value) ? string.Empty : value.Trim();
                SetViewStateValue( EViewStateKeys.ClientObjectID, sVal);
            }
        }

        /// <summary>
        /// Folder path where control script resources are stored.
        /// </summary>
        [
        Category("Resources"),
        Description("Folder path where control script resources are stored."),
        Browsable(true),
        Bindable(true),
        DefaultValue(DragDropManagerDefaults.ScriptFilesPath)
        ]
        public string ScriptFilesPath
        {
            get
            {
                object oValue = GetViewStateValue(EViewStateKeys.ScriptFilesPath);
                return (string) oValue;
            }
            set
            {
                string sVal = Utilities.IsStringEmpty(value) ? string.Empty : value.Trim();
                SetViewStateValue(EViewStateKeys.ScriptFilesPath, sVal);
            }
        }

        /// <summary>
        /// Client-side function to call on dragging element start drag.
        /// </summary>
        [
        Category("Action"),
        Description("Client-side function to call on dragging element start drag."),
        Browsable(true),
        Bindable(true),
        DefaultValue(DragDropManagerDefaults.ClientSideOnDragStart)
        ]
        public string ClientSideOnDragStart
        {
            get
            {
                object oValue = GetViewStateValue(EViewStateKeys.ClientSideOnDragStart);
                return (string) oValue;
            }
            set
            {
                SetViewStateValue(EViewStateKeys.ClientSideOnDragStart, value);
            }
        }

        /// <summary>
        /// Client-side function to call on dragging element on drag.
        /// </summary>
        [
        Category("Action"),
        Description("Client-side function to call on dragging element on drag."),
        Browsable(true),
        Bindable(true),
        DefaultValue(DragDropManagerDefaults.ClientSideOnDrag)
        ]
        public string ClientSideOnDrag
        {
            get
            {
                object oValue = GetViewStateValue(EViewStateKeys.ClientSideOnDrag);
                return (string) oValue;
            }
            set
            {
                SetViewStateValue(EViewStateKeys.ClientSideOnDrag, value);
            }
        }

        /// <summary>
        /// Client-side function to call on dragging element end drag.
        /// </summary>
        [
        Category("Action"),
        Description("Client-side function to call on dragging element end drag."),
        Browsable(true),
        Bindable(true),
        DefaultValue(DragDropManagerDefaults.ClientSideOnDragEnd)
        ]
        public string ClientSideOnDragEnd
        {
            get
            {
                object oValue = GetViewStateValue(EViewStateKeys.ClientSideOnDragEnd);
                return (string) oValue;
            }
            set
            {
                SetViewStateValue(EViewStateKeys.ClientSideOnDragEnd, value);
            }
        }

        /// <summary>
        /// Whether to perform a postback (and fire the server-side OnDrop event), when this dragging element is droped.
        /// </summary>
        [
        Category("Behavior"),
        Description("Whether to perform a postback (and fire the server-side OnDrop event), when this dragging element is droped."),
        Browsable(true),
        Bindable(true),
        DefaultValue(DragDropManagerDefaults.AutoPostBackOnDrop)
        ]
        public bool AutoPostBackOnDrop
        {
            get
            {
                object oValue = GetViewStateValue(EViewStateKeys.AutoPostBackOnDrop);
                // The unboxing cast relies on the default array holding a bool at this index.
                return (bool) oValue;
            }
            set
            {
                SetViewStateValue(EViewStateKeys.AutoPostBackOnDrop, value);
            }
        }

        /// <summary>
        /// A comma-delimited list of IDs objects to Expand/Collapse for this Snap.
        /// </summary>
        [
        Category("Behavior"),
        Description("A comma-delimited list of IDs objects to Expand/Collapse for this Snap."),
        Browsable(true),
        Bindable(true),
        DefaultValue(DragDropManagerDefaults.DragElementIDs)
        ]
        public string DragElementIDs
        {
            get
            {
                object oValue = GetViewStateValue(EViewStateKeys.DragElementIDs);
                return (string) oValue;
            }
            set
            {
                SetViewStateValue(EViewStateKeys.DragElementIDs, value);
            }
        }


        /// <summary>
        /// The style to use for dragging.
        /// </summary>
        [
        Category("Behavior"),
        Description("The style to use for dragging."),
        Browsable(true),
        Bindable(true),
        DefaultValue(DragDropManagerDefaults.DraggingStyle)
        ]
        public DraggingStyleType DraggingStyle
        {
            get
            {
                object oValue = GetViewStateValue(EViewStateKeys.DraggingStyle);
                // The unboxing cast relies on the default array holding a DraggingStyleType at
                // this index.
                return (DraggingStyleType) oValue;
            }
            set
            {
                SetViewStateValue( EViewStateKeys.DraggingStyle, value);
            }
        }
        #endregion properties

        #region Internal Properties

        /// <summary>
        /// internal property to ease control rendering.
        /// </summary>
        internal DragDropManagerClientScriptManager ClientScriptManager
        {
            get
            {
                // Created on first use with the ClientObjectID current at that moment; changing
                // ClientObjectID later does not update this instance.
                if (m_ssmScriptManager == null)
                {
                    m_ssmScriptManager = new DragDropManagerClientScriptManager(ID, ClientID, ClientObjectID);
                }
                return m_ssmScriptManager;
            }
        }
        #endregion

        #region overriden methods from Web Controls
        protected override void OnInit(System.EventArgs e)
        {
            // ensure we have a values for UniqueID and full name from within the
            // page to make the naming container lookup more efficient.
            if (this.Page != null)
                this.Page.GetPostBackEventReference(this);

            base.OnInit(e);
        }
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Span;
            }
        }
        protected override void OnPreRender(EventArgs e)
        {
            EnsureRenderingContext();

            // setup the resource folder path to take into account 
            // even internal resources
            m_prcContext.WebResources.SetResourceOutputPath(
                Syncfusion.Web.UI.WebControls.Tools.Common.EResourceFileType.Scripts, ScriptFilesPath);

            // Scripts must be registered before FlushRegistrationData, or this control's script
            // set would be lost.
            BuildScriptElements(m_prcContext);
            // postback perfomance optimization: script elements needed by this control
            // have already been registered during the previous OnPreRender() call,
            // so tell the resource manager it may remove them from its registration tables.
            m_prcContext.WebResources.FlushRegistrationData();

            base.OnPreRender(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // update the script object data
            SetupScriptObjectData();

            EnsureRenderingContext();
            m_prcContext.WebResources.RegisterStartupScript(
                this,
                Syncfusion.Web.UI.WebControls.Tools.Common.WebResourceManager.GenerateKeyUniqueID( ClientID),
                ClientScriptManager.ControlConstructionCode);

            SetupDragDropManagerAttribute();

            base.Render( writer);
        }

        private void SetupDragDropManagerAttribute()
        {
            if (!Utilities.IsDesignTime() )
            {
                // Rendering the UniqueID as the name lets the client post back to this control;
                // this is skipped at design time because there is no page request.
                HtmlGenericControlEx.SetName(this, UniqueID);
            }
        }

        /// <summary>
        /// Here we are raising the dropevent during postback.
        /// </summary>
        /// <param name="eventArgument">eventArgument consists of a single string</param>
        void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
        {
            //parms now:
            //  fully resolved name of dragging element
            //  position index
            //  index cycle count
            //these are separated by a space

            string   sDraggingID;
            int       iPosIndex,iIndexCycleCount;     
            // Expects exactly three space-separated parts: element ID, position index and cycle
            // count. Fewer parts throw IndexOutOfRange, and non-numeric indices throw
            // FormatException, so an element ID containing a space shifts every field.
            string[] sArgs = eventArgument.Split(c_cEventArgumentSeparator);
            sDraggingID = sArgs[0];
            iPosIndex  = int.Parse(sArgs[1]);   
            iIndexCycleCount   = int.Parse(sArgs[2]);        
            DropEventArgs _e =  new DropEventArgs(this, sDraggingID, iPosIndex, iIndexCycleCount);

            /*  call onDrop now if it's handled*/
            OnDrop(_e);
        }
        #endregion

        private object GetViewStateValue(EViewStateKeys eKey)
        {
            object oValue = ViewState[ eKey.ToString() ];
            if( oValue == null)
            {
                // The enum value is used as the array index, so Max or an added key with no
                // default throws.
                object oDefaultValue = c_aoDefautValues[(int)eKey];
                oValue = oDefaultValue;
            }
            return oValue;
        }

        private void SetViewStateValue(EViewStateKeys eKey, object oValue) 
        {
            object oDefaultValue = c_aoDefautValues[(int) eKey];
            // Default or null values clear the entry, keeping view state small and letting later
            // changes to the defaults take effect.
            bool bIsDefaultValue = oValue != null && oValue.Equals( oDefaultValue);
            if (oValue != null && !bIsDefaultValue)
            {
                ViewState[ eKey.ToString() ] = oValue;
            }
            else
            {
                ViewState[ eKey.ToString() ] = null;
            }
        }

        private void EnsureRenderingContext()
        {
            // Created once per instance and shared by OnPreRender and Render.
            if (m_prcContext == null)
            {
                // Establish Web resource management and output control for this control instance:
                Syncfusion.Web.UI.WebControls.Tools.Common.WebResourceManager wrmResources = new DragDropManagerWebResourceManager(Page);

                // Setup rendering-lifetime specific members:
                m_prcContext = new PreRenderingContext(Page, wrmResources);
            }
        }

        private void BuildScriptElements(PreRenderingContext prcContext)
        {
            // The cast works only because EnsureRenderingContext always builds a
            // DragDropManagerWebResourceManager.
            DragDropManagerWebResourceManager wrmResources = (prcContext.WebResources as DragDropManagerWebResourceManager);
            wrmResources.RegisterNeededCommonScriptSet();
            wrmResources.RegisterClientScriptResource(c_sDefaultScriptDragDropMgrLink,
                Syncfusion.Web.UI.WebControls.Tools.Common.EResourceScope.EmbeddedSpecific);
        }

        /// <summary>
        /// Gets all the Scripting object data and assures the object instance.
        /// </summary>
        private void SetupScriptObjectData()
        {
            ClientScriptManager.SetupRenderingData(this);

            SetupDragElements();
        }

        /// <summary>
        /// Process the DragElementIDs property to resolve the final client names of the controls and push them to the
        /// controlecript instance.
        /// </summary>
        private void SetupDragElements()
        {
            string     strAllDrags = DragElementIDs;
            char[] achSeparator = { ',' };
            // Empty entries such as those from ",," or trailing commas are skipped below.
            string[] asDragElementIds = strAllDrags.Split(achSeparator);
            string sID;
            Control  objControl;
            foreach (string sRawID in asDragElementIds)
            {
                sID = sRawID.Trim();
                if (!Utilities.IsStringEmpty(sID))
                {
                    // IDs are resolved within this control's naming container; when no control is
                    // found, the raw ID is sent as given, so plain HTML element IDs also work.
                    objControl = NamingContainer.FindControl(sID);
                    if (objControl != null)
                    {
                        sID = objControl.ClientID;
                    }
                    ClientScriptManager.SetupDragElementIDs(sID);
                }
            }
        }
    }
}
