/*
 * Opens the base styles editor form for a MultiColumnTreeView, passing it the service provider
 * obtained from the control's site, and returns an empty response.
 */
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;
using System;

namespace Syncfusion.Tools.Windows.Server.Handlers;

[ExportRequestHandler("TreeViewAdvBaseStylesEditorForm"), System.Composition.Shared]
internal class TreeViewAdvBaseStylesEditorFormHandler : RequestHandler<TreeViewAdvBaseStylesEditorFormEndpoint.Request, TreeViewAdvBaseStylesEditorFormEndpoint.Response>
{
     public override TreeViewAdvBaseStylesEditorFormEndpoint.Response HandleRequest(TreeViewAdvBaseStylesEditorFormEndpoint.Request request)
     {
          // A request object that is not a MultiColumnTreeView makes the cast throw, and the
          // control's Site must be non-null before the service lookup.
          MultiColumnTreeView treeView = (MultiColumnTreeView)request.MultiColumnTreeView;
          var sp = treeView.Site.GetRequiredService<IServiceProvider>();

          TreeViewAdvBaseStylesEditorForm? frm = new TreeViewAdvBaseStylesEditorForm(treeView, sp);

          // The tree view is passed to Show. The response built afterwards carries no data, so
          // nothing done in the form is returned through it.
          frm.Show(treeView);

          return new TreeViewAdvBaseStylesEditorFormEndpoint.Response();
     }
}
