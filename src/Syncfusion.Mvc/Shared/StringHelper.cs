/*
 * Extension helpers that HTML-encode and decode strings, write markup straight to the current
 * view's output writer, and return a non-breaking space only for Ajax requests from browsers
 * reported as IE7 or IE8.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Mvc;

namespace Syncfusion.Mvc.Shared
{
    public static class StringHelper
    {
        public static string HTMLDecode(this String plain)
        {
            return HttpUtility.HtmlDecode(plain);
        }

        public static string HTMLEncode(this String plain)
        {
            return
                HttpUtility.HtmlEncode(plain);
        }      

        public static void WriteTo(this HtmlHelper helper, string tag)
        {
            using (HtmlTextWriter tw = new HtmlTextWriter(helper.ViewContext.Writer))
            {
                tw.Write(tag);
            }
        }      

        /// <summary>
        /// Unlike the HtmlHelper overload, this is not an extension method, so it must be called as
        /// StringHelper.WriteTo(ajax, tag).
        /// </summary>
        public static void WriteTo(AjaxHelper helper, string tag)
        {
            using (HtmlTextWriter tw = new HtmlTextWriter(helper.ViewContext.Writer))
            {
                tw.Write(tag);
            }
        }

        public static string NonBreakingSpace(HtmlHelper helper)
        {
            string Ctx = helper.ViewContext.RequestContext.HttpContext.Request.Browser.Type;

            // Both conditions must hold; a normal request or any other browser type yields an
            // empty string.
            if (helper.ViewContext.HttpContext.Request.IsAjaxRequest() && (Ctx=="IE7" || Ctx=="IE8"))
            {
                return "&nbsp;";
            }
            else
            {
                return string.Empty;
            }
          
        }               
       
    }

    
}
