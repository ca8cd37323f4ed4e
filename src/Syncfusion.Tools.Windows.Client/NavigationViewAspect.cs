/*
 * Client-side aspect for NavigationView proxies with two requests sent through Client.
 * BarCollectionEditorForm sends only the control proxy and reads no result. SelectedBarEditorForm
 * returns the TreeCollection carried by its typed response. The factory attaches the aspect to
 * NavigationView proxies only.
 */
using Microsoft.DotNet.DesignTools.Client.Proxies;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
namespace Syncfusion.Tools.Windows.Client
{
    public class NavigationViewAspect : ProxyAspect<ObjectProxy>
    {
        /// <summary>
        /// The cast throws for any proxy that is not a ControlProxy.
        /// </summary>
        public new ControlProxy Proxy => (ControlProxy)base.Proxy;
        public NavigationViewAspect(ObjectProxy proxy)
            : base(proxy)
        {
        }
        public void BarCollectionEditorForm()
        {
            Client.SendRequest(new BarCollectionEditorFormEndpoint.Request(Proxy));
        }
        public TreeCollection SelectedBarEditorForm()
        {
            var response = Client.SendRequest<SelectedBarEditorFormEndpoint.Response>(new SelectedBarEditorFormEndpoint.Request(Proxy));
            // Null if the request returns no response.
            return response?.Tree;
        }
        [ExportProxyAspectFactory]
        private class Factory : ProxyAspect<ObjectProxy>.Factory<NavigationViewAspect>
        {
            protected override NavigationViewAspect CreateProxyAspect(ObjectProxy proxy) => new NavigationViewAspect((ControlProxy)proxy);
            protected override bool SupportsProxy(ObjectProxy proxy)
            {
                return proxy.Is("Syncfusion.Windows.Forms.Tools.NavigationView");
            }
        }
    }
}
