/*
 * Client-side aspect for ButtonEditChildButton proxies. ButtonEditTypeEditor sends the given value
 * with the control proxy through Client and returns the image from the typed response. The nested
 * factory attaches the aspect only to that type.
 */
using Microsoft.DotNet.DesignTools.Client.Proxies;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
using System.Drawing;
namespace Syncfusion.Tools.Windows.Client
{
    public class ButtonEditAspect : ProxyAspect<ObjectProxy>
    {
        /// <summary>
        /// The cast throws unless the underlying proxy is a ControlProxy.
        /// </summary>
        public new ControlProxy Proxy => (ControlProxy)base.Proxy;
        public ButtonEditAspect(ObjectProxy proxy)
            : base(proxy)
        {
        }
        public Image ButtonEditTypeEditor(object value)
        {
            var response = Client.SendRequest<ButtonEditTypeEditorEndpoint.Response>(new ButtonEditTypeEditorEndpoint.Request(Proxy, value));
            // Null when no response comes back.
            return response?.Image;
        }
        [ExportProxyAspectFactory]
        private class Factory : ProxyAspect<ObjectProxy>.Factory<ButtonEditAspect>
        {
            protected override ButtonEditAspect CreateProxyAspect(ObjectProxy proxy) => new ButtonEditAspect((ControlProxy)proxy);
            protected override bool SupportsProxy(ObjectProxy proxy)
            {
                return proxy.Is("Syncfusion.Windows.Forms.Tools.ButtonEditChildButton");
            }
        }
    }
}
