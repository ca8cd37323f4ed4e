/*
 * Answers browser and platform questions about one request. It does this through substring
 * searches in the request's User-Agent string and through the request's Browser capabilities
 * object. The IE version checks build on IsBrowserIE, which excludes Opera before looking for IE
 * tokens. IsAudioSupport combines the browser checks with minimum major versions.
 * AutoFormatDefaults holds two constant names that share one value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
    public class AutoFormatDefaults
    {
        public const string AutoFormatNone = "None";
        public const string AutoFormat = "None";
    }

    public class BrowserCapabilities
    {
        /// <summary>
        /// Kept for the object's lifetime; every property re-reads it, so nothing is cached between
        /// calls.
        /// </summary>
        private HttpRequest m_hrRequest;



        public BrowserCapabilities(HttpRequest request)
        {
            m_hrRequest = request;
        }

        public bool IsBrowserIE
        {
            get
            {
                if (m_hrRequest.UserAgent != null)
                {
                    if (!IsBrowserOpera)
                    {
                        // Opera is ruled out first. A Trident/7.0 agent with compatible past
                        // position 0 counts as IE; otherwise an MSIE token anywhere does.
                        if ((m_hrRequest.UserAgent.IndexOf("Trident/7.0") >= 0) && (m_hrRequest.UserAgent.IndexOf("compatible") > 0))
                            return true;
                        else
                            return (0 <= m_hrRequest.UserAgent.IndexOf("MSIE")) ? true : false;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsBrowserIE11
        {
            get
            {
                // Unlike the other version checks, this one does not go through IsBrowserIE, and
                // the token must sit past position 0.
                if (m_hrRequest.UserAgent != null && m_hrRequest.UserAgent.IndexOf("Trident/7.0") > 0)
                    return true;
                else
                    return false;

            }
        }


        public bool IsBrowserIE7
        {
            get
            {
                // Example: Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0) passes IsBrowserIE
                // by its MSIE token and then matches MSIE 7.0. The IE8 to IE10 checks follow the
                // same pattern.
                return (((m_hrRequest.UserAgent != null) && (IsBrowserIE)) && (0 <= m_hrRequest.UserAgent.IndexOf("MSIE 7.0"))) ? true : false;
            }
        }

        public bool IsBrowserIE8
        {
            get
            {
                return (((m_hrRequest.UserAgent != null) && (IsBrowserIE)) && (0 <= m_hrRequest.UserAgent.IndexOf("MSIE 8.0"))) ? true : false;
            }
        }

        public bool IsAudioSupport
        {
            get
            {
                // MajorVersion is an integer, so the Mozilla branch needs 4 or more. Since the
                // tests are substrings, an agent matching several browsers passes if any one
                // branch holds.
                if ((IsBrowserChrome && m_hrRequest.Browser.MajorVersion >= 6) || (IsBrowserMozilla && m_hrRequest.Browser.MajorVersion >= 3.6) || (IsBrowserIE && m_hrRequest.Browser.MajorVersion >= 9) || (IsBrowserOpera && m_hrRequest.Browser.MajorVersion >= 10) || (IsBrowserSafari && m_hrRequest.Browser.MajorVersion >= 5))
                    return true;
                else
                    return false;
            }
        }


        public bool IsBrowserIE9
        {
            get
            {
                return (((m_hrRequest.UserAgent != null) && (IsBrowserIE)) && (0 <= m_hrRequest.UserAgent.IndexOf("MSIE 9.0"))) ? true : false;
            }
        }

        public bool IsBrowserIE10
        {
            get
            {
                return (((m_hrRequest.UserAgent != null) && (IsBrowserIE)) && (0 <= m_hrRequest.UserAgent.IndexOf("MSIE 10.0"))) ? true : false;
            }
        }

        public bool IsBrowserWinIE
        {
            get
            {
                return (IsPlatfromWin && IsBrowserIE);
            }
        }

        public bool IsBrowserMozilla
        {
            get
            {
                // Matches any agent with Gecko in it, including those that say like Gecko.
                return ((m_hrRequest.UserAgent != null) && (0 <= m_hrRequest.UserAgent.IndexOf("Gecko")));
            }
        }

        public bool IsBrowserMozilla3
        {
            get
            {
                return (IsBrowserMozilla && (m_hrRequest.UserAgent != null) && (m_hrRequest.UserAgent.IndexOf("Firefox/3") >= 0));
            }
        }

        public bool IsBrowserOpera
        {
            get
            {
                return ((m_hrRequest.UserAgent != null) && (0 <= m_hrRequest.UserAgent.IndexOf("Opera")));
            }
        }

        public bool IsBrowserSafari
        {
            get
            {
                return ((m_hrRequest.UserAgent != null) && (0 <= m_hrRequest.UserAgent.IndexOf("Safari")));
            }
        }

        public bool IsBrowserChrome
        {
            get
            {
                return ((m_hrRequest.UserAgent != null) && (0 <= m_hrRequest.UserAgent.IndexOf("Chrome")));
            }
        }

        public bool IsPlatfromWin
        {
            get
            {
                return m_hrRequest.Browser.Win32;
            }
        }

        public bool IsPlatformWin2000
        {
            get
            {
                // Platform must start with Win2000, not merely contain it.
                return (0 == m_hrRequest.Browser.Platform.IndexOf("Win2000"));
            }
        }

        public bool IsPlatformMac
        {
            get
            {
                // Upper-cased first, so a platform such as MacPPC matches; it must start with
                // those letters.
                return 0 == m_hrRequest.Browser.Platform.ToUpper().IndexOf("MAC");
            }
        }
    }

}
