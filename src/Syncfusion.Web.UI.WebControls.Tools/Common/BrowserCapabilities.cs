/*
 * Answers browser and platform questions about one HTTP request. Browser checks search the
 * User-Agent header for substrings, and platform checks read the request's Browser capabilities
 * object. Every property is recomputed on each read.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	using System;
	using System.Web;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;

	public  class BrowserCapabilities
	{
		private HttpRequest m_hrRequest = null;

		public BrowserCapabilities(HttpRequest request)
		{
			m_hrRequest = request;
		}

		public bool IsBrowserIE
		{
			get
			{	
				// A missing User-Agent gives false. An agent string containing both "MSIE" and
				// "Opera" counts as Opera, not IE.
				return m_hrRequest.UserAgent != null && !IsBrowserOpera && 
					(m_hrRequest.UserAgent.IndexOf("MSIE") >= 0);
			}
		}
		public bool IsBrowserWinIE
		{
			get
			{
				return IsPlatfromWin && IsBrowserIE;
			}
		}

		public bool IsBrowserMozilla
		{
			get
			{
				// The substring tests do not exclude one another, so a single agent string can
				// satisfy several browser properties.
				return m_hrRequest.UserAgent != null && (m_hrRequest.UserAgent.IndexOf("Gecko") >= 0); 
			}
		}

		public bool IsBrowserOpera
		{
			get
			{
				return m_hrRequest.UserAgent != null && (m_hrRequest.UserAgent.IndexOf("Opera") >= 0); 
			}
		}

		public bool IsBrowserSafari
		{
			get
			{
				return m_hrRequest.UserAgent != null && (m_hrRequest.UserAgent.IndexOf("Safari") >= 0); 
			}
		}

		public bool IsPlatfromWin
		{
			get 
			{
				return m_hrRequest.Browser.Win32;
			}
		}

		public bool IsPlatformMac
		{
			get 
			{
				// Gives true only when the platform string starts with "MAC" in any letter case,
				// for example "MacPPC".
				return m_hrRequest.Browser.Platform.ToUpper().IndexOf("MAC") == 0;
			}
		}
	}
}
