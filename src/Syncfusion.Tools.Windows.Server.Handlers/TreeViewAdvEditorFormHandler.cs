/*
 * Opens the node editor form for a MultiColumnTreeView, giving it the service provider from the
 * control's site, and replies with an empty response.
 */
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using System;

namespace Syncfusion.Tools.Windows.Server.Handlers;

[ExportRequestHandler("TreeViewAdvEditorForm"), System.Composition.Shared]
internal class TreeViewAdvEditorFormHandler : RequestHandler<TreeViewAdvEditorFormEndpoint.Request, TreeViewAdvEditorFormEndpoint.Response>
{
     public override TreeViewAdvEditorFormEndpoint.Response HandleRequest(TreeViewAdvEditorFormEndpoint.Request request)
     {
          // The cast throws for any other non-null type, and a null Site fails at the service
          // lookup.
          MultiColumnTreeView treeView = (MultiColumnTreeView)request.MultiColumnTreeView;
          var sp = treeView.Site.GetRequiredService<IServiceProvider>();

          TreeViewAdvEditorForm? frm = new TreeViewAdvEditorForm(treeView, sp);

          // Show receives the tree view as its argument. The empty response returns nothing from
          // the form to the client.
          frm.Show(treeView);

          return new TreeViewAdvEditorFormEndpoint.Response();
     }
}
