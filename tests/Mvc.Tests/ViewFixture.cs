/*
 * Builds the least MVC plumbing a helper needs in order to render. It provides a fake HTTP context
 * with an items dictionary and a request whose headers can mark an AJAX call. It adds a controller
 * context over empty route data and a ViewContext that writes into Output. Factory and Resources
 * are read from the same HtmlHelper on every access, so all controls of one fixture render against
 * one fake context.
 */
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Syncfusion.Mvc.Shared;

namespace Mvc.Tests
{
    /// <summary>
    /// A view's HtmlHelper over a fake request, writing into Output, as a page gives it to the helpers.
    /// </summary>
    internal class ViewFixture
    {
        public readonly StringWriter Output = new StringWriter();
        public readonly HtmlHelper Html;

        public ViewFixture(bool ajax = false)
        {
            FakeContext http = new FakeContext(ajax);
            Controller controller = new FakeController();
            ControllerContext controllerContext = new ControllerContext(http, new RouteData(), controller);
            // The controller is linked back to its context, so code that reaches
            // ViewContext.Controller.ControllerContext sees the same fake request.
            controller.ControllerContext = controllerContext;
            ViewContext view = new ViewContext(controllerContext, new FakeView(), new ViewDataDictionary(), new TempDataDictionary(), Output);
            Html = new HtmlHelper(view, new ViewPage());
        }

        public ComponentFactory Factory
        {
            get { return Html.Syncfusion(); }
        }

        public MvcStaticResourceManager Resources
        {
            get { return MvcStaticResourceManager.GetStaticResourceManager(Html); }
        }

        private class FakeController : Controller { }

        private class FakeView : IView
        {
            public void Render(ViewContext viewContext, TextWriter writer) { }
        }

        private class FakeContext : HttpContextBase
        {
            /// <summary>
            /// The members are backed by real fields because HttpContextBase throws
            /// NotImplementedException for anything left unoverridden.
            /// </summary>
            private readonly IDictionary items = new Hashtable();
            private readonly FakeRequest request;

            public FakeContext(bool ajax)
            {
                request = new FakeRequest(ajax);
            }

            public override IDictionary Items { get { return items; } }
            public override HttpRequestBase Request { get { return request; } }
        }

        private class FakeBrowser : HttpBrowserCapabilitiesBase
        {
            public override string Type { get { return "Firefox"; } }
        }

        private class FakeRequest : HttpRequestBase
        {
            private readonly NameValueCollection headers = new NameValueCollection();

            public FakeRequest(bool ajax)
            {
                // MVC's IsAjaxRequest recognises a request by this header, and the indexer reads
                // the same collection.
                if (ajax)
                    headers["X-Requested-With"] = "XMLHttpRequest";
            }

            public override NameValueCollection Headers { get { return headers; } }
            public override string this[string key] { get { return headers[key]; } }
            /// <summary>
            /// A new object is returned on each access, always reporting the same fixed browser
            /// type.
            /// </summary>
            public override HttpBrowserCapabilitiesBase Browser { get { return new FakeBrowser(); } }
        }
    }
}
