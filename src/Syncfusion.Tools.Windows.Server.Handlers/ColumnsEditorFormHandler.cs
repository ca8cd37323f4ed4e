/*
 * Opens the columns editor for a multi-column tree view on the design server. The editor receives
 * the tree's Columns collection and the service provider from the tree's site, and the handler
 * returns an empty response.
 */
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;
using Microsoft.DotNet.DesignTools.Server;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using System.ComponentModel.Design;
using System.Composition;
using System.Windows.Forms;

namespace Syncfusion.Tools.Windows.Server.Handlers;

[ExportRequestHandler("ColumnsEditorForm")]
[Shared]
internal class ColumnsEditorFormHandler :
    RequestHandler<ColumnsEditorFormEndpoint.Request, ColumnsEditorFormEndpoint.Response>
{
    public override ColumnsEditorFormEndpoint.Response HandleRequest(ColumnsEditorFormEndpoint.Request request)
    {
        MultiColumnTreeView? treeView = (MultiColumnTreeView)request.MultiColumnTreeView;
        IServiceProvider provider = treeView.Site.GetRequiredService<IServiceProvider>();
        // Show is modeless with the tree view as owner, so the handler returns at once instead of
        // waiting for the editor to close.
        new ColumnsEditorForm(treeView.Columns, provider).Show(treeView);

        return new ColumnsEditorFormEndpoint.Response();
    }
}
