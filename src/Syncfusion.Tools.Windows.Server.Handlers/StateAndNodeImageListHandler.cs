/*
 * Returns one of a MultiColumnTreeView's four image lists, chosen by the name in the request, and
 * sends it back in the response.
 */
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools.MultiColumnTreeView;

namespace Syncfusion.Tools.Windows.Server.Handlers;

[ExportRequestHandler("StateAndNodeImageList"), System.Composition.Shared]
internal class StateAndNodeImageListHandler : RequestHandler<StateAndNodeImageListEditorEndPoints.Request, StateAndNodeImageListEditorEndPoints.Response>
{
     public override StateAndNodeImageListEditorEndPoints.Response HandleRequest(StateAndNodeImageListEditorEndPoints.Request request)
     {
          // A null object passes through, but a non-null object that is not a MultiColumnTreeView
          // makes the cast throw.
          MultiColumnTreeView? treeView = (MultiColumnTreeView?)request.MultiColumnTreeView;
          return new StateAndNodeImageListEditorEndPoints.Response(GetChosenImageList(treeView, request.Name));
     }

     private System.Windows.Forms.ImageList? GetChosenImageList(MultiColumnTreeView? TreeView, string? value)
     {
          var list = (System.Windows.Forms.ImageList?)null;
          if (TreeView != null)
          {
               // The match is exact and case-sensitive. For example, "Left" returns LeftImageList,
               // while "left", any other name, a null name or a null tree view all return null.
               switch (value)
               {
                    case "State":
                         list = TreeView.StateImageList;
                         break;
                    case "Right":
                         list = TreeView.RightImageList;
                         break;
                    case "Left":
                         list = TreeView.LeftImageList;
                         break;
                    case "NodeState":
                         list = TreeView.NodeStateImageList;
                         break;
               }
          }

          return list;
     }
}
