/*
 * Shows the item collection editor for a NavigationDrawer as a modal dialog. The form is built for
 * the edited collection's container and edits that collection directly. Each component item the
 * dialog adds or removes is mirrored into the designer host's container while the dialog is open.
 * A dialog that closes with OK raises CollectionChanged, passing the drawer and the collection. If
 * the drawer's site has no IDesignerHost, the handler returns without showing anything.
 */
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;
using Microsoft.DotNet.DesignTools.Server;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Composition;

namespace Syncfusion.Tools.Windows.Server.Handlers;

[ExportRequestHandler("NavigationDrawerItemCollectionEditorForm")]
[Shared]
internal class NavigationDrawerEditorFormHandler :
    RequestHandler<NavigationDrawerEditorFormEndPoint.Request, NavigationDrawerEditorFormEndPoint.Response>
{
    public delegate void CollectionChangedEventHandler(object sender, object instance, object value);

    public event CollectionChangedEventHandler? CollectionChanged;

    /// <summary>
    /// Captured per request before the dialog is shown, so the item callbacks reach the right
    /// designer host.
    /// </summary>
    IDesignerHost? host;

    public override NavigationDrawerEditorFormEndPoint.Response HandleRequest(NavigationDrawerEditorFormEndPoint.Request request)
    {
        NavigationDrawer navigator = (NavigationDrawer)request.NavigationDrawer;
        IServiceProvider provider = navigator.Site.GetRequiredService<IServiceProvider>();
        // The form's owner is taken from the collection's container field, not from the
        // NavigationDrawer in the request.
        NavigationDrawer? owner = (request.EditValue as NavigationDrawerItemCollection).container;
        host = navigator.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
        if (host != null)
        {
            var dialog = CreateForm(owner, provider);
            dialog.ItemAdded += ItemAdded;
            dialog.ItemRemoved += ItemRemoved;
            dialog.Collection = (IList)request.EditValue;

            // The modal dialog blocks here. Container changes made through ItemAdded and
            // ItemRemoved stay in place even if the dialog is cancelled.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                OnCollectionChanged(navigator, request.EditValue);
            }
        }

        return new NavigationDrawerEditorFormEndPoint.Response();
    }

    private void ItemAdded(object sender, object item)
    {
        if (host != null)
        {
            // Non-component items are skipped, because only components can be placed in the host
            // container.
            IComponent? component = item as IComponent;
            if (component != null)
            {
                host.Container.Add(component);
            }
        }
    }

    private void ItemRemoved(object sender, object item)
    {
        if (host != null)
        {
            IComponent? component = item as IComponent;
            if (component != null)
            {
                host.Container.Remove(component);
            }
        }
    }

    protected virtual void OnCollectionChanged(object instance, object value)
    {
        if (CollectionChanged != null)
            CollectionChanged(this, instance, value);
    }

    /// <summary>
    /// Overridable factory; whatever form it returns gets the ItemAdded and ItemRemoved handlers
    /// attached.
    /// </summary>
    protected virtual NavigationDrawerItemCollectionEditorForm CreateForm(NavigationDrawer owner, IServiceProvider provider)
    {
        return new NavigationDrawerItemCollectionEditorForm(owner, provider);
    }
}
