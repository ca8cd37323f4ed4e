/*
 * Client-side aspect for TabbedMDIManager proxies, the component counterpart of TabControlAspect.
 * It sends the same two tab style endpoints, but with a ComponentProxy rather than a ControlProxy.
 * TabStyleEditorDialog returns the reply's ListBoxData. SetTabStyleEditor returns the
 * IsAddMoreTabs flag from the reply.
 */
using Microsoft.DotNet.DesignTools.Client.Proxies;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
namespace Syncfusion.Tools.Windows.Client
{
    public class TabbedMDIAspect : ProxyAspect<ObjectProxy>
    {
        /// <summary>
        /// CreateProxyAspect performs the same cast to ComponentProxy, so a non-component proxy
        /// fails there first.
        /// </summary>
        public new ComponentProxy Proxy => (ComponentProxy)base.Proxy;
        public TabbedMDIAspect(ObjectProxy proxy)
            : base(proxy)
        {
        }
        public ListBoxData TabStyleEditorDialog(ObjectProxy objectProxy)
        {
            var response = Client.SendRequest<TabStyleEditorDialogEndpoint.Response>(new TabStyleEditorDialogEndpoint.Request(Proxy, objectProxy));
            // A null reply gives null ListBoxData.
            return response?.ListBoxData;
        }
        
        public bool SetTabStyleEditor(string selectedItem)
        {
            var response = Client.SendRequest<SetTabStyleEditorEndpoint.Response>(new SetTabStyleEditorEndpoint.Request(Proxy, selectedItem));
            // The result is read from the ListBoxData of the reply.
            return response.ListBoxData.IsAddMoreTabs;
        }
        [ExportProxyAspectFactory]
        private class Factory : ProxyAspect<ObjectProxy>.Factory<TabbedMDIAspect>
        {
            protected override TabbedMDIAspect CreateProxyAspect(ObjectProxy proxy) => new TabbedMDIAspect((ComponentProxy)proxy);
            protected override bool SupportsProxy(ObjectProxy proxy)
            {
                return proxy.Is("Syncfusion.Windows.Forms.Tools.TabbedMDIManager");
            }
        }
    }
}
