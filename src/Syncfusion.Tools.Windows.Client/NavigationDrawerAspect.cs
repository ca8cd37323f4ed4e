/*
 * Client-side aspect for NavigationDrawer proxies. NavigationDrawerItemCollectionEditorForm sends
 * the control proxy plus the given object proxy through Client and reads no response. The factory
 * attaches the aspect to NavigationDrawer proxies only.
 */
using Microsoft.DotNet.DesignTools.Client.Proxies;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
namespace Syncfusion.Tools.Windows.Client
{
    public class NavigationDrawerAspect : ProxyAspect<ObjectProxy>
    {
        /// <summary>
        /// The cast throws unless the wrapped proxy is a ControlProxy, which CreateProxyAspect also
        /// assumes.
        /// </summary>
        public new ControlProxy Proxy => (ControlProxy)base.Proxy;
        public NavigationDrawerAspect(ObjectProxy proxy)
            : base(proxy)
        {
        }
        public void NavigationDrawerItemCollectionEditorForm(ObjectProxy value)
        {
            Client.SendRequest(new NavigationDrawerEditorFormEndPoint.Request(Proxy, value));
        }

        [ExportProxyAspectFactory]
        private class Factory : ProxyAspect<ObjectProxy>.Factory<NavigationDrawerAspect>
        {
            protected override NavigationDrawerAspect CreateProxyAspect(ObjectProxy proxy) => new NavigationDrawerAspect((ControlProxy)proxy);
            protected override bool SupportsProxy(ObjectProxy proxy)
            {
                return proxy.Is("Syncfusion.Windows.Forms.Tools.NavigationDrawer");
            }
        }
    }
}
