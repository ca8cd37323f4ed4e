using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace Mvc.Tests
{
    /// <summary>
    /// Gives the test domain the application path ("/") that a web server gives a site, so that
    /// virtual paths such as the resource handler's resolve, and runs a request as the server would.
    /// </summary>
    internal static class Hosting
    {
        public static void Init()
        {
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>
        /// Runs the handler on a request for the page and query, and returns the response body.
        /// </summary>
        public static string Request(string page, string query, Action<HttpContext> handler)
        {
            StringWriter output = new StringWriter();
            HttpContext context = Context(page, query, output);
            handler(context);
            context.Response.Flush();
            return output.ToString();
        }

        public static HttpContext Context(string page, string query, TextWriter output)
        {
            return new HttpContext(new SimpleWorkerRequest("/", AppDomain.CurrentDomain.BaseDirectory, page, query, output));
        }
    }
}
