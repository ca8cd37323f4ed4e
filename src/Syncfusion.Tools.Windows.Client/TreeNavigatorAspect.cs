/*
 * Client-side aspect for TreeNavigator proxies. ItemCollectionEditorForm sends the control proxy
 * and a given object proxy through Client and reads no result. The factory attaches the aspect
 * only to TreeNavigator proxies.
 */
using Microsoft.DotNet.DesignTools.Client.Proxies;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
namespace Syncfusion.Tools.Windows.Client
{
    public class TreeNavigatorAspect : ProxyAspect<ObjectProxy>
    {
        /// <summary>
        /// Narrows base.Proxy to ControlProxy; the cast throws for any other proxy kind.
        /// </summary>
        public new ControlProxy Proxy => (ControlProxy)base.Proxy;
        public TreeNavigatorAspect(ObjectProxy proxy)
            : base(proxy)
        {
        }
        public void ItemCollectionEditorForm(ObjectProxy value)
        {
            Client.SendRequest(new ItemCollectionEditorFormEndpoint.Request(Proxy, value));
        }
        [ExportProxyAspectFactory]
        private class Factory : ProxyAspect<ObjectProxy>.Factory<TreeNavigatorAspect>
        {
            protected override TreeNavigatorAspect CreateProxyAspect(ObjectProxy proxy) => new TreeNavigatorAspect((ControlProxy)proxy);
            protected override bool SupportsProxy(ObjectProxy proxy)
            {
                return proxy.Is("Syncfusion.Windows.Forms.Tools.TreeNavigator");
            }
        }
    }
}
