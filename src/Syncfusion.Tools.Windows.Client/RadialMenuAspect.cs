/*
 * Client-side aspect for RadialMenu proxies. Its one method sends the control proxy and a
 * caller-supplied object proxy through Client and reads no result. The factory attaches the aspect
 * to RadialMenu proxies only.
 */
using Microsoft.DotNet.DesignTools.Client.Proxies;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
namespace Syncfusion.Tools.Windows.Client
{
    public class RadialMenuAspect : ProxyAspect<ObjectProxy>
    {
        public new ControlProxy Proxy => (ControlProxy)base.Proxy;
        public RadialMenuAspect(ObjectProxy proxy)
            : base(proxy)
        {
        }
        public void RadialMenuCustomCollectionEditorForm(ObjectProxy objectProxy)
        {
            Client.SendRequest(new RadialMenuCollectionEditorFormEndpoint.Request(Proxy, objectProxy));
        }
        [ExportProxyAspectFactory]
        private class Factory : ProxyAspect<ObjectProxy>.Factory<RadialMenuAspect>
        {
            /// <summary>
            /// The cast to ControlProxy fails for any other proxy kind.
            /// </summary>
            protected override RadialMenuAspect CreateProxyAspect(ObjectProxy proxy) => new RadialMenuAspect((ControlProxy)proxy);
            protected override bool SupportsProxy(ObjectProxy proxy)
            {
                return proxy.Is("Syncfusion.Windows.Forms.Tools.RadialMenu");
            }
        }
    }
}
