using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Security;

namespace Syncfusion.Web.UI.WebControls
{
	/// <summary>
	/// Base class for all SFCallbackableControls, which are based on <see cref="WebControl"/>.
	/// </summary>
	/// <remarks>
	/// In order for your control to support callbacks, you must do the following which is the
	/// same for implementors of <see cref="CallbackDataBoundControl"/>:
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
	public abstract class CallbackWebControl : WebControl , ISFCallbackControl, System.Web.UI.ICallbackEventHandler, IScriptProviderService, ISFCallbackControlOptional, ICallbackResourceProvider
	{
		/// <summary>
		/// Created once in the constructor and never replaced; all delegated properties and
		/// lifecycle steps share this one enabler.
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
		#region Construction/Destruction

		/// <summary>
		/// Constructs an instance of type CallbackWebControl
		/// </summary>
		/// <param name="clientObjectPrefix"></param>
		/// <param name="scriptCallbackHandlerMethod"></param>
		protected CallbackWebControl( string clientObjectPrefix, string scriptCallbackHandlerMethod )
		{
			// The enabler must exist before any property is used, because the delegating
			// properties would dereference a null field.
			m_cceCallbackEnabler = new CallbackControlEnabler( this, scriptCallbackHandlerMethod );
			// A null prefix leaves the enabler's own ClientObjectPrefix untouched;
			// CallbackMultiplexer passes null here.
			if( clientObjectPrefix != null )
				m_cceCallbackEnabler.ClientObjectPrefix = clientObjectPrefix;
		}

		/// <summary>
		/// Constructs an instance whose callback answers the default client method handles.
		/// </summary>
		/// <param name="clientObjectPrefix"></param>
		protected CallbackWebControl( string clientObjectPrefix )
			: this( clientObjectPrefix, CallbackControlEnablerDefaults.ScriptCallbackHandlerMethod )
		{
		}

		#endregion

        #region Public properties

        /// <summary>
        /// Specifies custom client-side identifier for this control instance.
        /// </summary>
		[
		Category( "Behavior" ),
        Obsolete("Syncfusion Callback control and its features have been deprecated. Please use the ASP.NET AJAX UpdatePanel instead."),
        DefaultValue(""),
        Bindable(true),
        Browsable(false),
		Description("User-specified ID of client script object.")
		]
        public virtual string ClientObjectId
        {
            get
            {
                // A missing key reads back as an empty string, which GetActualClientObjectId
                // treats as a request for the generated id.
                object o = ViewState["ClientObjectId"];
                string s = (o != null) ? (string)o : string.Empty;
                return s;
            }
            set
            {
                ViewState["ClientObjectId"] = value;
            }
        }

		/// <summary>
		/// gets or sets whether functionality should be dropped to run in Partial Trust.  
		/// </summary>
		/// <remarks>
		/// This functionality requires Reflection which cannot participate in DataBinding.  Of note is 
		/// that databinding assigned via the DataBinding Infrastructure is with <see cref="Page.Eval(string)"/>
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
				object o = ViewState[ "DepFuncPartTrust" ];
				bool b = ( o != null ) ? (bool) o : false;
				return b;
			}
			set
			{
				// False is stored by removing the key, so only true ever appears in view state and
				// a missing key reads as false.
				if( !value )
					ViewState.Remove( "DepFuncPartTrust" );
				else
					ViewState[ "DepFuncPartTrust" ] = value;
			}
		}
		/// <summary>
		/// Specifies whether control refresh operations should be performed via callbacks or postbacks.
		/// </summary>
		[
        Obsolete("Syncfusion Callback control and its features have been deprecated. Please use the ASP.NET AJAX UpdatePanel instead."),
		Category( "Behavior" ),
		Browsable( false ),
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
				// This class stores the value as given; the CallbackDataBoundControl variant
				// instead forces false while EnableXHTML is set.
				CallbackEnabler.EnableCallbacks = value;
			}
		}

		/// <summary>
		/// Specifies that control refresh operations should be performed via postbacks.
		/// EnableCallbacks should then be set to false.
		/// </summary>
		[
        Obsolete("Syncfusion Callback control and its features have been deprecated. Please use the ASP.NET AJAX UpdatePanel instead."),
		Category( "Behavior" ),
		Browsable( false ),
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
        /// Specifies whether control refresh operations should be performed via XHTML modes
        /// </summary>
		[
        Browsable(false),		
		Category( "Behavior" ),
		Description("Specifies whether control refresh operations should be performed via XHTML modes"),
		DefaultValue( true )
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
		/// Allows attaching of arbitrary object to this control.
		/// </summary>
		[
		Browsable( false ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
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
        Obsolete("Syncfusion Callback control and its features have been deprecated. Please use the ASP.NET AJAX UpdatePanel instead."),
		Browsable( false ),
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
        Obsolete("Syncfusion Callback control and its features have been deprecated. Please use the ASP.NET AJAX UpdatePanel instead."),
		Browsable( false ),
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
        Obsolete("Syncfusion Callback control and its features have been deprecated. Please use the ASP.NET AJAX UpdatePanel instead."),
		Browsable( false ),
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
        Obsolete("Syncfusion Callback control and its features have been deprecated. Please use the ASP.NET AJAX UpdatePanel instead."),
		Browsable( false ),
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
		/// This property no longer works in  Microsoft Internet Explorer because javascript 
		/// window.status window status bar assignment is not supported by anything else.  
		/// Please do not force users to enable this behavior and offer
		/// them the functionality matched with their browser hence the term designtime behavior.  
		/// Users should not have to decide their browser based on control functionality.
		/// </para>
		/// </remarks>
		[
        Obsolete("Syncfusion Callback control and its features have been deprecated. Please use the ASP.NET AJAX UpdatePanel instead."),
        Category("Appearance"),
        Browsable(false),
        Description("Gets/sets the text shown in the status bar of the browser during callbacks."),
        Bindable(true)
		]
		public virtual string StatusBarText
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
		/// <returns></returns>
		private bool ShouldSerializeStatusBarText()
		{
			// Lets the designer skip persisting StatusBarText while it still equals the localized
			// default.
			return StatusBarText != CallbackControlEnablerDefaults.StatusBarText;
		}

        #endregion

        #region Protected properties

        /// <summary>
        /// Returns the callback/postback state.
        /// </summary>
        protected CallbackControlEnabler CallbackEnabler
        {
            get
            {
                return m_cceCallbackEnabler;
            }
        }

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

		#region CallbackEnabler delegation

        /// <summary>
        /// Gets the callback result, in length|value format.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetCallbackResult()
		{
			return CallbackEnabler.GetCallbackResult();
		}

		/// <summary>
		/// Is called on the server by javascript callback mechanism via the __doCallback javascript method.
		/// </summary>
		/// <param name="eventArgument"></param>
		/// <seealso cref="System.Web.UI.ICallbackEventHandler.RaiseCallbackEvent(string)"/>
		protected virtual void RaiseCallbackEvent( string eventArgument )
		{
			CallbackEnabler.RaiseCallbackEvent( eventArgument );
		}

		/// <summary>
		/// Gets a string for the xmlhttprequest.response property
		/// </summary>
		/// <returns></returns>
		protected virtual string GetCallbackResultText()
		{
			return CallbackEnabler.GetCallbackResultText();
		}

        /// <summary>
        /// Gets the callback result string.
        /// </summary>
        /// <returns></returns>
        protected virtual string GetCallbackResultString()
        {
            return CallbackEnabler.GetCallbackResultString();
        }

        /// <summary>
        /// Gets the script to be interpreted on the client in response
        /// to a callback on this control. 
        /// </summary>
        /// <returns></returns>
        /// <seealso cref="GetCallbackResultText"/>
        protected virtual string GetCallbackResultScript()
        {
            return CallbackEnabler.GetCallbackResultScript();
        }

		#endregion

		#region ISFCallbackControl support

        /// <summary>
        /// Determines whether the control implementor returnes, a string that will be used as part
        /// of the refresh script in Javascript.  For example, HTTPXMLObject Object based controls request the "innerHTML" form.
        /// The more general DOM object control uses DOM language as demonstrated below.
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
			// View state is routed through the enabler only when callbacks are supported,
			// recursive saving is allowed and no load is already in progress. The LoadingViewState
			// guard lets the enabler call back into base.LoadViewState without recursing.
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
			// Must take the same branch as LoadViewState, so that the shape of the saved object
			// matches what is later loaded. SavingViewState prevents the enabler's own call back
			// into this method from recursing.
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
			base.CreateChildControls();
			// The enabler's setup runs after the base children exist. Unlike the data-bound
			// variant, it is not skipped when EnableXHTML is on, here or in OnLoad, OnPreRender
			// and Render.
			CallbackEnabler.CreateChildControls();
		}

		/// <summary>
		/// Overriden to perform setup and teardown of Physical State associated with current callback.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad( System.EventArgs e )
		{
			base.OnLoad( e );
			CallbackEnabler.OnControlLoad();
		}
		/// <summary>
		/// Overriden to perform setup and teardown of Physical State associated with current callback.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender( System.EventArgs e )
		{ 
			base.OnPreRender( e );
			CallbackEnabler.OnPreRender( e );
		}

		/// <summary>
		/// Overriden to attach special references to references to scripts resource when we detect
		/// script refreshes are needed.
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(HtmlTextWriter writer)
		{
			// base.Render is never called; all output, both callback and normal, is produced by
			// the enabler.
			CallbackEnabler.Render( writer );
		}

		#endregion

        #region ISFCallbackControl explicit implementations

        bool ISFCallbackControl.IsReflectionPermissionAvailable
        {
            get
            {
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
            RenderContents(w);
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
        [Browsable(false), Obsolete("Syncfusion Callback control and its features have been deprecated. Please use the ASP.NET AJAX UpdatePanel instead.")]
        public virtual string CallbackArgs
        {
            get
            {
                return CallbackEnabler.CallbackArgs;
            }
        }

        #endregion

        #region IScriptProviderService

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
            get { return true; }
        }
                
        #endregion

        #region ISFCallbackControl explicit implementations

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
        /// Virtual method for registering embedded resources.
        /// </summary>
        protected virtual void RegisterResourceFiles()
        {
        }

        /// <summary>
        /// Determines which client object ID to use. If <see cref="ClientObjectId">ClientObjectId</see>
        /// is an empty string or null, then the (typically autogenerated) unique client object ID for 
        /// this control instance will be used.
        /// </summary>
        /// <returns>empty string or unique client identifier</returns>
        protected virtual string GetActualClientObjectId()
        {
            string s = this.ClientObjectId;
            // Null or empty falls back to the enabler's generated id before service symbols are
            // stripped, so a custom id and a generated id are both cleaned the same way.
            if (Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty(s))
                s = CallbackEnabler.DefaultClientObjectId;
            // Only this variant strips service symbols. The CallbackDataBoundControl version
            // returns the id unchanged, so the two base classes can produce different client ids
            // from the same input.
            string s2 = Syncfusion.Web.UI.WebControls.Shared.Common.Utilities.RemoveServiceSymbols(s);
            return s2;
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
