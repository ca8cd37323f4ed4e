/*
 * Client-side aspect that lets bar manager, bar and bar item proxies send three endpoint requests
 * through the design-tools Client. Each method wraps the component proxy, plus any arguments, in a
 * request. Two methods only send their request and read no result. BarItemImageIndexEditor reads a
 * typed response and returns its image. The nested factory attaches the aspect only to proxies of
 * the three XPMenus types it checks.
 */
using Microsoft.DotNet.DesignTools.Client.Proxies;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
using System.Drawing;
namespace Syncfusion.Tools.Windows.Client
{
    public class BarManagerAspect : ProxyAspect<ObjectProxy>
    {
        /// <summary>
        /// Narrows the base proxy to ComponentProxy; the cast throws for any other proxy kind.
        /// </summary>
        public new ComponentProxy Proxy => (ComponentProxy)base.Proxy;
        public BarManagerAspect(ObjectProxy proxy)
            : base(proxy)
        {
        }
        public void BarCustomizationDialog()
        {
            Client.SendRequest(new BarCustomizationDialogEndpoint.Request(Proxy));
        }
        public void ImageExtEditorDialog(byte[] bytes, string fileName, string propertyName)
        {
            Client.SendRequest(new ImageExtEditorDialogEndpoint.Request(Proxy, bytes, fileName, propertyName));
        }
        public Image BarItemImageIndexEditor(int index, string propertyName)
        {
            var response = Client.SendRequest<BarItemImageIndexEditorEndpoint.Response>(new BarItemImageIndexEditorEndpoint.Request(Proxy, index, propertyName));
            // A null response yields a null image rather than an exception.
            return response?.Image;
        }
        [ExportProxyAspectFactory]
        private class Factory : ProxyAspect<ObjectProxy>.Factory<BarManagerAspect>
        {
            /// <summary>
            /// Casts to ComponentProxy before construction, so a non-component proxy fails here.
            /// </summary>
            protected override BarManagerAspect CreateProxyAspect(ObjectProxy proxy) => new BarManagerAspect((ComponentProxy)proxy);
            protected override bool SupportsProxy(ObjectProxy proxy)
            {
                // True for a MainFrameBarManager, a Bar or a BarItem proxy; any other type gives
                // false.
                if (proxy.Is("Syncfusion.Windows.Forms.Tools.XPMenus.MainFrameBarManager"))
                    return proxy.Is("Syncfusion.Windows.Forms.Tools.XPMenus.MainFrameBarManager");
                if (proxy.Is("Syncfusion.Windows.Forms.Tools.XPMenus.Bar"))
                    return proxy.Is("Syncfusion.Windows.Forms.Tools.XPMenus.Bar");
                return proxy.Is("Syncfusion.Windows.Forms.Tools.XPMenus.BarItem") &&
                       proxy.Is("Syncfusion.Windows.Forms.Tools.XPMenus.BarItem");
            }
        }
    }
}
