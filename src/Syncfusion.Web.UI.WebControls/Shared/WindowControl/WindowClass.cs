/*
 * Renders a server control as an absolutely positioned div and hands the building of its inner
 * parts to WindowRenderer. Every setting lives in view state through GetValue and SetValue, which
 * keep only values that differ from the default. During pre-render the control registers itself
 * for post data, registers its scripts, and adds a startup line that builds the client window
 * object. During render the renderer adds the header, content, status bar and a hidden state field
 * as children, and the base class then writes the div around them. On post back LoadPostData reads
 * that hidden field to keep whether the window was shown.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.WindowControl;
using WindowWebResourceManager = Syncfusion.Web.UI.WebControls.Tools.WindowControl.WindowWebResourceManager;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// A window over the page: a header with its title and buttons, the window's content (its
	/// child controls, or a frame showing a page), and a status bar. Its script opens, closes,
	/// moves and centres it; whether it is shown goes back with the form.
	/// </summary>
	[
	ToolboxData( "<{0}:Window runat=server Width=\"300px\" Height=\"200px\"></{0}:Window>" ),
	Designer( typeof( WindowDesigner ) ),
	ParseChildren( false ),
	PersistChildren( true )
	]
	public class Window : WebControl, INamingContainer, IAutoFormat, IPostBackDataHandler
	{
		/// <summary>
		/// The dialog boxes a window can stand for, which the auto formats give images.
		/// </summary>
		public enum EDialogBox
		{
			/// <summary>
			/// Min and Max bound the members. Min equals the first member, Alert, so both are 0,
			/// and Max is one past DesignTimeDialogBox, so a loop runs from Min while below Max.
			/// </summary>
			Min = 0,
			Alert = Min,
			Confirm,
			Prompt,
			DesignTimeDialogBox,
			Max
		}

		/// <summary>
		/// Created on first use by OwnAutoFormatImpl and kept for the life of the control.
		/// </summary>
		private WindowAutoFormatImpl m_afImpl;
		/// <summary>
		/// Created on first use by WebResourceManager, so pre-render and render go through the same
		/// manager instance.
		/// </summary>
		private WindowWebResourceManager m_wrmResources;

		public Window() : base( HtmlTextWriterTag.Div )
		{
		}

		#region View state helpers
		/// <summary>
		/// Returns the stored value, or the default when the key is absent; callers cast the
		/// result, so the default must have the property's type.
		/// </summary>
		private object GetValue( string sKey, object oDefault )
		{
			return ViewState[sKey] ?? oDefault;
		}

		/// <summary>
		/// A null value, or one equal to the default, removes the key, so view state holds only
		/// changed settings and the getter falls back to the default. A string property set to null
		/// therefore reads back as its default, not as null.
		/// </summary>
		private void SetValue( string sKey, object oValue, object oDefault )
		{
			if( oValue == null || oValue.Equals( oDefault ) )
				ViewState.Remove( sKey );
			else
				ViewState[sKey] = oValue;
		}
		#endregion

		#region Properties
		[Category( "Appearance" ), DefaultValue( WindowDefaults.Title ), Description( "The text of the window's header." )]
		public string Title
		{
			get { return (string)GetValue( "Title", WindowDefaults.Title ); }
			set { SetValue( "Title", value, WindowDefaults.Title ); }
		}

		[Category( "Appearance" ), DefaultValue( WindowDefaults.Status ), Description( "The text of the window's status bar." )]
		public string Status
		{
			get { return (string)GetValue( "Status", WindowDefaults.Status ); }
			set { SetValue( "Status", value, WindowDefaults.Status ); }
		}

		/// <summary>
		/// Also rewritten by LoadPostData from the posted hidden field, so after a post back it
		/// holds the posted state rather than the markup value.
		/// </summary>
		[Category( "Behavior" ), DefaultValue( WindowDefaults.InitiallyShown ), Description( "Whether the window is shown when the page loads; a post back keeps whether it was shown." )]
		public bool InitiallyShown
		{
			get { return (bool)GetValue( "InitiallyShown", WindowDefaults.InitiallyShown ); }
			set { SetValue( "InitiallyShown", value, WindowDefaults.InitiallyShown ); }
		}

		[Category( "Behavior" ), DefaultValue( WindowDefaults.Modal ), Description( "Whether the page behind the window is covered while it is shown." )]
		public bool Modal
		{
			get { return (bool)GetValue( "Modal", WindowDefaults.Modal ); }
			set { SetValue( "Modal", value, WindowDefaults.Modal ); }
		}

		[Category( "Behavior" ), DefaultValue( WindowDefaults.Source ), Description( "A page the window shows in a frame." )]
		public string Source
		{
			get { return (string)GetValue( "Source", WindowDefaults.Source ); }
			set { SetValue( "Source", value, WindowDefaults.Source ); }
		}

		[Category( "Behavior" ), DefaultValue( WindowDefaults.UseFrame ), Description( "Whether the source page is shown in a frame." )]
		public bool UseFrame
		{
			get { return (bool)GetValue( "UseFrame", WindowDefaults.UseFrame ); }
			set { SetValue( "UseFrame", value, WindowDefaults.UseFrame ); }
		}

		[Category( "Layout" ), DefaultValue( WindowDefaults.ScrollMode ), Description( "Whether the content scrolls." )]
		public WindowScrollingMode ScrollMode
		{
			get { return (WindowScrollingMode)GetValue( "ScrollMode", WindowDefaults.ScrollMode ); }
			set { SetValue( "ScrollMode", value, WindowDefaults.ScrollMode ); }
		}

		[Category( "Layout" ), DefaultValue( WindowDefaults.StartPosition ), Description( "Where the window opens." )]
		public StartPositionType StartPosition
		{
			get { return (StartPositionType)GetValue( "StartPosition", WindowDefaults.StartPosition ); }
			set { SetValue( "StartPosition", value, WindowDefaults.StartPosition ); }
		}

		[Category( "Layout" ), DefaultValue( WindowDefaults.Left ), Description( "The left of the window, when it does not open in the centre." )]
		public int Left
		{
			get { return (int)GetValue( "Left", WindowDefaults.Left ); }
			set { SetValue( "Left", value, WindowDefaults.Left ); }
		}

		[Category( "Layout" ), DefaultValue( WindowDefaults.Top ), Description( "The top of the window, when it does not open in the centre." )]
		public int Top
		{
			get { return (int)GetValue( "Top", WindowDefaults.Top ); }
			set { SetValue( "Top", value, WindowDefaults.Top ); }
		}

		[Category( "Appearance" ), DefaultValue( WindowDefaults.IconImageUrl ), Description( "The icon of the header." )]
		public string IconImageUrl
		{
			get { return (string)GetValue( "IconImageUrl", WindowDefaults.IconImageUrl ); }
			set { SetValue( "IconImageUrl", value, WindowDefaults.IconImageUrl ); }
		}

		[Category( "Appearance" ), DefaultValue( WindowDefaults.ShowIcon )]
		public bool ShowIcon
		{
			get { return (bool)GetValue( "ShowIcon", WindowDefaults.ShowIcon ); }
			set { SetValue( "ShowIcon", value, WindowDefaults.ShowIcon ); }
		}

		[Category( "Appearance" ), DefaultValue( WindowDefaults.ShowPinButton )]
		public bool ShowPinButton
		{
			get { return (bool)GetValue( "ShowPinButton", WindowDefaults.ShowPinButton ); }
			set { SetValue( "ShowPinButton", value, WindowDefaults.ShowPinButton ); }
		}

		[Category( "Appearance" ), DefaultValue( WindowDefaults.ShowRefreshButton )]
		public bool ShowRefreshButton
		{
			get { return (bool)GetValue( "ShowRefreshButton", WindowDefaults.ShowRefreshButton ); }
			set { SetValue( "ShowRefreshButton", value, WindowDefaults.ShowRefreshButton ); }
		}

		[Category( "Appearance" ), DefaultValue( WindowDefaults.ShowMinMaxButtons )]
		public bool ShowMinMaxButtons
		{
			get { return (bool)GetValue( "ShowMinMaxButtons", WindowDefaults.ShowMinMaxButtons ); }
			set { SetValue( "ShowMinMaxButtons", value, WindowDefaults.ShowMinMaxButtons ); }
		}

		[Category( "Appearance" ), DefaultValue( WindowDefaults.ShowHeader )]
		public bool ShowHeader
		{
			get { return (bool)GetValue( "ShowHeader", WindowDefaults.ShowHeader ); }
			set { SetValue( "ShowHeader", value, WindowDefaults.ShowHeader ); }
		}

		[Category( "Appearance" ), DefaultValue( WindowDefaults.ShowStatusBar )]
		public bool ShowStatusBar
		{
			get { return (bool)GetValue( "ShowStatusBar", WindowDefaults.ShowStatusBar ); }
			set { SetValue( "ShowStatusBar", value, WindowDefaults.ShowStatusBar ); }
		}

		[Category( "Appearance" ), DefaultValue( WindowDefaults.CustomCSS ), Description( "Style sheets of the site used in place of the default one, separated by ';'." )]
		public string CustomCSS
		{
			get { return (string)GetValue( "CustomCSS", WindowDefaults.CustomCSS ); }
			set { SetValue( "CustomCSS", value, WindowDefaults.CustomCSS ); }
		}

		[Category( "Behavior" ), DefaultValue( WindowDefaults.ClientObjectId ), Description( "User-specified ID of the client script object." )]
		public string ClientObjectId
		{
			get { return (string)GetValue( "ClientObjectId", WindowDefaults.ClientObjectId ); }
			set { SetValue( "ClientObjectId", value, WindowDefaults.ClientObjectId ); }
		}

		/// <summary>
		/// Names one of WindowAutoFormatImpl.AutoFormatNames; any other value gets the base setting
		/// and the default style sheet.
		/// </summary>
		[Category( "Appearance" ), DefaultValue( WindowDefaults.AutoFormat ), Description( "The predefined look of the window." )]
		public string AutoFormat
		{
			get { return (string)GetValue( "AutoFormat", WindowDefaults.AutoFormat ); }
			set { SetValue( "AutoFormat", value, WindowDefaults.AutoFormat ); }
		}

		internal WindowAutoFormatImpl OwnAutoFormatImpl
		{
			get { return m_afImpl ?? ( m_afImpl = new WindowAutoFormatImpl( this ) ); }
		}

		internal WindowAutoFormatSettingBase CurrentAutoFormat
		{
			get { return OwnAutoFormatImpl.GetCurrentAutoFormat(); }
		}

		private WindowWebResourceManager WebResourceManager
		{
			get { return m_wrmResources ?? ( m_wrmResources = new WindowWebResourceManager( this ) ); }
		}
		#endregion

		#region Post back
		/// <summary>
		/// The hidden field is created only while rendering, so it is not in the control tree on
		/// post back. Its posted name is therefore rebuilt here from this control's UniqueID, the
		/// separator and the field's ID "state", which works because the window is a naming
		/// container. A missing field leaves InitiallyShown as it was; "1" means shown and any
		/// other value hidden. Returning false means RaisePostDataChangedEvent is never called.
		/// </summary>
		bool IPostBackDataHandler.LoadPostData( string postDataKey, NameValueCollection postCollection )
		{
			string sState = postCollection[UniqueID + IdSeparator + "state"];
			if( sState != null )
				InitiallyShown = sState == "1";
			return false;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}
		#endregion

		#region Rendering
		protected override void OnPreRender( EventArgs e )
		{
			base.OnPreRender( e );
			// Nothing below can run without a page.
			if( Page == null )
				return;
			// The window posts no field under its own UniqueID, so without this registration
			// LoadPostData would not be called and the shown state would be lost.
			Page.RegisterRequiresPostBack( this );
			WebResourceManager.RegisterScriptSet();
			WebResourceManager.RegisterClientScriptResource( WindowDefaults.ScriptWindowLink, EResourceScope.EmbeddedSpecific );
			WebResourceManager.FlushRegistrationData();
			// The client object's name is ClientObjectId when one is given, otherwise one built
			// from ClientID.
			string sScriptObject = Utilities.IsStringEmpty( ClientObjectId ) ? CommonClientScriptManager.BuildScriptObjectName( ClientID ) : ClientObjectId;
			// Keyed by ClientID, so each window on the page registers its own line once. The
			// invariant culture keeps Left and Top as plain digits, and StartPosition is written
			// by its enum name: with Modal false, Left 10 and Top 20 the arguments end with
			// "false, <name>, 10, 20".
			Page.ClientScript.RegisterStartupScript( typeof( Window ), ClientID, string.Format( CultureInfo.InvariantCulture,
				"window.{0} = new SF_Window(\"{1}\", {2}, \"{3}\", {4}, {5});\n",
				sScriptObject, ClientID, Modal ? "true" : "false", StartPosition, Left, Top ), true );
		}

		protected override void AddAttributesToRender( HtmlTextWriter writer )
		{
			// The class list always starts with "Wnd", followed by the auto format's root class
			// and the user's CssClass when they are non-empty. For example, root "X" and CssClass
			// "big" give "Wnd X big".
			string sCssClass = CssClass;
			string sRoot = CurrentAutoFormat.ControlRootCssClass;
			writer.AddAttribute( HtmlTextWriterAttribute.Class, "Wnd" + ( Utilities.IsStringEmpty( sRoot ) ? "" : " " + sRoot ) +
				( Utilities.IsStringEmpty( sCssClass ) ? "" : " " + sCssClass ) );
			// CssClass is cleared while the base adds its attributes so that it does not write a
			// second class attribute, and it is restored right after so the property keeps its
			// value.
			CssClass = string.Empty;
			base.AddAttributesToRender( writer );
			CssClass = sCssClass;
			writer.AddStyleAttribute( HtmlTextWriterStyle.Position, "absolute" );
			// A hidden window is still rendered, only with display none; at design time it always
			// stays visible.
			if( !InitiallyShown && !Utilities.IsDesignTime() )
				writer.AddStyleAttribute( HtmlTextWriterStyle.Display, "none" );
		}

		/// <summary>
		/// The renderer first fills the control's own Controls with its parts. The base call then
		/// writes the div through AddAttributesToRender and renders those parts inside it, so this
		/// order must stay.
		/// </summary>
		protected override void Render( HtmlTextWriter writer )
		{
			WindowRenderer renderer = new WindowRenderer( this );
			renderer.Render( new RenderingContext( Page, WebResourceManager ) );
			base.Render( writer );
		}
		#endregion

		#region IAutoFormat
		[Browsable( false )]
		public string[] AutoFormats
		{
			get { return WindowAutoFormatImpl.AutoFormatNames; }
		}

		public string GetAutoFormatCSSLink( string sAutoFormat )
		{
			return WindowAutoFormatImpl.GetAutoFormatCSSLink( sAutoFormat );
		}

		[Browsable( false )]
		public bool HasItems
		{
			get { return true; }
		}

		public CommonAutoFormatBase GetCurrentAutoFormat()
		{
			return CurrentAutoFormat;
		}
		#endregion
	}
}
