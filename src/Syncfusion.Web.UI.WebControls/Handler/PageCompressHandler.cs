/*
 * Gzip-compresses page responses. Init hooks PostReleaseRequestState, and the handler there skips
 * requests with an HTTP_X_MICROSOFTAJAX value and app-relative paths containing .js, .axd or .css.
 * Otherwise it wraps the response filter in a GZipStream when Accept-Encoding names gzip, x-gzip
 * or *.
 */
using System;
using System.Web;
using System.IO.Compression;
using System.IO;

namespace Syncfusion.Web.UI.WebControls.Handler
{
   public class PageCompressHandler : IHttpModule
    {
       public void Dispose()
       { 
       
       }

       public void Init(HttpApplication context)
       {
           context.PostReleaseRequestState += new EventHandler(context_PostReleaseRequestState); 
       }

       void context_PostReleaseRequestState(object sender, EventArgs e)
       {
           HttpApplication app = (HttpApplication)sender;  
           if(app.Request["HTTP_X_MICROSOFTAJAX"] != null) return;
           // Strips the application path and a leading slash, so /app/Default.aspx under /app
           // becomes Default.aspx.
           string realPath = app.Request.Path.Remove(0,app.Request.ApplicationPath.Length);
           realPath = realPath.StartsWith("/") ? realPath.Remove(0,1)  : realPath ;
           if (!CanProcess(realPath)) return;
           // Set before the Accept-Encoding check, so cached copies vary by that header even when
           // this response stays uncompressed.
           app.Context.Response.Cache.VaryByHeaders["Accept-Encoding"] = true;

           string acceptEncoding = app.Request.Headers["Accept-Encoding"];
           if (acceptEncoding == null) return;
           Stream stream = app.Response.Filter;
           acceptEncoding = acceptEncoding.ToLower();
           if (acceptEncoding.Contains("gzip") || acceptEncoding.Contains("x-gzip") || acceptEncoding.Contains("*"))
           {
               app.Response.Filter = new GZipStream(stream, CompressionMode.Compress);
              app.Response.AppendHeader("Content-Encoding", "gzip");
           }
       }

       private bool CanProcess(string realPath)
       {
           // Plain substring tests, so paths such as data.json or page.jsp are excluded too.
           if (realPath.Contains(".js") || realPath.Contains(".axd") || realPath.Contains(".css")) return false;
           return true;
       }

    }
}
