namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Text.RegularExpressions;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// Serves the scripts, style sheets and images a control embeds: each file type has a resource
	/// root per scope, each scope the assembly that holds it. Files are linked through the page's
	/// web resource URLs; registered script and style links are written to the page on flush.
	/// </summary>
	public class WebResourceManager
	{
	#region Private Constant Fields
		private const string c_sDefaultScriptResourceRoot = "Syncfusion.Web.UI.WebControls.Shared.Common.Scripts";
		private const string c_sRegExpWebResource = "<%\\s*=\\s*WebResource\\(\\s*\"(?<name>[^\"]+)\"\\s*\\)\\s*%>";

		private static readonly string[] c_asDefaultFilePaths = new string[] { "css", "scripts", "images", "html" };

		/// <summary>
		/// The common scripts, one a bit of EResourceScript, in the order they load.
		/// </summary>
		private static readonly EResourceScript[] c_aeCommonScripts = new EResourceScript[] {
			EResourceScript.JQuery, EResourceScript.Utils, EResourceScript.BrowserBase, EResourceScript.BrowserSpec,
			EResourceScript.EventManager, EResourceScript.MoveManager, EResourceScript.DragDropManager,
			EResourceScript.ResizeManager, EResourceScript.SelectManager, EResourceScript.PanningManager,
			EResourceScript.ControlBase, EResourceScript.SfCommon, EResourceScript.CorePackage,
			EResourceScript.Cultures, EResourceScript.Tools_CaptchaControl };
		private static readonly string[] c_asCommonScriptFiles = new string[] {
			"jquery.js", "utils.js", "browser_base.js", "browser_spec.js",
			"eventmgr.js", "movemgr.js", "ddmgr.js",
			"resizemgr.js", "selectmgr.js", "panningmgr.js",
			"controlbase.js", "sfcommon.js", "corepackage.js",
			"cultures.js", "captcha.js" };
		/// <summary>
		/// jQuery and jQuery UI, as the site's npm packages hold them: jQuery UI 1.10 (npm's version
		/// nearest the options the controls write) on jQuery 1.11; the site's npm install writes
		/// jquery-ui.js without its CommonJS require line as jquery-ui.browser.js.
		/// </summary>
		private static readonly string[] c_asJQueryUIScripts = new string[] {
			"~/node_modules/jquery/dist/jquery.min.js", "~/node_modules/jquery-ui/jquery-ui.browser.js" };
		private const string c_sJQueryUIOptionsScript = "jqueryui_options.js";
	#endregion

	#region Private Fields
		private Type[] m_atpResourceAssemblyTypes = new Type[(int)EResourceScope.Max];
		private Hashtable m_hashResourceRoots = new Hashtable();
		private Hashtable m_hashStorages = new Hashtable();
		private WebControl m_ctrlHost = null;
		private Page m_pageHost = null;
	#endregion

	#region Public Constructors
		public WebResourceManager( WebControl ctrlHost )
		{
			m_ctrlHost = ctrlHost;
			Init();
		}

		public WebResourceManager( WebControl ctrlHost, HttpRequest request ) : this( ctrlHost )
		{
		}

		// The newer menu hands its browser capabilities as well; like the request above, they do
		// not change which resources are served.
		public WebResourceManager( WebControl ctrlHost, BrowserCapabilities bcBrowserCaps ) : this( ctrlHost )
		{
		}

		public WebResourceManager( Page page )
		{
			m_pageHost = page;
			Init();
		}

		public WebResourceManager( Page page, HttpRequest request ) : this( page )
		{
		}

		private void Init()
		{
			// The common scope reads this library's assembly, the specific scope the assembly of the
			// derived manager.
			SetResourceAssemblyType( EResourceScope.EmbeddedCommon, typeof( WebResourceManager ) );
			SetResourceAssemblyType( EResourceScope.EmbeddedSpecific, GetType() );

			SetStorageByType( EResourceFileType.Scripts, new PageScripts() );
			SetStorageByType( EResourceFileType.CSS, new PageCSSs() );

			SetResourceRoot( EResourceFileType.Scripts, EResourceScope.EmbeddedCommon, c_sDefaultScriptResourceRoot );
		}
	#endregion

	#region Public Properties
		public Page Page { get { return ( m_ctrlHost != null ) ? m_ctrlHost.Page : m_pageHost; } }

		/// <summary>
		/// What the browser of the current request is.
		/// </summary>
		public BrowserCapabilities Browser { get { return new BrowserCapabilities( Page.Request ); } }

	#endregion

	#region Protected Properties
		protected EResourceScript DefaultScriptResources
		{
			get { return EResourceScript.Utils | EResourceScript.BrowserBase | EResourceScript.BrowserSpec; }
		}

		/// <summary>
		/// The scripts the script (Ajax) controls are built on.
		/// </summary>
		protected EResourceScript AjaxControlResources
		{
			get { return EResourceScript.JQuery | EResourceScript.EventManager | EResourceScript.ControlBase | EResourceScript.SfCommon; }
		}
	#endregion

	#region Public Methods
		public Type GetResourceAssemblyType( EResourceScope eScope )
		{
			return m_atpResourceAssemblyTypes[(int)eScope];
		}

		public void SetResourceAssemblyType( EResourceScope eScope, Type type )
		{
			m_atpResourceAssemblyTypes[(int)eScope] = type;
		}

		public string GetResourceRoot( int nResType, EResourceScope eScope )
		{
			return m_hashResourceRoots[GetRootKey( nResType, eScope )] as string;
		}

		public string GetResourceRoot( EResourceFileType eType, EResourceScope eScope )
		{
			return GetResourceRoot( (int)eType, eScope );
		}

		/// <summary>
		/// The manifest name of a file: the root of its type and scope, a dot, the file name.
		/// </summary>
		public string GetResourcePath( int nFileType, EResourceScope eScope, string sResource )
		{
			return GetResourceRoot( nFileType, eScope ) + "." + sResource;
		}

		public string GetResourcePath( EResourceFileType eFileType, EResourceScope eScope, string sResource )
		{
			return GetResourcePath( (int)eFileType, eScope, sResource );
		}

		public string GetWebResourceUrl( EResourceFileType eFileType, EResourceScope eScope, string sFileLink )
		{
			return GetWebResourceUrl( (int)eFileType, eScope, sFileLink );
		}

		/// <summary>
		/// The URL the page serves an embedded file under; without a page (design time), the
		/// manifest name.
		/// </summary>
		public string GetWebResourceUrl( int nFileType, EResourceScope eScope, string sFileLink )
		{
			string sResourcePath = GetResourcePath( nFileType, eScope, sFileLink );
			Page page = Page;
			if( page == null )
				return sResourcePath;
			return page.ClientScript.GetWebResourceUrl( GetResourceAssemblyType( eScope ), sResourcePath );
		}

		public string GetResourceBodyString( EResourceFileType eFileType, EResourceScope eScope, string sFile )
		{
			return GetResourceBodyString( (int)eFileType, eScope, sFile );
		}

		/// <summary>
		/// The text of an embedded file, with each WebResource("name") tag in it replaced by the
		/// URL of that file; a missing file gives an empty string.
		/// </summary>
		public string GetResourceBodyString( int nFileType, EResourceScope eScope, string sFile )
		{
			string sContent = string.Empty;
			Type typeAssembly = GetResourceAssemblyType( eScope );
			Stream stream = typeAssembly.Assembly.GetManifestResourceStream( GetResourcePath( nFileType, eScope, sFile ) );
			if( null != stream )
			{
				using( StreamReader reader = new StreamReader( stream ) )
				{
					sContent = reader.ReadToEnd();
				}
			}
			Page page = Page;
			if( page == null )
				return sContent;
			return Regex.Replace( sContent, c_sRegExpWebResource,
				delegate( Match m ) { return page.ClientScript.GetWebResourceUrl( typeAssembly, m.Groups["name"].Value ); } );
		}

		public void RegisterStandardCommonScriptSet()
		{
			RegisterCommonScriptSet( DefaultScriptResources );
		}

		/// <summary>
		/// The scripts the script controls are built on: jQuery and the control base.
		/// </summary>
		public void RegisterScriptControlBaseScriptSet()
		{
			RegisterCommonScriptSet( EResourceScript.JQuery | EResourceScript.ControlBase );
		}

		/// <summary>
		/// Registers jQuery with the page at once: one script link a page.
		/// </summary>
		public void RegisterJQueryScriptSet()
		{
			Page page = Page;
			if( page == null ) return;
			string sFile = c_asCommonScriptFiles[Array.IndexOf( c_aeCommonScripts, EResourceScript.JQuery )];
			string sUrl = page.ClientScript.GetWebResourceUrl( typeof( WebResourceManager ), c_sDefaultScriptResourceRoot + "." + sFile );
			RegisterPageBlock( page, sFile, GetScriptTag( sUrl ) );
		}

		/// <summary>
		/// Registers with the page at once jQuery and jQuery UI, which the jQuery UI controls run
		/// on: the site's copies of the npm packages jquery and jquery-ui (~/node_modules), once a
		/// page, after the controls' own helpers; then the embedded script that has jQuery UI 1.10
		/// take the 1.8 options the controls write (the tabs' selected).
		/// </summary>
		public void RegisterJQueryUIScriptSet()
		{
			Page page = Page;
			if( page == null ) return;
			foreach( string sPath in c_asJQueryUIScripts )
				RegisterPageBlock( page, sPath, GetScriptTag( page.ResolveClientUrl( sPath ) ) );
			string sUrl = page.ClientScript.GetWebResourceUrl( typeof( WebResourceManager ), c_sDefaultScriptResourceRoot + "." + c_sJQueryUIOptionsScript );
			RegisterPageBlock( page, c_sJQueryUIOptionsScript, GetScriptTag( sUrl ) );
		}

		/// <summary>
		/// Registers a script of a control, by its manifest name in the assembly of the type given,
		/// with the control's page.
		/// </summary>
		public static void RegisterControlResource( Control ctrl, string sResourceName, Type type )
		{
			if( ctrl.Page != null )
				ctrl.Page.ClientScript.RegisterClientScriptResource( type, sResourceName );
		}

		public void RegisterClientScriptResource( string sLink, EResourceScope eResourceScope )
		{
			RegisterClientScriptResource( (int)EResourceFileType.Scripts, sLink, eResourceScope );
		}

		public void RegisterClientScriptResource( int nFileType, string sLink, EResourceScope eResourceScope )
		{
			string sUrl = GetWebResourceUrl( nFileType, eResourceScope, sLink );
			RegisterScript( sLink, sUrl, eResourceScope );
		}

		public void RegisterClientCSSResource( string sLink, EResourceScope eResourceScope )
		{
			string sUrl = GetWebResourceUrl( EResourceFileType.CSS, eResourceScope, sLink );
			RegisterLink( EResourceFileType.CSS, sLink, "<link rel=\"stylesheet\" type=\"text/css\" href=\"" + sUrl + "\" />", eResourceScope );
		}

		public void RegisterStartupScript( Control ctrlHost, string sKey, string sScript )
		{
			ctrlHost.Page.ClientScript.RegisterStartupScript( GetType(), sKey, sScript, true );
		}

		public void FlushRegistrationData()
		{
			FlushRegistrationData( false );
		}

		/// <summary>
		/// Writes the registered style and script links into the page, once each per page, and
		/// empties the lists.
		/// </summary>
		public void FlushRegistrationData( bool bSkipRegistration )
		{
			Page page = Page;
			if( !bSkipRegistration && page != null )
			{
				RegisterUniquePerPageHTML( page, GetStorageByType( EResourceFileType.CSS ) );
				RegisterUniquePerPageHTML( page, GetStorageByType( EResourceFileType.Scripts ) );
			}
			ClearStorageByType( EResourceFileType.CSS );
			ClearStorageByType( EResourceFileType.Scripts );
		}
	#endregion

	#region Protected Methods
		protected void RegisterCommonScriptSet( EResourceScript eResourceBitMask )
		{
			for( int i = 0; i < c_aeCommonScripts.Length; i++ )
			{
				if( 0 != ( c_aeCommonScripts[i] & eResourceBitMask ) )
				{
					string sFile = c_asCommonScriptFiles[i];
					Page page = Page;
					string sUrl = ( page == null ) ? sFile :
						page.ClientScript.GetWebResourceUrl( typeof( WebResourceManager ), c_sDefaultScriptResourceRoot + "." + sFile );
					RegisterScript( sFile, sUrl, EResourceScope.EmbeddedCommon );
				}
			}
		}

		protected void SetResourceRoot( int nResType, EResourceScope eScope, string sValue )
		{
			m_hashResourceRoots[GetRootKey( nResType, eScope )] = sValue;
		}

		protected void SetResourceRoot( EResourceFileType eType, EResourceScope eScope, string sValue )
		{
			SetResourceRoot( (int)eType, eScope, sValue );
		}

		protected HTMLKeyValuePairsStorage GetStorageByType( EResourceFileType eType )
		{
			return GetStorageByType( (int)eType );
		}

		protected HTMLKeyValuePairsStorage GetStorageByType( int nResType )
		{
			HTMLKeyValuePairsStorage storage = m_hashStorages[nResType] as HTMLKeyValuePairsStorage;
			if( storage == null )
				m_hashStorages[nResType] = storage = new HTMLKeyValuePairsStorage();
			return storage;
		}

		protected void SetStorageByType( EResourceFileType eType, HTMLKeyValuePairsStorage hkvpsStorage )
		{
			SetStorageByType( (int)eType, hkvpsStorage );
		}

		protected void SetStorageByType( int nResType, HTMLKeyValuePairsStorage hkvpsStorage )
		{
			m_hashStorages[nResType] = hkvpsStorage;
		}

		protected void ClearStorageByType( EResourceFileType eFileType )
		{
			ClearStorageByType( (int)eFileType );
		}

		protected void ClearStorageByType( int nResType )
		{
			SetStorageByType( nResType, ( nResType == (int)EResourceFileType.Scripts ) ? new PageScripts() :
				( nResType == (int)EResourceFileType.CSS ) ? new PageCSSs() : new HTMLKeyValuePairsStorage() );
		}

		/// <summary>
		/// The folder name of a file type; a derived manager names its own types.
		/// </summary>
		protected virtual string GetDefaultFilePath( int nFileType )
		{
			return ( nFileType >= 0 && nFileType < c_asDefaultFilePaths.Length ) ? c_asDefaultFilePaths[nFileType] : string.Empty;
		}
	#endregion

	#region Private Methods
		private static string GetRootKey( int nResType, EResourceScope eScope )
		{
			return nResType.ToString() + ":" + ( (int)eScope ).ToString();
		}

		/// <summary>
		/// A script of a script (Ajax) control is one of the control's script references, which
		/// the page's script manager loads before it creates the control's client object; other
		/// controls' scripts are written into the page.
		/// </summary>
		private void RegisterScript( string sKey, string sUrl, EResourceScope eScope )
		{
			IAjaxResourceProvider provider = m_ctrlHost as IAjaxResourceProvider;
			if( provider != null )
			{
				ScriptReference reference = new ScriptReference( sUrl );
				reference.Name = sKey;
				provider.RegisterControlScriptReference( reference );
				return;
			}
			RegisterLink( EResourceFileType.Scripts, sKey, GetScriptTag( sUrl ), eScope );
		}

		private void RegisterLink( EResourceFileType eType, string sKey, string sHTML, EResourceScope eScope )
		{
			HTMLKeyValuePairsStorage storage = GetStorageByType( eType );
			if( !storage.IsRegistered( sKey ) )
				storage.Register( sKey, sHTML, eScope );
		}

		/// <summary>
		/// Style links go into the page head when it has one; scripts, and styles of a page with
		/// no head, are written as blocks at the top of the form.
		/// </summary>
		private void RegisterUniquePerPageHTML( Page page, HTMLKeyValuePairsStorage storage )
		{
			foreach( DictionaryEntry entry in storage )
			{
				string sKey = (string)entry.Key;
				string sHTML = ( (HTMLKeyValuePairsStorage.UniquePerPageHTMLData)entry.Value ).HTML;
				if( string.IsNullOrEmpty( sHTML ) ) continue;
				if( storage is PageCSSs && page.Header != null )
				{
					string sPageKey = typeof( WebResourceManager ).FullName + ":" + sKey;
					if( !page.Items.Contains( sPageKey ) )
					{
						page.Items[sPageKey] = true;
						page.Header.Controls.Add( new LiteralControl( sHTML ) );
					}
				}
				else
				{
					RegisterPageBlock( page, sKey, sHTML );
				}
			}
		}

		/// <summary>
		/// Writes a block at the top of the page's form, once a page for each key.
		/// </summary>
		private static void RegisterPageBlock( Page page, string sKey, string sHTML )
		{
			string sPageKey = typeof( WebResourceManager ).FullName + ":" + sKey;
			if( !page.ClientScript.IsClientScriptBlockRegistered( typeof( WebResourceManager ), sPageKey ) )
				page.ClientScript.RegisterClientScriptBlock( typeof( WebResourceManager ), sPageKey, sHTML, false );
		}

		private static string GetScriptTag( string sUrl )
		{
			return "<script type=\"text/javascript\" src=\"" + sUrl + "\"></script>";
		}
	#endregion
	}
}
