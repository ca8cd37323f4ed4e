using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.CallbackControl;

namespace Syncfusion.Web.UI.WebControls
{
	/// <summary>
	/// Gives a control its callbacks: the settings of its callback behaviour kept in the control's
	/// view state, its rendering (the control's contents in an element a callback can refill), its
	/// client object, and the answer of a callback: the control's refreshed contents, length
	/// first ("length|text"), followed by the script that brings its client object up to date.
	/// A waiting popup may be shown, greying out an element, while a callback runs.
	/// </summary>
	public class CallbackControlEnabler
	{
		#region Constants
		/// <summary>
		/// The client collection of the page's callback controls, by client object ID.
		/// </summary>
		public const string ControlCollectionObjectId = CallbackControlEnablerDefaults.ControlCollectionObjectId;

		private const string c_sScriptResource = "Syncfusion.Web.UI.WebControls.Shared.CallbackControl.Scripts.callback.js";
		private const string c_sDefaultClientObjectPrefix = "__sfcc";
		private const string c_sWaitingPopupSuffix = "_WaitingPopup";
		private const string c_sStartupScriptKey = "SFCallbackControl:";
		#endregion

		#region Fields
		private readonly Control m_ctrlHost;
		private readonly string m_sScriptCallbackHandlerMethod;
		private string m_sClientObjectPrefix = c_sDefaultClientObjectPrefix;
		private bool m_bIsCallback = false;
		private string m_sCallbackArgs = string.Empty;
		private bool m_bSavingViewState = false;
		private bool m_bLoadingViewState = false;
		private WaitingPopup m_wpWaitingPopup = null;
		#endregion

		#region Construction
		/// <summary>
		/// Enables callbacks of a control; the script method named handles the control's callback
		/// answers on the client (the default one when none is named).
		/// </summary>
		public CallbackControlEnabler( Control ctrlHost, string scriptCallbackHandlerMethod )
		{
			if( !( ctrlHost is ISFCallbackControl ) )
				throw new ArgumentException( "The control must be a callback control.", "ctrlHost" );
			m_ctrlHost = ctrlHost;
			m_sScriptCallbackHandlerMethod = string.IsNullOrEmpty( scriptCallbackHandlerMethod ) ?
				CallbackControlEnablerDefaults.ScriptCallbackHandlerMethod : scriptCallbackHandlerMethod;
		}
		#endregion

		#region Host access
		private ISFCallbackControl Host
		{
			get { return (ISFCallbackControl)m_ctrlHost; }
		}

		private StateBag ViewState
		{
			get { return Host.GetViewState(); }
		}

		private T GetValue<T>( string sKey, T oDefault )
		{
			object o = ViewState[sKey];
			return ( o != null ) ? (T)o : oDefault;
		}

		private void SetValue( string sKey, object oValue, object oDefault )
		{
			if( oValue == null || oValue.Equals( oDefault ) )
				ViewState.Remove( sKey );
			else
				ViewState[sKey] = oValue;
		}
		#endregion

		#region Settings
		/// <summary>
		/// The start of the client object's generated name.
		/// </summary>
		public string ClientObjectPrefix
		{
			get { return m_sClientObjectPrefix; }
			set { m_sClientObjectPrefix = value ?? string.Empty; }
		}

		public bool EnableCallbacks
		{
			get { return GetValue( "EnableCallbacks", CallbackControlEnablerDefaults.EnableCallbacks ); }
			set { SetValue( "EnableCallbacks", value, CallbackControlEnablerDefaults.EnableCallbacks ); }
		}

		public bool EnablePostbacks
		{
			get { return GetValue( "EnablePostbacks", CallbackControlEnablerDefaults.EnablePostbacks ); }
			set { SetValue( "EnablePostbacks", value, CallbackControlEnablerDefaults.EnablePostbacks ); }
		}

		public bool EnableXHTML
		{
			get { return GetValue( "EnableXHTML", CallbackControlEnablerDefaults.EnableXHTML ); }
			set { SetValue( "EnableXHTML", value, CallbackControlEnablerDefaults.EnableXHTML ); }
		}

		/// <summary>
		/// Any object kept with the control's view state.
		/// </summary>
		public object Tag
		{
			get { return ViewState["Tag"]; }
			set { ViewState["Tag"] = value; }
		}

		public string BeforeCallbackScript
		{
			get { return GetValue( "BeforeCallbackScript", CallbackControlEnablerDefaults.BeforeCallbackScript ); }
			set { SetValue( "BeforeCallbackScript", value, CallbackControlEnablerDefaults.BeforeCallbackScript ); }
		}

		public string AfterCallbackScript
		{
			get { return GetValue( "AfterCallbackScript", CallbackControlEnablerDefaults.AfterCallbackScript ); }
			set { SetValue( "AfterCallbackScript", value, CallbackControlEnablerDefaults.AfterCallbackScript ); }
		}

		public string BeforeCallbackResponseProcessingScript
		{
			get { return GetValue( "BeforeCallbackResponseProcessingScript", CallbackControlEnablerDefaults.BeforeCallbackResponseProcessingScript ); }
			set { SetValue( "BeforeCallbackResponseProcessingScript", value, CallbackControlEnablerDefaults.BeforeCallbackResponseProcessingScript ); }
		}

		public string AfterCallbackResponseProcessedScript
		{
			get { return GetValue( "AfterCallbackResponseProcessedScript", CallbackControlEnablerDefaults.AfterCallbackResponseProcessedScript ); }
			set { SetValue( "AfterCallbackResponseProcessedScript", value, CallbackControlEnablerDefaults.AfterCallbackResponseProcessedScript ); }
		}

		/// <summary>
		/// The text of the browser's status bar while the control refreshes.
		/// </summary>
		public string StatusBarText
		{
			get { return GetValue( "StatusBarText", CallbackControlEnablerDefaults.StatusBarText ); }
			set { SetValue( "StatusBarText", value, CallbackControlEnablerDefaults.StatusBarText ); }
		}

		public bool ShowWaitingPopupOnCallback
		{
			get { return GetValue( "ShowWaitingPopupOnCallback", CallbackControlEnablerDefaults.ShowWaitingPopupOnCallback ); }
			set { SetValue( "ShowWaitingPopupOnCallback", value, CallbackControlEnablerDefaults.ShowWaitingPopupOnCallback ); }
		}

		public string DisableOnCallbackElementID
		{
			get { return GetValue( "DisableOnCallbackElementID", CallbackControlEnablerDefaults.DisableOnCallbackElementID ); }
			set { SetValue( "DisableOnCallbackElementID", value, CallbackControlEnablerDefaults.DisableOnCallbackElementID ); }
		}

		public string WaitingPopupText
		{
			get { return GetValue( "WaitingPopupText", CallbackControlEnablerDefaults.WaitingPopupText ); }
			set { SetValue( "WaitingPopupText", value, CallbackControlEnablerDefaults.WaitingPopupText ); }
		}

		/// <summary>
		/// After this many milliseconds of a callback, the waiting popup offers to cancel it.
		/// </summary>
		public int TimeSpan
		{
			get { return GetValue( "TimeSpan", CallbackControlEnablerDefaults.TimeSpan ); }
			set { SetValue( "TimeSpan", value, CallbackControlEnablerDefaults.TimeSpan ); }
		}

		public Color DisabledBackgroundColor
		{
			get { return GetValue( "DisabledBackgroundColor", CallbackControlEnablerDefaults.DisableBackgroundColor ); }
			set { SetValue( "DisabledBackgroundColor", value, CallbackControlEnablerDefaults.DisableBackgroundColor ); }
		}

		/// <summary>
		/// The waiting format (<see cref="WaitingPopupAutoFormatImpl.AutoFormats"/>): its image and,
		/// when no colour is set, the colour of the disabled area.
		/// </summary>
		public string AutoFormat
		{
			get { return GetValue( "WaitingPopupAutoFormat", CallbackControlEnablerDefaults.AutoFormatDefault ); }
			set { SetValue( "WaitingPopupAutoFormat", value, CallbackControlEnablerDefaults.AutoFormatDefault ); }
		}

		/// <summary>
		/// The popup shown while a callback runs.
		/// </summary>
		public WaitingPopup WaitingPopup
		{
			get
			{
				if( m_wpWaitingPopup == null )
				{
					m_wpWaitingPopup = new WaitingPopup();
					m_wpWaitingPopup.ID = m_ctrlHost.ID + c_sWaitingPopupSuffix;
					m_wpWaitingPopup.EnableViewState = false;
				}
				return m_wpWaitingPopup;
			}
		}
		#endregion

		#region State
		public bool SavingViewState
		{
			get { return m_bSavingViewState; }
		}

		public bool LoadingViewState
		{
			get { return m_bLoadingViewState; }
		}

		/// <summary>
		/// True once the control has raised a callback in this request.
		/// </summary>
		public bool IsCallback
		{
			get { return m_bIsCallback; }
		}

		/// <summary>
		/// The argument of the control's last callback; kept with the view state.
		/// </summary>
		public string CallbackArgs
		{
			get { return m_sCallbackArgs; }
		}

		/// <summary>
		/// True when the control is on a page and its callbacks are on.
		/// </summary>
		public bool IsCallbackSupportAvailable
		{
			get { return m_ctrlHost.Page != null && EnableCallbacks; }
		}

		/// <summary>
		/// The enabler keeps its own state beside the control's unless the control runs in partial
		/// trust.
		/// </summary>
		public bool IsRecursiveViewStateSaveAllowed
		{
			get { return Host.IsReflectionPermissionAvailable; }
		}

		/// <summary>
		/// The generated name of the client object: the prefix and the control's client ID.
		/// </summary>
		public string DefaultClientObjectId
		{
			get { return ClientObjectPrefix + m_ctrlHost.ClientID; }
		}
		#endregion

		#region View state
		/// <summary>
		/// Loads the control's own state, then the argument of its last callback.
		/// </summary>
		public void LoadViewState( object savedState )
		{
			Pair pState = savedState as Pair;
			m_bLoadingViewState = true;
			try
			{
				InvokeHostViewStateMethod( "LoadViewState", new object[] { pState != null ? pState.First : savedState } );
			}
			finally
			{
				m_bLoadingViewState = false;
			}
			if( pState != null )
				m_sCallbackArgs = (string)pState.Second ?? string.Empty;
		}

		/// <summary>
		/// Saves the control's own state with the argument of its last callback.
		/// </summary>
		public object SaveViewState()
		{
			object oState;
			m_bSavingViewState = true;
			try
			{
				oState = InvokeHostViewStateMethod( "SaveViewState", null );
			}
			finally
			{
				m_bSavingViewState = false;
			}
			if( oState == null && string.IsNullOrEmpty( m_sCallbackArgs ) )
				return null;
			return new Pair( oState, m_sCallbackArgs );
		}
		#endregion

		#region Host view state
		/// <summary>
		/// Runs the control's own view-state method (it is protected: reached by reflection); the
		/// control sees the enabler loading or saving and takes its base class's way.
		/// </summary>
		private object InvokeHostViewStateMethod( string sMethod, object[] aoArgs )
		{
			System.Reflection.MethodInfo method = typeof( Control ).GetMethod( sMethod,
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null,
				aoArgs == null ? Type.EmptyTypes : new Type[] { typeof( object ) }, null );
			try
			{
				return method.Invoke( m_ctrlHost, aoArgs );
			}
			catch( System.Reflection.TargetInvocationException e )
			{
				throw e.InnerException;
			}
		}
		#endregion

		#region Life cycle
		/// <summary>
		/// The waiting popup is one of the control's children when it is to be shown.
		/// </summary>
		public void CreateChildControls()
		{
			if( ShowWaitingPopupOnCallback && !m_ctrlHost.Controls.Contains( WaitingPopup ) )
				m_ctrlHost.Controls.Add( WaitingPopup );
		}

		/// <summary>
		/// Sets up the waiting popup from the callback settings.
		/// </summary>
		public void OnControlLoad()
		{
			if( !ShowWaitingPopupOnCallback ) return;
			WaitingPopupAutoFormatSettingBase afSetting = WaitingPopupAutoFormatImpl.GetAutoFormatSetting( AutoFormat );
			WaitingPopup popup = WaitingPopup;
			popup.DisableOnShowElementID = DisableOnCallbackElementID;
			popup.TimeSpan = TimeSpan;
			popup.PositionParent = PopupPositionType.Screen;
			popup.Alignment = PopupAlignType.MiddleCentre;
			popup.DisabledBackgroundColor = DisabledBackgroundColor.IsEmpty ? afSetting.DisableBackColor : DisabledBackgroundColor;
			popup.Transparency = afSetting.Transparency;
			popup.Controls.Clear();
			System.Web.UI.WebControls.Image imgWaiting = new System.Web.UI.WebControls.Image();
			imgWaiting.AlternateText = string.Empty;
			if( m_ctrlHost.Page != null )
				imgWaiting.ImageUrl = m_ctrlHost.Page.ClientScript.GetWebResourceUrl( typeof( CallbackControlEnabler ), afSetting.GetWaitingImageFullResourcePath() );
			popup.Controls.Add( imgWaiting );
			popup.Controls.Add( new LiteralControl( System.Web.HttpUtility.HtmlEncode( WaitingPopupText ) ) );
		}

		/// <summary>
		/// Registers the callback script, the control's own resources and its client object.
		/// </summary>
		public void OnPreRender( EventArgs e )
		{
			Page page = m_ctrlHost.Page;
			if( page == null ) return;
			ICallbackResourceProvider iResources = m_ctrlHost as ICallbackResourceProvider;
			if( iResources != null )
				iResources.RegisterResourceFiles();
			if( !DetermineRenderClientScript() ) return;
			page.ClientScript.RegisterClientScriptResource( typeof( CallbackControlEnabler ), c_sScriptResource );
			page.ClientScript.RegisterStartupScript( typeof( CallbackControlEnabler ), c_sStartupScriptKey + m_ctrlHost.UniqueID, BuildClientObjectScript(), true );
		}

		/// <summary>
		/// Renders the control's contents inside the element its callbacks refill.
		/// </summary>
		public void Render( HtmlTextWriter writer )
		{
			if( Host.RequiresOuterDivLogic )
			{
				writer.AddAttribute( HtmlTextWriterAttribute.Id, m_ctrlHost.ClientID );
				WebControl ctrlWeb = m_ctrlHost as WebControl;
				if( ctrlWeb != null )
				{
					if( !string.IsNullOrEmpty( ctrlWeb.CssClass ) )
						writer.AddAttribute( HtmlTextWriterAttribute.Class, ctrlWeb.CssClass );
					string sStyle = ctrlWeb.Style.Value;
					if( !ctrlWeb.Width.IsEmpty ) sStyle = "width:" + ctrlWeb.Width.ToString( CultureInfo.InvariantCulture ) + ";" + sStyle;
					if( !ctrlWeb.Height.IsEmpty ) sStyle = "height:" + ctrlWeb.Height.ToString( CultureInfo.InvariantCulture ) + ";" + sStyle;
					if( !string.IsNullOrEmpty( sStyle ) )
						writer.AddAttribute( HtmlTextWriterAttribute.Style, sStyle );
				}
				writer.RenderBeginTag( HtmlTextWriterTag.Div );
				Host.RenderContents( writer );
				writer.RenderEndTag();
			}
			else
			{
				Host.RenderContents( writer );
			}
		}

		/// <summary>
		/// Whether the control's client object is written: at run time, on a page, with callbacks on.
		/// </summary>
		public bool DetermineRenderClientScript()
		{
			return m_ctrlHost.Page != null && m_ctrlHost.Visible && EnableCallbacks && !Shared.Utilities.IsDesignTime();
		}
		#endregion

		#region Callbacks
		/// <summary>
		/// Takes the argument of a callback raised on the control.
		/// </summary>
		public void RaiseCallbackEvent( string eventArgument )
		{
			m_bIsCallback = true;
			m_sCallbackArgs = eventArgument ?? string.Empty;
		}

		/// <summary>
		/// The control's contents as they are now rendered.
		/// </summary>
		public string GetCallbackResultText()
		{
			Host.EnsureChildControls();
			StringWriter sw = new StringWriter( CultureInfo.InvariantCulture );
			using( HtmlTextWriter writer = new HtmlTextWriter( sw ) )
			{
				Host.RenderContents( writer );
			}
			return sw.ToString();
		}

		/// <summary>
		/// The control's callback text, length first: "length|text".
		/// </summary>
		public string GetCallbackResultString()
		{
			string sText = Host.GetCallbackResultText() ?? string.Empty;
			return sText.Length.ToString( CultureInfo.InvariantCulture ) + "|" + sText;
		}

		/// <summary>
		/// The script run after the contents are refilled: it sets the client object's properties anew.
		/// </summary>
		public string GetCallbackResultScript()
		{
			return Host.GetClientObjectPropertySettingScript() ?? string.Empty;
		}

		/// <summary>
		/// The answer of a callback: the text, length first, then the script when the control's
		/// refresh needs one.
		/// </summary>
		public string GetCallbackResult()
		{
			string sResult = GetCallbackResultString();
			if( Host.RefreshNeedsScript )
				sResult += Host.GetCallbackResultScript();
			return sResult;
		}
		#endregion

		#region Client object
		private string BuildClientObjectScript()
		{
			JavaScriptSerializer js = new JavaScriptSerializer();
			string sObj = Host.ClientObjectId;
			string sCallback = m_ctrlHost.Page.ClientScript.GetCallbackEventReference( m_ctrlHost, "arg", m_sScriptCallbackHandlerMethod, "context", "SFCallBackControl_OnError", true );
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat( "window.{0} = new {1}({2}, {3}, {4});\n", sObj, Host.GetClientInstanceTypeName(),
				js.Serialize( m_ctrlHost.ClientID ), js.Serialize( m_ctrlHost.ID ), js.Serialize( sObj ) );
			sb.AppendFormat( "{0}.DoCallback = function(arg, context) {{ {1}; }};\n", sObj, sCallback );
			sb.AppendFormat( "{0}.BeforeCallbackScript = {1};\n", sObj, js.Serialize( BeforeCallbackScript ) );
			sb.AppendFormat( "{0}.AfterCallbackScript = {1};\n", sObj, js.Serialize( AfterCallbackScript ) );
			sb.AppendFormat( "{0}.BeforeCallbackResponseProcessingScript = {1};\n", sObj, js.Serialize( BeforeCallbackResponseProcessingScript ) );
			sb.AppendFormat( "{0}.AfterCallbackResponseProcessedScript = {1};\n", sObj, js.Serialize( AfterCallbackResponseProcessedScript ) );
			sb.AppendFormat( "{0}.StatusBarText = {1};\n", sObj, js.Serialize( StatusBarText ?? string.Empty ) );
			if( ShowWaitingPopupOnCallback )
				sb.AppendFormat( "{0}.WaitingPopupObject = {1};\n", sObj, js.Serialize( Shared.Utilities.IsStringEmpty( WaitingPopup.ClientObjectId ) ?
					Shared.Common.CommonClientScriptManager.BuildScriptObjectName( WaitingPopup.ClientID ) : WaitingPopup.ClientObjectId ) );
			sb.Append( Host.GetClientObjectPropertySettingScript() );
			sb.AppendFormat( "\n{0}[{1}] = {2};\n", ControlCollectionObjectId, js.Serialize( sObj ), sObj );
			return sb.ToString();
		}
		#endregion
	}
}
