/*
 * Client-side aspect for TreeViewAdv and MultiColumnTreeView proxies, exposing six requests that
 * go through Client with the control proxy. Five of them carry only the proxy and read no result.
 * GetImageList also sends a name and returns the ImageList from its response. The nested factory
 * decides which proxies receive the aspect.
 */
using Microsoft.DotNet.DesignTools.Client.Proxies;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
using System.Windows.Forms;
namespace Syncfusion.Tools.Windows.Client
{
    public class TreeViewAspect : ProxyAspect<ObjectProxy>
    {
        /// <summary>
        /// The cast throws unless the proxy is a ControlProxy.
        /// </summary>
        public new ControlProxy Proxy => (ControlProxy)base.Proxy;
        public TreeViewAspect(ObjectProxy proxy)
            : base(proxy)
        {
        }
        public void TreeViewAdvEditorForm()
        {
            Client.SendRequest(new TreeViewAdvEditorFormEndpoint.Request(Proxy));
        }
        public void ColumnsEditorForm()
        {
            Client.SendRequest(new ColumnsEditorFormEndpoint.Request(Proxy));
        }
        public void TreeViewAdvBaseStylesEditorForm()
        {
            Client.SendRequest(new TreeViewAdvBaseStylesEditorFormEndpoint.Request(Proxy));
        }
        public void TreeViewNodeAdvEditorForm()
        {
            Client.SendRequest(new TreeViewNodeAdvEditorFormEndpoint.Request(Proxy));
        }
        public void BaseStylesEditorForm()
        {
            Client.SendRequest(new BaseStylesFormEndPoint.Request(Proxy));
        }
        public ImageList GetImageList(string name)
        {
            var response = Client.SendRequest<StateAndNodeImageListEditorEndPoints.Response>(new StateAndNodeImageListEditorEndPoints.Request(Proxy, name));
            // Returns null when no response arrives, so callers must handle a missing image list.
            return response?.ImageList;
        }
        
        [ExportProxyAspectFactory]
        private class Factory : ProxyAspect<ObjectProxy>.Factory<TreeViewAspect>
        {
            /// <summary>
            /// Casts to ControlProxy before construction, so a non-control proxy fails here.
            /// </summary>
            protected override TreeViewAspect CreateProxyAspect(ObjectProxy proxy) => new TreeViewAspect((ControlProxy)proxy);
            protected override bool SupportsProxy(ObjectProxy proxy)
            {
                // True for TreeViewAdv; otherwise true only for MultiColumnTreeView, and false for
                // every other type.
                if (proxy.Is("Syncfusion.Windows.Forms.Tools.TreeViewAdv"))
                    return proxy.Is("Syncfusion.Windows.Forms.Tools.TreeViewAdv");
                return proxy.Is("Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeView") &&
                       proxy.Is("Syncfusion.Windows.Forms.Tools.MultiColumnTreeView.MultiColumnTreeView");
            }
        }
    }
}
