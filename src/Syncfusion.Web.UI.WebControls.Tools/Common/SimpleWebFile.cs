/*
 * Resolves a URL against a base when constructed, caches the resulting full address, and Read
 * later downloads that address as UTF-8 text. Null inputs become empty strings. The URL type is
 * chosen by prefix: a scheme-qualified URL is used as is. A URL starting with "//" gets the scheme
 * and host of the base. Anything else is appended to the base.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	using System;
	using System.IO;
	using System.Net;
	using System.Text;
	using System.Web;
	using System.Text.RegularExpressions;
	using System.Web.UI.WebControls;

	public class SimpleWebFile
	{
		private string m_sURL = string.Empty;
		private string m_sBase = string.Empty;
		private string m_sFullPath = string.Empty;

        private static readonly Regex c_rgAbsolutePath       = new Regex("^//");
        private static readonly Regex c_rgFullPath           = new Regex("^\\w+://");
        private static readonly Regex c_rgFormatRelativePath = new Regex("^\\w+://[^/]+");

        private enum EURLType
        {
            /// <summary>
            /// Min is an alias for Absolute, so the switch and DetectURLType use Min for URLs that
            /// begin with "//".
            /// </summary>
            Min = Absolute,

            Absolute = 0,
            Relative = 1,
            FullPath = 2,

            Max = FullPath + 1
        }


        public SimpleWebFile(string sURL, string sBase)
        {
            m_sURL  = sURL  == null ? string.Empty : sURL;
            m_sBase = sBase == null ? string.Empty : sBase; 
            m_sFullPath = GetFullPath();
        }

        public bool Read(ref string sInnerText)
        {
            bool bResult = false;
            // The text is reset first, so callers get an empty string on every failure path.
            sInnerText   = string.Empty;

            try
            {
                WebRequest wrRequest = WebRequest.Create(m_sFullPath);

                if (null != wrRequest)
                {
                    WebResponse wrResponse = wrRequest.GetResponse();
                    Stream sResponseStream = wrResponse.GetResponseStream();

                    using(StreamReader srInput = new StreamReader(sResponseStream, Encoding.UTF8))
                    {
                         sInnerText = srInput.ReadToEnd();
                         srInput.Close();

                         // A response that reads as empty is reported as false even though the
                         // request succeeded.
                         bResult = !Tools.Utilities.IsStringEmpty(sInnerText);
                    }

                    sResponseStream.Close();
                    wrResponse.Close();
                }
            }
            catch(Exception)
            {
                // Any exception, such as an unreachable host or an unsupported scheme, is
                // swallowed and shows up only as a false result.
                ;
            }
            
            return bResult;
        }

        public string GetFullPath()
        {
            string sPath = string.Empty;
            // Backslashes are rewritten before classification, so "a\b" becomes "a//b".
            string sURL  = Utilities.EnsureProperURL(m_sURL);

            EURLType eUrlType = DetectURLType(sURL);

            switch(eUrlType)
            {
                // The URL is a full path
                case EURLType.FullPath :
                    sPath = sURL;
                    break;

                case EURLType.Min :
                {
                    Match mMatch = c_rgFormatRelativePath.Match(m_sBase);

                    if(null != mMatch)
                    {
                        sPath = mMatch.Value + sURL;
                    }
                
                    break;
                }

                // The URL is a relative path
                case EURLType.Relative :
                default                :
                    sPath = m_sBase + sURL;
                    break;
            }

            return sPath;
        }

        private EURLType DetectURLType(string sURL)
        {
            EURLType eResult = EURLType.Relative;

            if(c_rgFullPath.IsMatch(sURL))
            {
                eResult = EURLType.FullPath;
            }
            else if(c_rgAbsolutePath.IsMatch(sURL))
            {
                eResult = EURLType.Min;
            }

            return  eResult;
        }
    }
}
