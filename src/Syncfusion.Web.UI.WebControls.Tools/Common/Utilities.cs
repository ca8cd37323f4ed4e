/*
 * Provides static helpers for strings, URL and file paths, units, control rendering and type
 * lookup. The path helpers treat both slash kinds as separators, and URL combination turns the
 * result into forward slashes. MapPath works differently at design time and at run time. At design
 * time it resolves the path against the designer document's folder through SimpleWebFile. At run
 * time it defers to Page.MapPath. The emptiness and design-time checks are delegated to
 * Tools.Utilities.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	using System;
	using System.IO;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.Design;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	public class Utilities
	{
        /// <summary>
        /// Holds both Windows and URL separators and is shared by the path helpers below.
        /// </summary>
        private static readonly char[] c_achSlashes = new char[] { '\\', '/' };

		/// <summary>
		/// Checks whether a string is empty (i.e. null or empty string or zero length).
		/// </summary>
		/// <param name="sVal">The source string.</param>
		/// <returns>True if the source string is empty, false otherwise.</returns>
		public static bool IsStringEmpty(string sVal)
		{
			return null == sVal || 0 == sVal.Length;
		}

		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		public static string CombineURLParts(string sUrlBaseRaw, string sUrlFileRaw)
		{
			string sUrlBase = sUrlBaseRaw.Trim();
			string sUrlFile = sUrlFileRaw.Trim();
			string sUrlPart = string.Empty;
			
			// A "~/" or "~\" prefix drops the tilde and slash and ignores the base, so
			// "~/img/a.gif" gives "img/a.gif". Otherwise Path.Combine joins the two parts, and a
			// rooted file part replaces the base.
			if (0 == sUrlFile.IndexOf('~') && (1 == sUrlFile.IndexOf('/') || 1 == sUrlFile.IndexOf('\\')))
			{
				sUrlPart = sUrlFile.Substring(2);
			}
			else
			{
				sUrlPart = Path.Combine(sUrlBase, sUrlFile);
			}
			// Any backslash becomes a forward slash. Example: "images" and "a.gif" give
			// "images/a.gif".
			string sVal = sUrlPart.Replace('\\', '/');
			return sVal;
		}

		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		public static string MakeImageURL(string sImageBase, string sImagePath)
		{
			string sUrl = string.Empty;
			string sImageRaw = sImagePath.Trim();
			// An empty or whitespace-only image path gives an empty URL instead of the bare base.
			if (! IsStringEmpty(sImageRaw))
			{
				sUrl = CombineURLParts(sImageBase, sImageRaw);
			}
			return sUrl;
		}
	
		public static void EnsureDirectoryTree(string sFilePath)
		{
			if (!Tools.Utilities.IsStringEmpty(sFilePath))
			{
				int nSlashPos = sFilePath.LastIndexOfAny(c_achSlashes);

				// A slash at index 0, or no slash at all, means there is no folder to create. For
				// "logs/a/b.txt" the helper ensures "logs/a" exists, and CreateDirectory also
				// builds any missing parents.
				if (0 < nSlashPos)
				{
					string sCheckPath = sFilePath.Substring(0, nSlashPos);

					if (! Directory.Exists(sCheckPath))
					{
						Directory.CreateDirectory(sCheckPath);
					}
				}
			}
		}

		public static BrowserCapabilities GetBrowserCaps(HttpRequest hrRequest)
		{
			BrowserCapabilities bcBrowserCaps = new BrowserCapabilities(hrRequest);
		
			return bcBrowserCaps;
		}

		public static string GetControlHtml(Control hcCtrl)
		{
			StringWriter swStringWriter = new StringWriter();
			HtmlTextWriter htmlWriter = new HtmlTextWriter(swStringWriter);
			
			hcCtrl.RenderControl(htmlWriter);

			// Closing the writer flushes buffered output before the StringWriter's buffer is read.
			htmlWriter.Close();

			string sCtrlHtml = swStringWriter.GetStringBuilder().ToString();

			return sCtrlHtml;
		}

		public static string EnsureProperURL(string sOldPath)
		{
			string sPath = sOldPath;
			
			if (!Tools.Utilities.IsStringEmpty(sOldPath))
			{
				// Each backslash becomes two forward slashes, so "a\b" becomes "a//b".
				sPath = sOldPath.Replace("\\", "//");
			}
			
			return sPath;

		}

		public static Unit ConvertStringToUnit(string sFld)
		{
			// Parses strings such as "100px" or "50%"; an empty string gives Unit.Empty.
			Unit un = new Unit(sFld);

			return un;
		}

		public static string ConvertUnitToString(ref Unit un)
		{
			string sFld = un.ToString();

			return sFld;
		}

		public static string GetFileNameFromURL(string sPath)
		{
			int nSlashPos = sPath.LastIndexOfAny(c_achSlashes);

			// A slash at index 0 counts as no slash, so "/a.gif" is returned unchanged, while
			// "img/a.gif" gives "a.gif".
			if (0 >= nSlashPos)
				return sPath;
			else
				return sPath.Substring(nSlashPos + 1);
		}
        
        private static readonly char[] c_achCustomCSSSeparators = new char[] {';', ','};

        public static string[] SplitCustomCSSString(string sCustomCSS)
        {
            return SplitString(sCustomCSS, c_achCustomCSSSeparators);
        }

        public static string[] SplitString(string  sCustomString, 
                                           char[]  achSeparators)
        {
            string[] asSeparators = null;
            
            if(! Syncfusion.Web.UI.WebControls.Tools.Utilities.IsStringEmpty(sCustomString))
            {
                // String.Split keeps empty parts, so "a;;b" gives three items and ",a" gives an
                // empty first item.
                asSeparators = sCustomString.Split(achSeparators);
            }
            else
            {
                // Null or empty input gives an empty array rather than an array holding one empty
                // string.
                asSeparators = new string[0];
            }

            return asSeparators;
        }

		public static string GetFilePathFromURL(string sPath)
		{
			int nSlashPos = sPath.LastIndexOfAny(c_achSlashes);

			// A path whose only slash is at index 0 is returned whole. "img/a.gif" gives "img/",
			// keeping the trailing slash.
			if (0 >= nSlashPos)
				return sPath;
			else
				return sPath.Substring(0, nSlashPos + 1);
		}

		public static bool UrlDirectoryExists(String sDirectory, IServiceProvider ihHost)
		{
			bool bFlag = false;
			// Gives false unless the service provider can supply a WebControl whose page is used
			// for the check.
			WebControl controlHost = ihHost.GetService(typeof(WebControl)) as WebControl;

			if (null != controlHost)
			{
				bFlag = Tools.Utilities.UrlDirectoryExists(sDirectory, controlHost.Page);
			}

			return bFlag;
		}

		public static string GetPhysicalResourceStoragePath(Type type)
		{
			string sPhysicalResourceStoragePath = string.Empty;

			string sAssemblyPath = type.Assembly.CodeBase;
			sAssemblyPath = sAssemblyPath.Replace("file:///", "");

            sPhysicalResourceStoragePath = GetFilePathFromURL(sAssemblyPath);

			return sPhysicalResourceStoragePath;
		}

		public static string GetDocumentPathInDesignTime(Page pgPage)
		{
			string sDocPath = string.Empty;
			// Only the page's own Site is queried; the break ends the loop after one pass whether
			// or not the service was found. A null Site gives an empty string.
			for (IServiceProvider isp = pgPage.Site; null != isp; )
			{
				IWebFormsDocumentService wfDocSvc = (IWebFormsDocumentService)isp.GetService(typeof(IWebFormsDocumentService));

				if (null != wfDocSvc)
				{
					string sDocUrl = wfDocSvc.DocumentUrl;
					int nSlashPos = sDocUrl.LastIndexOfAny(c_achSlashes);
					// The document URL is cut after its last slash, so the folder keeps the
					// trailing slash that SimpleWebFile appends to.
					sDocPath = (0 < nSlashPos ? sDocUrl.Substring(0, nSlashPos + 1) : sDocUrl);
				}

				break;
			}

			return sDocPath;
		}

		public static string MapPath(string sVirtualPath, Page pgPage)
		{
			string sFilePath = string.Empty;

			if (Tools.Utilities.IsDesignTime())
			{
				string sDocPath = GetDocumentPathInDesignTime(pgPage);
                SimpleWebFile swf = new SimpleWebFile(sVirtualPath, sDocPath);
                sFilePath = swf.GetFullPath();
			}
			else
			{
				sFilePath = pgPage.MapPath(sVirtualPath);
			}

			return sFilePath;
		}

        public static HttpRequest SafeGetPageRequest(Page page)
        {
            HttpRequest hrReq = null;

            // Gives null for a null page, at design time, or when Page.Request throws
            // HttpException because no request is available.
            if(null != page && !Tools.Utilities.IsDesignTime())
            {
                try
                {
                    hrReq = page.Request;
                }
                catch (HttpException)
                {
                }
            }

            return hrReq;
        }

        public static string RemoveServiceSymbols(string sText, char[] achCharSet)
        {
            string sTemp = sText;

            // Each character gets its own pass, and every occurrence of it is removed.
            foreach(char ch in achCharSet)
            {
                sTemp = sTemp.Replace(ch.ToString(), string.Empty);
            }

            return sTemp;
        }

        public static string RemoveServiceSymbols(string sText)
        {
            // Example: "a:b$c#d" becomes "abcd".
            return RemoveServiceSymbols(sText, new char[] { ':', '$', '*', '^', '~', '+', '-', '#', '&', '@'});
        }

        public static Type GetTypeByTypeName(string sTypeName)
        {
            Type type = null;

            // Assemblies are searched in the order GetAssemblies returns them, and the first match
            // wins. The name must be namespace-qualified. If no assembly has the type, the result
            // is null.
            foreach(System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = a.GetType(sTypeName);

                if(null != type)
                {
                    break;
                }
            }

            return type;
        }
	}
}
