/*
 * Manages client files (scripts, CSS links, HTML and images) that are embedded as manifest
 * resources in assemblies, grouped by an integer file type. Each file type has a TypedResourceData
 * holding the HTML registered for it, one resource-name root per scope, and a FilePathData that
 * picks its output folder. Callers register links while the page is built, then call
 * FlushRegistrationData. That call writes each embedded file to disk if it is missing, emits the
 * stored CSS and script tags as client script blocks on the host page, and empties those two
 * stores. Resource text can also be read directly, with any WebResource tokens in it turned into
 * URLs.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Text.RegularExpressions;
	using System.Text;
	using System.IO;
	using System.Security.Permissions;
	
	using System.Reflection;

	using System.Collections;
	using System.Security.Cryptography;

	using System.Resources;
	using System.ComponentModel.Design;
	

	/// <summary>
	/// One instance serves one page. Every lookup keys ResourceData by the file type as an int, and
	/// the enum overloads only cast to that int.
	/// </summary>
	public class WebResourceManager
	{
	#region Private Constant Fields
		/// <summary>
		/// The set registered by RegisterStandardCommonScriptSet. It leaves out DragDropManager,
		/// which has to be requested through RegisterCommonScriptSet.
		/// </summary>
		private const EResourceScript c_eDefaultScriptResources = EResourceScript.Utils | 
																	EResourceScript.BrowserBase | 
																	EResourceScript.BrowserSpec |
																	EResourceScript.Debug;
		private const string c_sDefaultScriptResourceRoot = 
																 "Syncfusion.Web.UI.WebControls.Tools.Common.Scripts";
		private const string c_sDefaultHtmlResourceRoot = 
																 "Syncfusion.Web.UI.WebControls.Tools.Common.Html";

		private const string c_sDefaultScriptDebugUtilsLink	= "dbgutils.js";
		private const string c_sDefaultScriptUtilsLink		= "utils.js";
		private const string c_sDefaultScriptBrowserBaseLink	= "browser_base.js";
		private const string c_sDefaultScriptDragDropManagerLink = "ddmgr.js";
		private const string c_sDefaultScriptBrowserIELink	= "browser_ie.js";
		private const string c_sDefaultScriptBrowserMozLink	= "browser_moz.js";
		private const string c_sDefaultScriptBrowserOperaLink = "browser_opera.js";
		private const string c_sDefaultHtmlBlank				= "blank.htm";

		/// <summary>
		/// The greedy ".+" makes the group capture the last two dot-separated word runs, so
		/// "A.B.Scripts.utils.js" yields "utils.js".
		/// </summary>
		private const string c_sRegExpFileNameFromResource	=
												".+\\.(?<resourceName>\\w+\\.\\w+)";
		/// <summary>
		/// Folder names for file types 0 to 3, indexed by the type number. GetNativeFilePathSuffix
		/// consults this array only for types below 4.
		/// </summary>
		private static readonly string[] c_asDefaultFilePaths = 
											new string[] {"css", "scripts", "images", "html"};
		/// <summary>
		/// Indexed by (int)EResourceHtml, so each enum value needs an entry at the same position.
		/// </summary>
		private static readonly string[] c_asDefaultHtmls = new string[] {c_sDefaultHtmlBlank};
	#endregion

	#region Private Static Fields
		private static readonly Regex m_rgFileNameFromResource = 
																new Regex(c_sRegExpFileNameFromResource);
	#endregion

	#region Private Fields
		/// <summary>
		/// Indexed by (int)EResourceScope, with one slot for each of the two scopes that Init
		/// fills.
		/// </summary>
		private Type[]	m_atpResourceAssemblyTypes = new Type[2];
		/// <summary>
		/// Created on first use through ResourceData. Maps an int file type to its
		/// TypedResourceData.
		/// </summary>
		private Hashtable	m_hashTypedResourceData = null;
		private Hashtable	m_hashResolvedImageURLs = null;
		private System.Web.UI.Page m_pageHost = null;
		/// <summary>
		/// Null when built from a request at design time, which stops RegisterCommonScriptSet from
		/// choosing a browser-specific script.
		/// </summary>
		private BrowserCapabilities m_bcBrowserCaps = null;
	#endregion

	#region Public Constructor
		public WebResourceManager(System.Web.UI.Page page)
		{
			Init(page);
		}

		public WebResourceManager(System.Web.UI.Page page, HttpRequest request)
		{
			Init(page, request);
		}

		public WebResourceManager(System.Web.UI.Page page, BrowserCapabilities bcBrowserCaps)
		{
			Init(page, bcBrowserCaps);
		}

		/// <summary>
		/// Every constructor ends here. Min scope resolves resources in this class's assembly and
		/// EmbeddedSpecific in the assembly of the runtime type, so a subclass declared elsewhere
		/// reads its own resources for that scope. Only the script and HTML types get a Min-scope
		/// root here; other types have none until SetResourceRoot is called.
		/// </summary>
		private void Init(System.Web.UI.Page page, BrowserCapabilities bcBrowserCaps)
		{
			m_pageHost = page;
			m_bcBrowserCaps = bcBrowserCaps;

			SetResourceAssemblyType(EResourceScope.Min, typeof(WebResourceManager));
			SetResourceAssemblyType(EResourceScope.EmbeddedSpecific, GetType());

			// The store under EResourceFileType.Min serves as the CSS store that PageCSSs exposes
			// and FlushRegistrationData clears.
			SetStorageByType(EResourceFileType.Scripts, new PageScripts());
			SetStorageByType(EResourceFileType.Min, new PageCSSs());

			SetResourceRoot(EResourceFileType.Scripts, EResourceScope.Min, c_sDefaultScriptResourceRoot);
			SetResourceRoot(EResourceFileType.HTML, EResourceScope.Min, c_sDefaultHtmlResourceRoot);
		}

		private void Init(System.Web.UI.Page page, HttpRequest request)
		{
			BrowserCapabilities bcBrowserCaps = null;
			// No BrowserCapabilities object is built at design time, so m_bcBrowserCaps stays
			// null.
			if((false == Syncfusion.Web.UI.WebControls.Tools.Utilities.IsDesignTime()))
			{
				bcBrowserCaps = new BrowserCapabilities(request);
			}
			Init(page, bcBrowserCaps);
		}

		private void Init(System.Web.UI.Page page)
		{
			HttpRequest request = Utilities.SafeGetPageRequest(page);
			Init(page, request);
		}
	#endregion

	#region Public Properties
		public IHTMLUniquePerPage PageScripts { get { return GetStorageByType(EResourceFileType.Scripts); } }
		public IHTMLUniquePerPage PageCSSs { get { return GetStorageByType(EResourceFileType.Min); } }

		/// <summary>
		/// Collects the URLs produced while expanding WebResource tokens. Each URL is both key and
		/// value, so a repeated URL keeps a single entry. The table is created on first access with
		/// capacity 32.
		/// </summary>
		public Hashtable ResolvedImageURLs 
		{ 
			get 
			{
				if(null == m_hashResolvedImageURLs)
				{
					m_hashResolvedImageURLs = new Hashtable(32);
				}
				
				return m_hashResolvedImageURLs; 
			}

		}
	#endregion

	#region Protected Properties
		protected EResourceScript DefaultScriptResources { get { return c_eDefaultScriptResources;} }
		
		private Hashtable ResourceData
		{
			get
			{
				if(null == m_hashTypedResourceData)
				{
					m_hashTypedResourceData = new Hashtable(8);
				}
				return m_hashTypedResourceData;
			}
		}
	#endregion

	#region Public Static Methods
		/// <summary>
		/// For example, "grid1" gives "grid1_ClientScriptObject".
		/// </summary>
		public static string GenerateKeyUniqueID(string sID)
		{
			string sKey = sID + "_ClientScriptObject";
			return sKey;
		}

		public static void RegisterControlStartupScript(Control ctrlHost, string sKey, string sHTML)
		{
			Type type = ctrlHost.GetType();
			RegisterControlStartupScript(ctrlHost, sKey, sHTML, type);
		}

		public static void RegisterControlStartupScript
										(Control ctrlHost, string sKey, string sHTML, Type type)
		{
			// Only the first registration under a key takes effect; later calls with the same key
			// leave that script in place. The code is wrapped in a script element and rendered to
			// HTML before it is registered.
			if(false == ctrlHost.Page.IsStartupScriptRegistered(sKey))
			{
				Syncfusion.Web.UI.HTML.HtmlScriptElement script = new Syncfusion.Web.UI.HTML.HtmlScriptElement();
				script.Code = sHTML;
				string sHTML2 = Utilities.GetControlHtml(script);
				ctrlHost.Page.RegisterStartupScript(sKey, sHTML2);
			}
		}

		public string GetResourcePath(EResourceFileType eFileType, EResourceScope eScope, string sResource)
		{
			return GetResourcePath((int)eFileType, eScope, sResource);
		}

		/// <summary>
		/// Forms the manifest resource name as the type's root for the scope, a dot, then the file.
		/// For scripts at Min scope, "utils.js" gives
		/// "Syncfusion.Web.UI.WebControls.Tools.Common.Scripts.utils.js". A type with no root gives
		/// a name that starts with the dot.
		/// </summary>
		public string GetResourcePath(int nFileType, EResourceScope eScope, string sResource)
		{
			string sPath = GetResourceRoot(nFileType, eScope);
			
			sPath += '.';

			sPath += sResource;

			return sPath;
		}

		public void SetResourceOutputPath(EResourceFileType eFileType, string sPath)
		{
			SetResourceOutputPath((int)eFileType, sPath);
		}

		/// <summary>
		/// Replaces the type's FilePathData. The native root is "&lt;assembly
		/// version&gt;/&lt;folder&gt;". sPath becomes the actual output folder only if it is
		/// non-empty and its directory exists. A null sPath records that no custom path was given.
		/// </summary>
		public void SetResourceOutputPath(int nResType, string sPath)
		{
			TypedResourceData oTypedResourceData = GetTypedResourceData(nResType);
			string sPathNative = GetNativePathRoot(nResType);
			oTypedResourceData.SetResourceOutputPath(sPathNative, sPath, m_pageHost);
		}

		public void RegisterStandardCommonScriptSet()
		{
			RegisterCommonScriptSet(DefaultScriptResources);
		}

		private HtmlControl GetCSSLinkControl(string sLink)
		{
			Syncfusion.Web.UI.HTML.HtmlLinkElement link = new 
			Syncfusion.Web.UI.HTML.HtmlLinkElement();
			link.HRef = sLink;
			return link;
		}
		private HtmlControl GetScriptLinkControl(string sLink)
		{
			Syncfusion.Web.UI.HTML.HtmlScriptElement script = new 
			Syncfusion.Web.UI.HTML.HtmlScriptElement();
			script.Src = sLink;
			return script;
		}

		/// <summary>
		/// CSS links are stored under file type 0 and rendered as link elements.
		/// </summary>
		public void RegisterClientCSSResource(string sLink, EResourceScope eResourceScope)
		{
			RegisterTypedClientResource(0, sLink, eResourceScope,
				new FNGetLinkableHtmlControl(GetCSSLinkControl));
		}

		public void RegisterClientScriptResource(string sLink, EResourceScope eResourceScope)
		{
			// Scripts registered through this overload go under file type 1.
			RegisterClientScriptResource(1, sLink, eResourceScope);
		}

		public void RegisterClientScriptResource(int nFileType, string sLink, EResourceScope eResourceScope)
		{
			RegisterTypedClientResource(nFileType, sLink, eResourceScope,
				new FNGetLinkableHtmlControl(GetScriptLinkControl));
		}

		/// <summary>
		/// The rendered tag points at the type's output folder combined with sLink, but the storage
		/// key is the bare sLink. Registering the same link twice therefore keeps the first HTML,
		/// and StoreEmbeddedFilesFromResource later derives the file name to write from this key.
		/// </summary>
		protected void RegisterTypedClientResource(int nFileType,string sLink, EResourceScope eResourceScope, 
							FNGetLinkableHtmlControl fnGetControl)
		{
			
			HTMLKeyValuePairsStorage oStorage = GetStorageByType(nFileType);

			int nResType = nFileType;

			bool bCustomPathValid = false; // not needed in this context
			string sOutputPath = GetResourceOutputPath(nResType, out bCustomPathValid);
			string sLinkWithFullPath = Syncfusion.Web.UI.WebControls.Tools.Utilities.CombineURLParts(sOutputPath, sLink);

			HtmlControl ctrlLink = fnGetControl(sLinkWithFullPath);

			if(false == oStorage.IsRegistered(sLink))
			{
				string sHTML = Utilities.GetControlHtml(ctrlLink);
				oStorage.Register(sLink, sHTML, eResourceScope);
			}
		}

		public string GetResourceBodyString(EResourceFileType eFileType, 
												EResourceScope eScope, string sFile)
		{
			return GetResourceBodyString((int)eFileType, eScope, sFile);
		}

		/// <summary>
		/// Reads the whole manifest resource as text from the assembly mapped to the scope, then
		/// expands WebResource tokens in it. When the resource is not found the result is an empty
		/// string.
		/// </summary>
		public string GetResourceBodyString(int nFileType, 
												EResourceScope eScope, string sFile)
		{
			string sContent = string.Empty;

			string sResourcePath = GetResourcePath(nFileType, eScope, sFile);
			// Get the minifest file stream from assembly.
            Type typeAssembly = GetResourceAssemblyType(eScope);
			Stream stmManifestFile = typeAssembly.Assembly.GetManifestResourceStream(sResourcePath);
			if(null != stmManifestFile)
			{
				StreamReader reader = new StreamReader(stmManifestFile);
				sContent = reader.ReadToEnd();
				reader.Close();
				stmManifestFile.Close();
			}

			// Can add entries to ResolvedImageURLs as a side effect.
			string sProcessed = ProcessEmbeddedWebResources(typeAssembly, eScope,sContent);

			return sProcessed;
		}

		public void FlushRegistrationData()
		{
			FlushRegistrationData(false);
		}

		//
		// bSkipRegistration lets callers skip registering the HTML in the page.
		//
		public void FlushRegistrationData(bool bSkipRegistration)
		{
			// Embedded files are written for every type in ResourceData, including types such as
			// HTML whose entries are never emitted as tags, before any tag is registered on the
			// page.
			StoreNeededClientFilesFromResource();

			if(false == bSkipRegistration)
			{
				RegisterUniquePerPageHTML();
			}

			// Only the CSS and script stores are emptied. Other types, such as HTML added by
			// RegisterCommonHtmlResource, keep their entries across flushes.
			ClearStorageByType(EResourceFileType.Min);
			ClearStorageByType(EResourceFileType.Scripts);
		}

		public string GetWebResourceUrl(EResourceFileType eFileType, 
												EResourceScope eScope, string sFileLink)
		{
			return GetWebResourceUrl((int)eFileType, eScope, sFileLink);
		}

		/// <summary>
		/// The URL is the type's output folder combined with sFileLink, or at design time a
		/// physical storage folder.
		/// </summary>
		public string GetWebResourceUrl(int nFileType, 
												EResourceScope eScope, string sFileLink)
		{
			string sResourcePath = GetResourcePath(nFileType, eScope, sFileLink);
			string sResourceUrl = GetResourceURL(nFileType, eScope, sResourcePath, sFileLink);

			return sResourceUrl;
		}

		public void RegisterStartupScript(Control ctrlHost, string sKey, string sHTML)
		{
			RegisterControlStartupScript(ctrlHost, sKey, sHTML, GetType());
		}

		/// <summary>
		/// Stores the file under type 3 with no HTML text. A flush can write it to disk but never
		/// emits it as a tag, because RegisterUniquePerPageHTML only walks the CSS and script
		/// stores.
		/// </summary>
		public void RegisterCommonHtmlResource(EResourceHtml eHtml)
		{
			TypedResourceData oHtmlTypedResourceData = GetTypedResourceData(3);
			
			string sResource = c_asDefaultHtmls[(int)eHtml];
			oHtmlTypedResourceData.Storage.Add(sResource, null, EResourceScope.Min);
		}

		/// <summary>
		/// Type 3 maps to the "html" folder.
		/// </summary>
		public string GetCommonHtmlWebResourceUrl(EResourceHtml eHtml)
		{
			string sResource = c_asDefaultHtmls[(int)eHtml];
			string sUrl = GetWebResourceUrl(3, EResourceScope.Min, sResource);

			return sUrl;
		}

		public string GetResourceOutputPath(EResourceFileType eFileType, out bool bCustomPathValid)
		{
			return GetResourceOutputPath((int)eFileType, out bCustomPathValid);
		}

		/// <summary>
		/// bCustomPathValid tells whether the returned folder is the caller's custom path rather
		/// than the native one.
		/// </summary>
		public string GetResourceOutputPath(int nFileType, out bool bCustomPathValid)
		{
			FilePathData oFilePathData = GetFilePathData(nFileType);

			bCustomPathValid = oFilePathData.CustomPathValid;

			string sPath = oFilePathData.ActualFilesPath;

			return sPath;
		}

		/// <summary>
		/// True once a caller has passed a non-null path to SetResourceOutputPath, even an empty or
		/// nonexistent one. A default created by GetFilePathData does not count.
		/// </summary>
		public bool GetResourceOutputPathInited(int nFileType)
		{
			FilePathData oFilePathData = GetFilePathData(nFileType);

			bool bIsCustom = oFilePathData.CustomPathInited;			
			return bIsCustom;
		}
	#endregion

	#region Protected Methods
		protected FilePathData GetFilePathData(EResourceFileType eFileType)
		{
			return GetFilePathData((int)eFileType);
		}

		/// <summary>
		/// Creates the default FilePathData on first access, so callers never receive null.
		/// </summary>
		protected FilePathData GetFilePathData(int nResType)
		{
			// if accessed by none, we want it to get _some_ (default) value
			TypedResourceData oTypedResourceData = GetTypedResourceData(nResType);
			FilePathData oFilePathData = oTypedResourceData.ResourceOutputPath;

			if(null == oFilePathData)
			{
				// A null custom path leaves CustomPathInited false and the native folder in use.
				SetResourceOutputPath(nResType, null); // force to set default value
				oFilePathData = oTypedResourceData.ResourceOutputPath;
			}

			return oFilePathData;
		}

		/// <summary>
		/// Each set flag registers one file at Min scope, in the order shown.
		/// </summary>
		protected void RegisterCommonScriptSet(EResourceScript eResourceBitMask)
		{
			if(0 != (EResourceScript.Debug & eResourceBitMask))
			{
				RegisterClientScriptResource(c_sDefaultScriptDebugUtilsLink, EResourceScope.Min);
			}
			if(0 != (EResourceScript.Utils & eResourceBitMask))
			{
				RegisterClientScriptResource(c_sDefaultScriptUtilsLink, EResourceScope.Min);
			}
			if(0 != (EResourceScript.BrowserBase & eResourceBitMask))
			{
				RegisterClientScriptResource(c_sDefaultScriptBrowserBaseLink, EResourceScope.Min);
			}
			if(0 != (EResourceScript.BrowserSpec & eResourceBitMask))
			{
				string sBrCpFile = string.Empty;

				// Windows IE gets the IE script, then Opera the Opera script, and any other
				// browser the Mozilla script. Without capabilities, as at design time, no
				// browser-specific file is registered.
				BrowserCapabilities bcBrowserCaps = m_bcBrowserCaps;

				if(null != bcBrowserCaps)
				{
					if(bcBrowserCaps.IsBrowserWinIE)
					{
						sBrCpFile = c_sDefaultScriptBrowserIELink;
					}
					else if(bcBrowserCaps.IsBrowserOpera)
					{
						sBrCpFile = c_sDefaultScriptBrowserOperaLink;
					}
					else
					{
						sBrCpFile = c_sDefaultScriptBrowserMozLink;
					}
				}
				if(false == Syncfusion.Web.UI.WebControls.Tools.Utilities.IsStringEmpty(sBrCpFile))
				{
					RegisterClientScriptResource(sBrCpFile, EResourceScope.Min);
				}
			}
			if(0 != (EResourceScript.DragDropManager & eResourceBitMask))
			{
				RegisterClientScriptResource(c_sDefaultScriptDragDropManagerLink, EResourceScope.Min);
			}
		}

		/// <summary>
		/// For an unseen key, creates and stores an empty entry. Any lookup therefore adds the type
		/// to ResourceData, and StoreNeededClientFilesFromResource will later walk it.
		/// </summary>
		protected TypedResourceData GetTypedResourceData(int nKey)
		{
			Hashtable hshResourceData = ResourceData;
			TypedResourceData oData = hshResourceData[nKey] as TypedResourceData;

			if(null == oData)
			{
				hshResourceData[nKey] = oData = new TypedResourceData();
			}

			return oData;
		}

		/// <summary>
		/// Reverse lookup used when expanding WebResource tokens: it finds the file type whose root
		/// for this scope equals sRoot. Hashtable order is unspecified, so if two types share a
		/// root either may be returned. With no match the type falls back to Images.
		/// </summary>
		protected int GetResourceTypeByResourceRoot(string sRoot, EResourceScope eScope)
		{
			int nFileType = (int)EResourceFileType.Images;

			Hashtable hshResourceData = ResourceData;
			foreach(DictionaryEntry dmTypedData in hshResourceData)
			{
				TypedResourceData oData = dmTypedData.Value as TypedResourceData;
				if(null != oData)
				{
					string[] asResourceRoot = oData.ResourceRoots;
					if(asResourceRoot[(int)eScope] == sRoot)
					{
						nFileType = (int)dmTypedData.Key;
						break;
					}
				}
			}

			return nFileType;
		}

		public Type GetResourceAssemblyType(EResourceScope eScope)
		{
			// Null if no type has been set for this scope.
			Type type = m_atpResourceAssemblyTypes[(int)eScope];
			return type;
		}

		public void SetResourceAssemblyType(EResourceScope eScope, Type type)
		{
			m_atpResourceAssemblyTypes[(int)eScope] = type;
		}

		public string GetResourceRoot(int nResType, EResourceScope eScope)
		{
			TypedResourceData oTypedResourceData = GetTypedResourceData(nResType);
			string[] asResourceRoot = oTypedResourceData.ResourceRoots;
			// Null if no root has been set for this type and scope.
			string sResourceRoot = asResourceRoot[(int)eScope];

			return sResourceRoot;
		}

		public string GetResourceRoot(EResourceFileType eType, EResourceScope eScope)
		{
			return GetResourceRoot((int)eType, eScope);
		}

		protected void SetResourceRoot(int nResType, EResourceScope eScope, string sValue)
		{
			TypedResourceData oTypedResourceData = GetTypedResourceData(nResType);
			string[] asResourceRoot = oTypedResourceData.ResourceRoots;
			asResourceRoot[(int)eScope] = sValue;
		}

		protected void SetResourceRoot(EResourceFileType eType, EResourceScope eScope, string sValue)
		{
			SetResourceRoot((int)eType, eScope, sValue);
		}

		protected HTMLKeyValuePairsStorage GetStorageByType(EResourceFileType eType)
		{
			return GetStorageByType((int)eType);
		}

		protected HTMLKeyValuePairsStorage GetStorageByType(int nResType)
		{
			TypedResourceData oTypedResourceData = GetTypedResourceData(nResType);

			return oTypedResourceData.Storage;
		}

		protected void SetStorageByType(EResourceFileType eType, HTMLKeyValuePairsStorage hkvpsStorage)
		{
			SetStorageByType((int)eType, hkvpsStorage);
		}

		protected void SetStorageByType(int nResType, HTMLKeyValuePairsStorage hkvpsStorage)
		{
			TypedResourceData oTypedResourceData = GetTypedResourceData(nResType);
			oTypedResourceData.Storage = hkvpsStorage;
		}

		protected void ClearStorageByType(int nResType)
		{
			HTMLKeyValuePairsStorage hkvpsStorage = GetStorageByType(nResType);
			if(null != hkvpsStorage)
			{
				hkvpsStorage.Clear();
			}
		}

		protected void ClearStorageByType(EResourceFileType eFileType)
		{
			ClearStorageByType((int)eFileType);
		}
		
		private string GetResourceURL(int nFileType, EResourceScope eScope, 
												string sResourcePath, string sFileLink)
		{
			// get the assembly-specific resource name
			Type asmType = GetResourceAssemblyType(eScope);

			// get the user-specific output path for the resource
			bool bCustomPathValid = false;
			string sUrlStorageRoot = GetResourceOutputPath(nFileType, out bCustomPathValid);

			// at design time without a custom path, use the physical resource storage path
			if(Syncfusion.Web.UI.WebControls.Tools.Utilities.IsDesignTime() && (false == bCustomPathValid))
			{
				// At design time without a valid custom path, the URL is built from the physical
				// resource storage folder of the scope's assembly plus the type's folder name.
				string sBasePath = Utilities.GetPhysicalResourceStoragePath(asmType);
				string sFileTypePath = GetNativeFilePathSuffix(nFileType);
				sUrlStorageRoot = Syncfusion.Web.UI.WebControls.Tools.Utilities.CombineURLParts(sBasePath, sFileTypePath);
			}

			// now create the URL
			string sUrl = Syncfusion.Web.UI.WebControls.Tools.Utilities.CombineURLParts(sUrlStorageRoot, sFileLink);

			return sUrl;
		}

		protected string GetNativePathRoot(int nFileType)
		{
			// For example, type 1 gives "<version>/scripts".
			string sPath = GetPathRootPrefix() + '/' + GetNativeFilePathSuffix(nFileType);
			return sPath;
		}

		protected string GetNativeFilePathSuffix(int nFileType)
		{
			string sPath = string.Empty;
			// Types 0 to 3 use the fixed names. Higher types come from the virtual
			// GetDefaultFilePath, which returns an empty string here and can be overridden.
			if(nFileType < 4)
			{
				sPath = c_asDefaultFilePaths[nFileType];
			}
			else
			{
				sPath = GetDefaultFilePath(nFileType);
			}

			return sPath;
		}

		protected virtual string GetDefaultFilePath(int nFileType)
		{
			return string.Empty;
		}

		/// <summary>
		/// Walks the scopes downward from EmbeddedSpecific to the first assembly type that is set,
		/// and returns that assembly's version string, so each assembly version gets its own native
		/// folder.
		/// </summary>
		protected string GetPathRootPrefix()
		{
			Type asmType = null;

			EResourceScope eScope = EResourceScope.EmbeddedSpecific;
			do
			{
				asmType = GetResourceAssemblyType(eScope);
				eScope--;
			}while((null == asmType) && (eScope >= 0));

			Version vrVersion = asmType.Assembly.GetName().Version;

			string sPrefix = vrVersion.ToString();

			return sPrefix;
		}

		/// <summary>
		/// CSS blocks are registered before script blocks.
		/// </summary>
		protected virtual void RegisterUniquePerPageHTML()
		{
			IHTMLUniquePerPage iHTMLParts = PageCSSs;
			RegisterUniquePerPageHTMLByStorage(iHTMLParts);

			iHTMLParts = PageScripts;
			RegisterUniquePerPageHTMLByStorage(iHTMLParts);
		}

		protected void RegisterUniquePerPageHTMLByStorage(IHTMLUniquePerPage iHTMLParts)
		{
			foreach(DictionaryEntry dmHTMLPart in iHTMLParts)
			{
				HTMLKeyValuePairsStorage.UniquePerPageHTMLData oData 
									= (HTMLKeyValuePairsStorage.UniquePerPageHTMLData)dmHTMLPart.Value;

				string sKey = (string)dmHTMLPart.Key;
				string sHTML = oData.HTML;

				// Keys are resource links. A block already registered under the same key, by this
				// or any other code, is left as it is.
				if(false == m_pageHost.IsClientScriptBlockRegistered(sKey))
				{
					m_pageHost.RegisterClientScriptBlock(sKey, sHTML);
				}				
			}
		}

		/// <summary>
		/// Replaces each &lt;%= WebResource("name") %&gt; token with a URL. For example,
		/// "url(&lt;%=WebResource("X.Images.a.gif")%&gt;)" splits into root "X.Images" and file
		/// "a.gif". The type is whichever one has that root for the scope, or else Images, and the
		/// token becomes that type's output folder combined with "a.gif". Text outside tokens is
		/// copied unchanged, and a token with an empty name is dropped.
		/// </summary>
		protected string ProcessEmbeddedWebResources(Type type, EResourceScope eScope, string sContentText)
		{
			string sResult = sContentText;

			if(false == Syncfusion.Web.UI.WebControls.Tools.Utilities.IsStringEmpty(sContentText))
			{
				Regex regex = new Regex("<%\\s*=\\s*WebResource\\(\"(?<resourceName>[^\"]*)\"\\)\\s*%>");
				MatchCollection results = regex.Matches(sContentText);

				if(results.Count > 0)
				{
					StringBuilder sbOutput = new StringBuilder();
					int nLastIndex = 0;

					foreach(Match currentMatch in results)
					{
						// add pre-link text
						string sPrelinkText = sContentText.Substring(nLastIndex, currentMatch.Index - nLastIndex);
						sbOutput.Append(sPrelinkText);

						Group resourceGroup = currentMatch.Groups["resourceName"];
						if(null != resourceGroup)
						{
							string sResourceName = resourceGroup.ToString();
							if(false == Syncfusion.Web.UI.WebControls.Tools.Utilities.IsStringEmpty(sResourceName))
							{
								string sLinkURL = string.Empty;
								string sResourceRoot = string.Empty;
								string sFileName = GetFileNameFromResourcePath(sResourceName, ref sResourceRoot);
								// The file type decides which output folder the URL uses.
								int nType = GetResourceTypeByResourceRoot(sResourceRoot, eScope);

								sLinkURL = GetResourceURL(nType, eScope, sResourceName, 
															sFileName);

								ResolvedImageURLs[sLinkURL] = sLinkURL;

								// append resource url
								sbOutput.Append(sLinkURL);
							}
						}

						// The next stretch of plain text starts right after this token.
						nLastIndex = currentMatch.Index + currentMatch.Length;
					} // end foreach

					// add trailing text, past last match
					sbOutput.Append(sContentText.Substring(nLastIndex, sContentText.Length - nLastIndex));

					sResult = sbOutput.ToString();
				} // end if(results.Count > 0)
			}

			return sResult;
		}



		/// <summary>
		/// Visits every type in ResourceData, including those only looked up and never registered.
		/// </summary>
		protected void StoreNeededClientFilesFromResource()
		{
			foreach(DictionaryEntry dmTypedResource in ResourceData)
			{
				int nResourceType = (int)dmTypedResource.Key;
				HTMLKeyValuePairsStorage hkvpsStorage = GetStorageByType(nResourceType);

				if(null != hkvpsStorage)
				{
					StoreEmbeddedFilesFromResource(nResourceType, hkvpsStorage);
				}
			}
		}

		/// <summary>
		/// Writes only entries that report an embedded resource, taking the file name from the key.
		/// There are three targets: the mapped custom folder when it is valid; at design time, the
		/// assembly's physical storage folder plus the type's folder plus the key, written only if
		/// absent; otherwise the mapped native output folder. Existing files are never overwritten.
		/// </summary>
		protected void StoreEmbeddedFilesFromResource(int nResourceFileType, HTMLKeyValuePairsStorage hkvpsStorage)
		{
			foreach(DictionaryEntry dmMin in hkvpsStorage)
			{
				string sKey = (string)dmMin.Key;
				HTMLKeyValuePairsStorage.UniquePerPageHTMLData oData = 
									(HTMLKeyValuePairsStorage.UniquePerPageHTMLData)dmMin.Value;

				if(oData.IsResourceEmbedded())
				{
					string sFile = Utilities.GetFileNameFromURL(sKey);
					
					bool bCustomPathValid = false;
					EResourceScope eScope = oData.ResourceScope;
					
					string sPath = GetResourceOutputPhysicalPath(nResourceFileType, sFile, out bCustomPathValid);
					if(bCustomPathValid)
					{
						string sResourcePath = GetResourcePath(nResourceFileType, eScope, sFile);
						CreateFileFromResource(eScope, sResourcePath, sPath, false);
					}
					else if(Syncfusion.Web.UI.WebControls.Tools.Utilities.IsDesignTime())
					{
						Type type = GetResourceAssemblyType(eScope);
						string sInstallLocation = 
												Utilities.GetPhysicalResourceStoragePath(type);
						string sFileCategory = 
												GetNativeFilePathSuffix(nResourceFileType);

						string sInstallCategoryRoot = 
								Syncfusion.Web.UI.WebControls.Tools.Utilities.CombineURLParts(sInstallLocation, sFileCategory);

						string sInstallFilePath =
								Syncfusion.Web.UI.WebControls.Tools.Utilities.CombineURLParts(sInstallCategoryRoot, sKey);
						
						if(false == File.Exists(sInstallFilePath))
						{
							string sResourcePath = GetResourcePath(nResourceFileType, eScope, sFile);
							CreateFileFromResource(eScope, sResourcePath, sInstallFilePath, false);
						}
					}
					else
					{
						string sResourceRoot = 
							GetResourceRoot(nResourceFileType, eScope);
						string sResourcePath = 
							GetResourcePath(nResourceFileType, eScope, sFile);

						CreateFileFromResource(eScope, sResourcePath, sPath, false);

					}
				}
			}
		}

		/// <summary>
		/// Maps the output folder URL to a disk path with Utilities.MapPath and appends the file
		/// name.
		/// </summary>
		protected string GetResourceOutputPhysicalPath(int nResourceFileType, 
						string sFileName, out bool bCustomPathValid)
		{
			string sResourcePath = string.Empty;

			string sResourceStoreOutputPath = 
							GetResourceOutputPath(nResourceFileType, out bCustomPathValid);

			string sBase = string.Empty;
			sBase = Utilities.MapPath(sResourceStoreOutputPath, m_pageHost);

			sResourcePath = Syncfusion.Web.UI.WebControls.Tools.Utilities.CombineURLParts(sBase, sFileName);

			return sResourcePath;
		}

		/// <summary>
		/// Copies the manifest resource byte for byte to sFilePath, creating any missing
		/// directories. An existing file is kept unless bOverwrite is true.
		/// </summary>
		protected void CreateFileFromResource(EResourceScope eScope, string sResourcePath, 
							string sFilePath, bool bOverwrite)
		{
			if((true == bOverwrite) || (false == File.Exists(sFilePath)))
			{
				Type asmType = GetResourceAssemblyType(eScope);
				Assembly asm = asmType.Assembly;
				using(Stream mfstFile = asm.GetManifestResourceStream(sResourcePath))
				{
					BinaryReader reader = new BinaryReader(mfstFile);
					// The whole resource is read into memory at once, and its length is cast to
					// int.
					byte[] vFileBytes = reader.ReadBytes((int)mfstFile.Length);
					Utilities.EnsureDirectoryTree(sFilePath);
					using(FileStream fsOutput = new FileStream(sFilePath, FileMode.Create, 
													FileAccess.ReadWrite))
					{
						fsOutput.Write(vFileBytes, 0, vFileBytes.Length);
						fsOutput.Close();
					}
					mfstFile.Close();
					reader.Close();
				}

			}
		}

		// sPath: e.g. Misc.ScriptUtils.dll or bin.secrgn00.csc
		private static string GetFileNameFromResourcePath(string sPath, ref string sResourceRoot)
		{
			// Splits a name such as "Root.Part.file.ext" into the returned "file.ext" and, through
			// sResourceRoot, the text before the dot that precedes it ("Root.Part"). sResourceRoot
			// keeps its incoming value when the file name starts at index 0.
			string sFileName = string.Empty;

			Match matchFileName = m_rgFileNameFromResource.Match(sPath);

			if(null != matchFileName)
			{
				Group groupResourceName = matchFileName.Groups["resourceName"];
				if(null != groupResourceName)
				{
					sFileName = groupResourceName.ToString();

					int nIndex = sPath.LastIndexOf(sFileName);
					if(nIndex > 0)
					{
						sResourceRoot = sPath.Substring(0, nIndex - 1);
					}
				}
			}

			return sFileName;
		}
	#endregion

	#region Public Classes
		/// <summary>
		/// Chooses the folder for one type's files. It starts from the native root and switches to
		/// the custom path only when that path is non-empty and Utilities.UrlDirectoryExists
		/// confirms it. The choice is made once, in the constructor.
		/// </summary>
		public class FilePathData
		{
			private string m_sNativePathRoot = string.Empty;
			private string m_sCustomPath = string.Empty;
			private string m_sActualFilesPath = null;
			private bool m_bCutomPathValid = false;

			private System.Web.UI.Page m_pageHost = null;

			public FilePathData(string sNativePathRoot, string sCustomPath, System.Web.UI.Page pageHost)
			{
				m_pageHost = pageHost;
				m_sNativePathRoot = sNativePathRoot;
				m_sCustomPath = sCustomPath;
				DetermineActualPathRoot();
			}

			#region Public Properties
			public string ActualFilesPath {get {return m_sActualFilesPath;} }
			public bool CustomPathValid {get {return m_bCutomPathValid;}}
			/// <summary>
			/// Distinguishes a null custom path (none given) from an empty one.
			/// </summary>
			public bool CustomPathInited {get {return (null != m_sCustomPath);}}
			
			#endregion

			#region Private Methods
			private void DetermineActualPathRoot()
			{
				// the native path is used unless a custom path is given and its directory exists
				m_sActualFilesPath = m_sNativePathRoot;
				m_bCutomPathValid = false;
				if(false == Syncfusion.Web.UI.WebControls.Tools.Utilities.IsStringEmpty(m_sCustomPath) &&
					Syncfusion.Web.UI.WebControls.Tools.Utilities.UrlDirectoryExists(m_sCustomPath, m_pageHost))
				{
					m_sActualFilesPath = m_sCustomPath;
					m_bCutomPathValid = true;
				}
			}
			#endregion
		}
	
		/// <summary>
		/// Holds the state for one file type: its registered HTML, one resource root per
		/// EResourceScope, and output path data that stays null until SetResourceOutputPath runs.
		/// </summary>
		public class TypedResourceData
		{		
			public HTMLKeyValuePairsStorage Storage 
			{ 
				get 
				{
					// Setting Storage to null only lasts until the next read, which creates a
					// fresh empty store.
					if(null == m_storage)
					{
						m_storage = new HTMLKeyValuePairsStorage();
					}
					return m_storage;
				}
				set { m_storage = value; }
			}

			public string[] ResourceRoots 
			{ 
				get 
				{  
					if(null == m_asResourceRoots)
					{
						// One slot for each scope, up to EmbeddedSpecific.
						m_asResourceRoots = new string[(int)EResourceScope.EmbeddedSpecific + 1]; 
					}
					return m_asResourceRoots;
				} 
			}

			public FilePathData ResourceOutputPath 
			{
				get 
				{
					return m_filePathData;
				}
			}

			public void SetResourceOutputPath(string sNativePathRoot, string sPath, System.Web.UI.Page pageHost)
			{
				m_filePathData = new FilePathData(sNativePathRoot, sPath, pageHost);
			}

			private HTMLKeyValuePairsStorage m_storage = new HTMLKeyValuePairsStorage();
			private string[] m_asResourceRoots = new string[(int)EResourceScope.EmbeddedSpecific + 1];

			private FilePathData m_filePathData = null;
		}
	#endregion

	#region Protected Delegates
		/// <summary>
		/// Turns a full link into the element that references it; GetCSSLinkControl and
		/// GetScriptLinkControl match this signature.
		/// </summary>
		protected delegate HtmlControl FNGetLinkableHtmlControl(string sLink);
	#endregion
	}
}
