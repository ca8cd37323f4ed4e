/*
 * Sets up routing once at application start. Requests for .axd handlers are ignored, and other
 * URLs map to controller/action/id, defaulting to Home, Index and no id.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace MvcExample
{
    public class MvcApplication : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            RouteTable.Routes.MapRoute("Default", "{controller}/{action}/{id}", new { controller = "Home", action = "Index", id = UrlParameter.Optional });
        }
    }
}
