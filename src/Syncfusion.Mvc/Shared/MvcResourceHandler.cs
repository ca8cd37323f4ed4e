/*
 * HTTP handler that clears the response, lets a new MvcResourceManager write the requested image,
 * script or stylesheet, and then ends the response so nothing else is appended.
 */
namespace Syncfusion.Mvc.Shared
{
    using System.Web;
    using System.Web.UI;

    public class MvcResourceHandler : System.Web.IHttpHandler
    {
        #region IHttpHandler Members

        public bool IsReusable
        {
            // No state is kept between requests, because each call creates its own
            // MvcResourceManager.
            get { return true; }
        }

        public void ProcessRequest(System.Web.HttpContext context)
        {
            context.Response.Clear();
            MvcResourceManager resource = new MvcResourceManager();
            resource.ProcessRequest(context);
            context.Response.End();
        }

        #endregion
    }
}
