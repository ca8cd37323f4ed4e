/*
 * Client-side aspect for TabControlAdv proxies that makes two round trips through Client.
 * TabStyleEditorDialog sends the control proxy and a given object proxy and returns the response's
 * ListBoxData. SetTabStyleEditor sends a selected item string and returns the IsAddMoreTabs flag
 * from the ListBoxData in its reply. Both use the same endpoints as TabbedMDIAspect.
 */
using Microsoft.DotNet.DesignTools.Client.Proxies;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
namespace Syncfusion.Tools.Windows.Client
{
    public class TabControlAspect : ProxyAspect<ObjectProxy>
    {
        /// <summary>
        /// The cast throws unless the wrapped proxy is a ControlProxy.
        /// </summary>
        public new ControlProxy Proxy => (ControlProxy)base.Proxy;
        public TabControlAspect(ObjectProxy proxy)
            : base(proxy)
        {
        }
        public ListBoxData TabStyleEditorDialog(ObjectProxy objectProxy)
        {
            var response = Client.SendRequest<TabStyleEditorDialogEndpoint.Response>(new TabStyleEditorDialogEndpoint.Request(Proxy, objectProxy));
            // Null when no response is returned.
            return response?.ListBoxData;
        }

        public bool SetTabStyleEditor(string selectedItem)
        {
            var response = Client.SendRequest<SetTabStyleEditorEndpoint.Response>(new SetTabStyleEditorEndpoint.Request(Proxy, selectedItem));
            // The boolean comes from the returned ListBoxData, not from the request.
            return response.ListBoxData.IsAddMoreTabs;
        }
        [ExportProxyAspectFactory]
        private class Factory : ProxyAspect<ObjectProxy>.Factory<TabControlAspect>
        {
            protected override TabControlAspect CreateProxyAspect(ObjectProxy proxy) => new TabControlAspect((ControlProxy)proxy);
            protected override bool SupportsProxy(ObjectProxy proxy)
            {
                return proxy.Is("Syncfusion.Windows.Forms.Tools.TabControlAdv");
            }
        }
    }
}
