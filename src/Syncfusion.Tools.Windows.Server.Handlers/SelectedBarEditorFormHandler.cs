/*
 * Converts a NavigationView's bars into a tree of text-only nodes for the client's selected-bar
 * editor. Each bar's sub-bars are walked recursively, so the node tree has the same shape as the
 * bar hierarchy. The result also carries the view's current SelectedBar.
 */
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;
using Microsoft.DotNet.DesignTools.Server;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Tools.Navigation;
using System.Composition;

namespace Syncfusion.Tools.Windows.Server.Handlers;

[ExportRequestHandler("SelectedBarEditorForm")]
[Shared]
internal class SelectedBarEditorFormHandler :
    RequestHandler<SelectedBarEditorFormEndpoint.Request, SelectedBarEditorFormEndpoint.Response>
{
    public override SelectedBarEditorFormEndpoint.Response HandleRequest(SelectedBarEditorFormEndpoint.Request request)
    {
        NavigationView? navView = (NavigationView)request.SelectedBar;
        navView.Site.GetRequiredService<IServiceProvider>();
        
        TreeCollection collection = BuildTree(navView.Bars);
        // The view's current SelectedBar is attached as SelectedBarKey, alongside the nodes built
        // from the bars.
        collection.SelectedBarKey = navView.SelectedBar;

        return new SelectedBarEditorFormEndpoint.Response(collection);
    }

    private static TreeCollection BuildTree(BarCollection bars)
    {
        TreeCollection collection = new TreeCollection();
        foreach (Bar bar in bars)
        {
            collection.Nodes.Add(ToTreeNodeData(bar));
        }

        return collection;
    }

    /// <summary>
    /// Depth-first: a bar with two sub-bars, one of which has a child of its own, yields one node
    /// with two children and one grandchild. Only Text is copied, so the nodes hold no reference
    /// back to the bars.
    /// </summary>
    private static TreeNodeData ToTreeNodeData(Bar bar)
    {
        TreeNodeData node = new TreeNodeData() { Text = bar.Text! };
        foreach (Bar subBar in bar.Bars)
        {
            node.Children.Add(ToTreeNodeData(subBar));
        }

        return node;
    }
}
