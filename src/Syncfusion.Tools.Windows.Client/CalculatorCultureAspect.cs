/*
 * Client-side aspect for CalculatorControl proxies that works in two steps through Client, both
 * with the control proxy. CalculatorCultureEditor fetches ListBoxData from the response.
 * SetCalculatorCulture sends a selected string back and reads no result. The factory attaches the
 * aspect only to CalculatorControl proxies.
 */
using Microsoft.DotNet.DesignTools.Client.Proxies;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
namespace Syncfusion.Tools.Windows.Client
{
    public class CalculatorCultureAspect : ProxyAspect<ObjectProxy>
    {
        /// <summary>
        /// The cast throws unless the wrapped proxy is a ControlProxy.
        /// </summary>
        public new ControlProxy Proxy => (ControlProxy)base.Proxy;
        public CalculatorCultureAspect(ObjectProxy proxy)
            : base(proxy)
        {
        }
        public ListBoxData CalculatorCultureEditor()
        {
            var response = Client.SendRequest<CalculatorCultureEditorEndpoint.Response>(new CalculatorCultureEditorEndpoint.Request(Proxy, null));
            // A null response gives null ListBoxData instead of an exception.
            return response?.ListBoxData;
        }
        
        public void SetCalculatorCulture(string selected)
        {
            Client.SendRequest(new SetCalculatorCultureEndpoint.Request(Proxy, selected));
        }
        [ExportProxyAspectFactory]
        private class Factory : ProxyAspect<ObjectProxy>.Factory<CalculatorCultureAspect>
        {
            protected override CalculatorCultureAspect CreateProxyAspect(ObjectProxy proxy) => new CalculatorCultureAspect((ControlProxy)proxy);
            protected override bool SupportsProxy(ObjectProxy proxy)
            {
                return proxy.Is("Syncfusion.Windows.Forms.Tools.CalculatorControl");
            }
        }
    }
}
