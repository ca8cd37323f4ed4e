using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Syncfusion.Web.UI.WebControls
{
	/// <summary>
	/// Identifies default values for <see cref="CallbackDataBoundControl"/> class.
	/// </summary>
	public class CallbackControlEnablerDefaults
	{
        /// <summary>
        /// The default value of "__SFControlCollection"
        /// </summary>
        public const string ControlCollectionObjectId = "__SFControlCollection";

        /// <summary>
        /// The default value of "SFCallBackControl_OnCallback"
        /// </summary>
        public const string ScriptCallbackHandlerMethod = "SFCallBackControl_OnCallback";

        /// <summary>
        /// The default value of ShowLoadingIndicatorOnCallback
        /// </summary>
        public const bool ShowLoadingIndicatorOnCallback = false;

		/// <summary>
		/// The default value of BeforeCallbackScript
		/// </summary>
		public const string BeforeCallbackScript = "";

		/// <summary>
		/// The default value of AfterCallbackScript
		/// </summary>
		public const string AfterCallbackScript = "";

		/// <summary>
		/// The default value of BeforeCallbackResponseProcessingScript
		/// </summary>
		public const string BeforeCallbackResponseProcessingScript = "";

		/// <summary>
		/// The default value of AfterCallbackResponseProcessedScript
		/// </summary>
		public const string AfterCallbackResponseProcessedScript = "";

		/// <summary>
		/// The default value of AfterCallbackResponseScriptInternal
		/// </summary>
		public const string AfterCallbackResponseScriptInternal = "";

		/// <summary>
		/// The default value of Tag
		/// </summary>
		public const object Tag = null;

		/// <summary>
		/// The default value of EnablePostbacks
		/// </summary>
		public const bool EnablePostbacks = true;

		/// <summary>
		/// The default value of EnableCallbacks
		/// </summary>
		public const bool EnableCallbacks = true;

		/// <summary>
		/// The default value of EnableXHTML
		/// </summary>
		public const bool EnableXHTML = false;

		/// <summary>
		/// The default value of ShowWaitingPopupOnCallback
		/// </summary>
		public const bool ShowWaitingPopupOnCallback = false;

		/// <summary>
		/// The default value of DisableOnCallbackElementID 
		/// </summary>
		public const string DisableOnCallbackElementID = "";

		/// <summary>
		/// The default value of WaitingPopupText 
		/// </summary>
		public const string WaitingPopupText = "Waiting...";

		/// <summary>
		/// The default value of LoadingIndicatorText 
		/// </summary>
		public const string LoadingIndicatorText = "Loading...";

		/// <summary>
		/// The default value of WaitingPopupCancelButtonText 
		/// </summary>
		public const string WaitingPopupCancelButtonText = "Cancel";

		/// <summary>
		/// The default value of WaitingTextCellCssClass 
		/// </summary>
		public const string WaitingTextCellCssClass = "TextCell";

		/// <summary>
		/// The default value of WaitingImgCellCssClass 
		/// </summary>
		public const string WaitingImgCellCssClass = "ImgCell";

		/// <summary>
		/// The default value of WaitingCancelButtonCellCssClass 
		/// </summary>
		public const string WaitingCancelButtonCellCssClass = "ButtonCell";

		/// <summary>
		/// The default value of DisabledBackgroundColorStr
		/// </summary>
		public const string DisabledBackgroundColorStr = "";

		/// <summary>
		/// The default value of DisableBackgroundColor
		/// </summary>
		public static readonly System.Drawing.Color DisableBackgroundColor = System.Drawing.Color.Empty;

		/// <summary>
		/// The default value of TimeSpan
		/// </summary>
		public const int TimeSpan = 0;

		/// <summary>
		/// The default value of the waiting popup auto format.
		/// </summary>
		public const string AutoFormatDefault = "Default";

		/// <summary>
        /// The default value of <see cref="CallbackControlEnablerDefaults.StatusBarText"/>
		/// </summary>
        public static readonly string StatusBarText = Syncfusion.Web.UI.WebControls.Shared.Localization.SR.GetString("CallbackRefreshText");

		/// <summary>
		/// The default value of the right to left setting.
		/// </summary>
		public const Syncfusion.Web.UI.WebControls.Shared.RightToLeft RightToLeft_Default = Syncfusion.Web.UI.WebControls.Shared.RightToLeft.No;
        
        /// <summary>
        /// The default value of <see cref="CallbackLoadingIndicator.HideOuterDiv"/>
        /// </summary>
        protected internal const bool HideOuterDiv = false;

        /// <summary>
        /// The default value of <see cref="CallbackLoadingIndicator.SetNameAttribute"/>
        /// </summary>
        protected internal const bool SetNameAttribute = false;
    }

	/// <summary>
	/// Base class for all SFCallbackableControls, which are based on <see cref="DataBoundControl"/>.
	/// </summary>
	/// <remarks>
	/// In order for your control to support callbacks, you must do the following which is the
	/// same for implementors of <see cref="CallbackWebControl"/>:
    /// In your constructor, instantiate the CallbackEnabler.  Call base(clientObjectPrefix, 
    /// scriptCallbackHandlerMethod). The clientObjectPrefix allows callback scripts to
    /// call a particular page/user control's instance of an object generated for a particular
    /// control.  The scriptCallbackhandlerMethod is the javascript function which performs
    /// the callback via Page.GetCallbackScript(argument, clientCallbackHandlerMethod, context)
    /// Your class must implement the ICallbackEventHandler interface.  RaiseCallbackEvent
    /// must parse out the arguments.  At SavingViewstate write the CallbackArgs.  At 
    /// LoadingViewstate, perform the requested callback by calling RefreshControl
    /// Your control may then use the CallbackEnabler.IsCallback >> PROPERTY to determine 
    /// how to update your output during PreRender (ASP.NET 1.0/1.1 workaround).
    /// seealso ASP.NET bugid 51170
	/// </remarks>
	public abstract class CallbackDataBoundControl : System.Web.UI.WebControls.DataBoundControl,
        ISFCallbackControl, System.Web.UI.ICallbackEventHandler, IScriptProviderService,
        ISFCallbackControlOptional, ICallbackResourceProvider
	{
		/// <summary>
		/// Created once in the constructor and never replaced, so every property below that
		/// delegates to it reads and writes one shared callback state for the life of the control.
		/// </summary>
		private CallbackControlEnabler m_cceCallbackEnabler;

        /// <summary>
        /// Get the closest type from the client framework (e.g. "JGDataGridObject").
        /// </summary>
        /// <returns></returns>
        protected abstract string GetClientInstanceTypeName();
                
        /// <summary>
        /// Get script to set all changed public properties of the associated client control object.
        /// </summary>
        /// <returns>JS Script</returns>
        protected abstract string GetClientObjectPropertySettingScript();

        /// <summary>
		/// Constructs an instance of type CallbackDataBoundControl
		/// </summary>
		/// <param name="clientObjectPrefix"></param>
		/// <param name="scriptCallbackHandlerMethod"></param>
		protected CallbackDataBoundControl( string clientObjectPrefix, string scriptCallbackHandlerMethod )
		{
			// The enabler is built before any property is touched, because even the
			// ViewState-backed getters run through CallbackEnabler and would otherwise hit a null
			// field.
			m_cceCallbackEnabler = new CallbackControlEnabler( this, scriptCallbackHandlerMethod );
			// A null prefix keeps whatever ClientObjectPrefix the enabler chose for itself; only a
			// non-null value, including an empty string, overrides it.
			if( clientObjectPrefix != null )
				m_cceCallbackEnabler.ClientObjectPrefix = clientObjectPrefix;
		}

		#region Public Properties

        /// <summary>
        /// Specifies custom alternative unique identifier in client-side script.
        /// </summary>
		[
		Category( "Behavior" ),
		Description("Allows to specify custom client script object identifier."),
        DefaultValue("")
		]
		public string ClientObjectId
		{
			get
			{
				// An unset key reads back as null, so the getter maps that to an empty string;
				// callers such as GetActualClientObjectId then treat empty as "use the generated
				// id".
				object o = ViewState[ "ClientObjectId" ];
                string s = ( o != null ) ? (string) o : string.Empty;
				return s;
			}
			set
			{
				ViewState[ "ClientObjectId" ] = value;
			}
		}

		/// <summary>
		/// gets or sets whether functionality should be dropped to run in Partial Trust.  
		/// </summary>
		/// <remarks>
		/// This functionality requires Reflection which cannot participate in DataBinding.  Of note is 
		/// that databinding assigned via the DataBinding Infrastructure is with <see cref="System.Web.UI.Page.Eval(string)"/>
		/// and
		/// <see cref="System.Web.UI.DataBinder.Eval(object,string)"/>
		/// </remarks>
		[
		DefaultValue(false),
		Description("Set this to true when running in partial trust. Default is false. See class reference for more info.")
		]
		public virtual bool DeprecateFunctionalityToRunInPartialTrust
		{
			get
			{
				// The key is stored only while the value is true, so a missing key means false and
				// the default adds nothing to view state.
				object o = ViewState[ "DepFuncPartTrust" ];
				bool b = ( o != null ) ? (bool) o : false;
				return b;
			}
			set
			{
				// Setting false removes the key instead of storing false, which keeps the
				// serialized view state smaller and makes the absence of the key the only
				// representation of false.
				if( !value )
					ViewState.Remove( "DepFuncPartTrust" );
				else
					ViewState[ "DepFuncPartTrust" ] = value;
			}
		}

		/// <summary>
		/// Get or set a value whether control rendering in XHTML mode
		/// </summary>
		[
		Category( "Behavior" ),
		Description("Specifies whether control rendering in XHTML mode"),
		DefaultValue( false )
		]
		public virtual bool EnableXHTML
		{
			get
			{
				return CallbackEnabler.EnableXHTML;
			}
			set
			{
				CallbackEnabler.EnableXHTML = value;
			}
		}

		/// <summary>
		/// Specifies whether control refresh operations should be performed via callbacks or postbacks.
		/// </summary>
		[
		Category( "Behavior" ),
		Description( "Specifies whether control refresh operations should be performed via callbacks or postbacks." ),
		DefaultValue( true )
		]
		public virtual bool EnableCallbacks
		{
			get
			{
				return CallbackEnabler.EnableCallbacks;
			}
			set
			{
				// Callbacks can be turned on only while XHTML mode is off; any assignment made
				// while EnableXHTML is true stores false. Setting EnableXHTML after
				// EnableCallbacks does not revisit this, so the order of the two assignments
				// matters.
				if( !EnableXHTML && value )
					CallbackEnabler.EnableCallbacks = value;
				else
					CallbackEnabler.EnableCallbacks = false;
			}
		}

		/// <summary>
		/// Specifies that control refresh operations should be performed via postbacks.
		/// EnableCallbacks should then be set to false.
		/// </summary>
		[
		Category( "Behavior" ),
		Description( "Specifies that control refresh operations should be performed via postbacks. EnableCallbacks should then be set to false." ),
		DefaultValue( true )
		]
		public virtual bool EnablePostbacks
		{
			get
			{
				return CallbackEnabler.EnablePostbacks;
			}
			set
			{
				CallbackEnabler.EnablePostbacks = value;
			}
		}

		/// <summary>
        /// Returns the state of whether callback or postback is being performed.
		/// </summary>
        protected CallbackControlEnabler CallbackEnabler
		{
			get
			{
				return m_cceCallbackEnabler;
			}
		}

		#endregion

		#region Properties passed through the CallbackEnabler

		/// <summary>
		/// Allows attaching of arbitrary object to this control.
		/// </summary>
		[
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
        Browsable(false),
		Description( "Lets you attach any object to this control's view state." )
		]
		public object Tag
		{
			get
			{
				return CallbackEnabler.Tag;
			}
			set
			{
				CallbackEnabler.Tag = value;
			}
		}

		/// <summary>
		/// Script that will be executed before callback
		/// </summary>
		[
		DefaultValue( CallbackControlEnablerDefaults.BeforeCallbackScript ),
		Description( "Specifies the script that will be executed before a callback request is sent to the server.")
		]
		public string BeforeCallbackScript
		{
			get
			{
				return CallbackEnabler.BeforeCallbackScript;
			}
			set
			{
				CallbackEnabler.BeforeCallbackScript = value;
			}
		}

		/// <summary>
		/// Script that will be executed after callback
		/// </summary>
		[
		DefaultValue( CallbackControlEnablerDefaults.AfterCallbackScript ),
		Description( "Specifies the script that will be executed after a callback request is sent to the server.")
		]
		public string AfterCallbackScript  
		{
			get
			{
				return CallbackEnabler.AfterCallbackScript;
			}
			set
			{
				CallbackEnabler.AfterCallbackScript = value;
			}
		}

		/// <summary>
		/// Script that will be executed before the callback result is returned by server
		/// </summary>
		[
		DefaultValue( CallbackControlEnablerDefaults.AfterCallbackResponseProcessedScript ),
		Description( "Specifies the script that will be executed before the callback result gets processed."
		)]
		public string BeforeCallbackResponseProcessingScript
		{
			get
			{
				return CallbackEnabler.BeforeCallbackResponseProcessingScript;
			}
			set
			{
				CallbackEnabler.BeforeCallbackResponseProcessingScript = value;
			}
		}

		/// <summary>
		/// Script that will be executed after the callback result is returned by server
		/// </summary>
		[
		DefaultValue( CallbackControlEnablerDefaults.AfterCallbackResponseProcessedScript ),
		Description( "Specifies the script that will be executed after the callback result gets processed." )
		]
		public string AfterCallbackResponseProcessedScript
		{
			get
			{
				return CallbackEnabler.AfterCallbackResponseProcessedScript;
			}
			set
			{
				CallbackEnabler.AfterCallbackResponseProcessedScript = value;
			}
		}

		/// <summary>
		/// Gets or sets the text--if any--that is shown in the Internet Explorer status bar 
		/// when the control is refreshing.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This facility only works in  Microsoft Internet Explorer because javascript window.status window status bar
		/// assignment is not supported by anything else.  Please do not force users to enable this behavior and offer
		/// them the functionality matched with their browser hence the term designtime behavior.  Users should not
		/// have to decide their browser based on control functionality.
		/// </para>
		/// </remarks>
		[
        Category("Appearance"),
        Bindable(true),
        Description( "Gets/sets the text shown in the status bar of the browser during callbacks." )
		]
		public string StatusBarText
		{
			get
			{
				return CallbackEnabler.StatusBarText;
			}
			set
			{
				CallbackEnabler.StatusBarText = value;
			}
		}
        
		/// <summary>
		/// Internal just like ISE, .NET designer's calls into ShouldSerializeXXX methods by reflection
		/// </summary>
		/// <returns>true if need to serialize, false otherwise</returns>
		private bool ShouldSerializeStatusBarText()
		{
			// The designer persists StatusBarText only when it differs from the localized default,
			// so a page that never changed it keeps following the resource string.
			return StatusBarText != CallbackControlEnablerDefaults.StatusBarText;
		}

		#endregion

		#region "State Delegation Properties"

		/// <summary>
		/// Gets whether the CallbackEnabler is saving viewstate/is loaded
		/// </summary>
        protected bool SavingViewState
		{
			get
			{
				return CallbackEnabler.SavingViewState;
			}
		}

		/// <summary>
		/// Gets whether the CallbackEnabler is loading viewstate/is loaded
		/// </summary>
        protected bool LoadingViewState
		{
			get
			{
				return CallbackEnabler.LoadingViewState;
			}
		}

		#endregion

		#region CallbackEnabler Delegation Support

        /// <summary>
        /// Gets the callback result, in "length|value" format.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetCallbackResult()
		{
			// Returns the result in "length|value" form; CallbackMultiplexer concatenates these
			// per control, so the prefix must stay in step with the value.
			return CallbackEnabler.GetCallbackResult();
		}

		/// <summary>
		/// Is called on the server by javascript callback mechanism via the __doCallback javascript method.
		/// </summary>
		/// <param name="eventArgument"></param>
        /// <seealso cref="System.Web.UI.ICallbackEventHandler.RaiseCallbackEvent(string)"/>
        protected virtual void RaiseCallbackEvent(string eventArgument)
		{
			CallbackEnabler.RaiseCallbackEvent( eventArgument );
		}

        protected virtual string GetCallbackResultText()
		{
			return CallbackEnabler.GetCallbackResultText();
		}

		/// <summary>
		/// Gets the script that would be returned in xmlhttprequest for control's callback request.
		/// </summary>
        /// <returns>The script text to be returned in the xmlhttprequest.response pertaining to the request
        /// object's latest RaiseCallbackEvent requests.</returns>
		protected virtual string GetCallbackResultScript()
		{
			return CallbackEnabler.GetCallbackResultScript();
		}

		#endregion

        #region ISFCallbackControl support

        /// <summary>
		/// Determines whether the UpdatePanel will run RemderContents 
		/// within the CallbackHandler.Download method.
		/// </summary>
		/// <value>
		///	<list type="table">
		///		<listheader><term>Value</term><description>Description</description></listheader>
		///		<item>
		///			<term>true (default)</term>
		///			<description>
		///			Generates Javascript in <see cref="ISFCallbackControl.CallbackEnabler"/> 
		///			that will replace the contents of this controls' element.
		///			</description>
		///		</item>
		///		<item>
		///			<term>false</term>
		///			<description>
		///			Generation of this Javascript is up to the controld designer.
		///			</description>
		///		</item>
		///	</list>
		/// </value>
        protected virtual bool RefreshNeedsScript
		{
			get
			{
				return true;
			}
		}

        #endregion

        #region Overridden ases of UserControl to support CallbackEnabler

        /// <summary>
        /// Overriden to instantiate and save behavior storage mechanism.
        /// </summary>
        /// <param name="savedState"></param>
        protected override void LoadViewState(object savedState)
		{
			// View state goes through the enabler only when callbacks are supported, recursive
			// saving is allowed and the enabler is not already loading. The LoadingViewState check
			// stops the enabler from re-entering this override when it calls back into the
			// control, which would otherwise recurse.
			if( CallbackEnabler.IsCallbackSupportAvailable &&
				CallbackEnabler.IsRecursiveViewStateSaveAllowed &&
                !LoadingViewState)
				CallbackEnabler.LoadViewState( savedState );
			else
				base.LoadViewState( savedState );
		}

		/// <summary>
		/// Overriden to instantiate and save behavior storage mechanism.
		/// </summary>
		/// <returns></returns>
		protected override object SaveViewState()
		{
			// Mirrors LoadViewState: the SavingViewState check lets the enabler call back into
			// this control and reach base.SaveViewState instead of recursing. Load and save must
			// take the same branch, or the saved object will not match what is loaded.
			if( CallbackEnabler.IsCallbackSupportAvailable &&
				CallbackEnabler.IsRecursiveViewStateSaveAllowed &&
                !SavingViewState)
				return CallbackEnabler.SaveViewState();
			else
				return base.SaveViewState();
		}

		/// <summary>
		/// Overriden to perform setup and teardown of Physical State associated with current callback.
		/// </summary>
        protected override void CreateChildControls()
		{
			// The base children are created first so the enabler's own setup sees them. In XHTML
			// mode the enabler is skipped entirely here and in OnLoad, OnPreRender and Render.
			base.CreateChildControls();
			if( !EnableXHTML )
				CallbackEnabler.CreateChildControls();
		}

		/// <summary>
		/// Overriden to perform setup and teardown of Physical State associated with current callback.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad( System.EventArgs e )
		{
			base.OnLoad( e );
			if( !EnableXHTML )
				CallbackEnabler.OnControlLoad();
		}
		/// <summary>
		/// Overriden to perform setup and teardown of Physical State associated with current callback.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender( System.EventArgs e )
		{ 
			base.OnPreRender( e );
			if( !EnableXHTML )
				CallbackEnabler.OnPreRender( e );
		}

        /// <summary>
        /// Overriden to perform drawing operations (both during callback and during non-callback situations).
        /// </summary>
        /// <param name="writer"></param>
        protected override void Render(HtmlTextWriter writer)
        {
            // Outside XHTML mode rendering is left to the enabler, which draws both callback and
            // normal output. In XHTML mode base.Render draws the control instead.
            if (!EnableXHTML)
                CallbackEnabler.Render(writer);
            else
                base.Render(writer);
        }

        #endregion

        #region ISFCallbackControl explicit implementations

        bool ISFCallbackControl.IsReflectionPermissionAvailable
        {
            get
            {
                // Reflection is reported as available unless the control was told to drop features
                // for partial trust.
                return !DeprecateFunctionalityToRunInPartialTrust;
            }
        }

        StateBag ISFCallbackControl.GetViewState()
        {
            return this.ViewState;
        }

        void ISFCallbackControl.EnsureChildControls()
        {
            this.EnsureChildControls();
        }

        void ISFCallbackControl.RenderContents(HtmlTextWriter w)
        {
            this.RenderContents(w);
        }

        System.Web.HttpContext ISFCallbackControl.Context
        {
            get { return this.Context; }
        }

        /// <summary>
        /// Gets the callback args to synchronize ('downstream') the Viewstate storage object (and the Physical State it reflects...)
        /// This is appended as an argument to the callback/javascript CallbackResponse functions
        /// on the server.
        /// </summary>
        public string CallbackArgs
        {
            get { return CallbackEnabler.CallbackArgs; }
        }

        #endregion

        #region IScriptProviderService implementation

        bool IScriptProviderService.RefreshNeedsScript
        {
            get { return this.RefreshNeedsScript; }
        }

        string IScriptProviderService.GetCallbackResultScript()
        {
            return GetCallbackResultScript();
        }
        #endregion

        #region ISFCallbackControl explicit implementations

        /// <summary>
        /// Always true.
        /// </summary>
        bool ISFCallbackControl.RequiresOuterDivLogic
        {
            // The callback helper always wraps this control in its outer element; derived controls
            // cannot opt out through this interface.
            get { return true; }
        }

        string ISFCallbackControl.GetClientInstanceTypeName()
        {
            return GetClientInstanceTypeName();
        }

        string ISFCallbackControl.ClientObjectId
        {
            get { return GetActualClientObjectId(); }
        }

        string ISFCallbackControl.GetClientObjectPropertySettingScript()
        {
            return GetClientObjectPropertySettingScript();
        }

        string ISFCallbackControl.GetCallbackResultText()
        {
            return GetCallbackResultText();
        }

        char ISFCallbackControl.IdSeparator
        {
            get { return this.IdSeparator; }
        }

        CallbackControlEnabler ISFCallbackControl.CallbackEnabler
        {
            get { return CallbackEnabler; }
        }

        #endregion

        #region ICallbackEventHandler explicit implementations

        string System.Web.UI.ICallbackEventHandler.GetCallbackResult()
        {
            return GetCallbackResult();
        }

        void System.Web.UI.ICallbackEventHandler.RaiseCallbackEvent(string eventArgument)
        {
            RaiseCallbackEvent(eventArgument);
        }

        #endregion

        #region ICallbackResourceProvider

        void ICallbackResourceProvider.RegisterResourceFiles()
        {
            RegisterResourceFiles();
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Virtual method for registering embedded resource files.
        /// </summary>
        protected virtual void RegisterResourceFiles()
        {
        }

        /// <summary>
        /// Determines which client object ID to use. If ClientObjectId is an empty string or null is returned,
        /// then the (typically autogenerated) unique client object ID for this control instance will
        /// be used.
        /// </summary>
        /// <returns>an ID</returns>
        protected string GetActualClientObjectId()
        {
            string s = this.ClientObjectId;
            // Both null and empty fall back to the enabler's generated id, so clearing
            // ClientObjectId returns the control to its default client object.
            if (Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty(s))
                s = this.CallbackEnabler.DefaultClientObjectId;
            return s;
        }

        /// <summary>
        /// Determines whether the control should render its instance creation script.
        /// </summary>
        /// <returns>True, if the client instance should be created, false otherwise.</returns>
        protected bool DetermineRenderClientScript()
        {
            return CallbackEnabler.DetermineRenderClientScript();
        }

        #endregion
    }
}
