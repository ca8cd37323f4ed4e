/*
 * Runs the item collection editor for a TreeNavigator as a modal dialog on the design server. The
 * form is created for the container of the edited collection and given that collection to edit.
 * While the dialog is open, each component it adds or removes is added to or removed from the
 * designer host's container. When the dialog closes with OK, CollectionChanged is raised with the
 * navigator and the edited collection. If the site offers no IDesignerHost, no dialog opens.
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

[ExportRequestHandler("ItemCollectionEditorForm")]
[Shared]
internal class ItemCollectionEditorFormHandler :
    RequestHandler<ItemCollectionEditorFormEndpoint.Request, ItemCollectionEditorFormEndpoint.Response>
{
    public delegate void CollectionChangedEventHandler(object sender, object instance, object value);

    public event CollectionChangedEventHandler? CollectionChanged;

    /// <summary>
    /// Set on each request before the dialog opens, and read by ItemAdded and ItemRemoved while the
    /// dialog is shown.
    /// </summary>
    IDesignerHost? host;

    public override ItemCollectionEditorFormEndpoint.Response HandleRequest(ItemCollectionEditorFormEndpoint.Request request)
    {
        TreeNavigator navigator = (TreeNavigator)request.TreeNavigator;
        IServiceProvider provider = navigator.Site.GetRequiredService<IServiceProvider>();
        // The form's owner comes from the edited collection's container field, not from the
        // request's TreeNavigator.
        TreeNavigator owner = (request.EditValue as TreeMenuItemCollection).container;
        host = navigator.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
        if (host != null)
        {
            var dialog = CreateForm(owner, provider);
            dialog.ItemAdded += ItemAdded;
            dialog.ItemRemoved += ItemRemoved;
            dialog.Collection= (IList)request.EditValue;

            // ShowDialog blocks until the dialog closes. Items added or removed in the meantime
            // have already gone through the host container, whatever result the dialog returns.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                OnCollectionChanged(navigator, request.EditValue);
            }
        }

        return new ItemCollectionEditorFormEndpoint.Response();
    }

    private void ItemAdded(object sender, object item)
    {
        if (host != null)
        {
            // Items that are not components are ignored, so only components enter the host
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
    /// Virtual so a subclass can supply a different form; the handler subscribes to the returned
    /// form's item events either way.
    /// </summary>
    protected virtual ItemCollectionEditorForm CreateForm(TreeNavigator owner, IServiceProvider provider)
    {
        return new ItemCollectionEditorForm(owner, provider);
    }
}
