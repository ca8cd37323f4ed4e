/*
 * Opens the radial menu item collection editor as a modal dialog on the design server. The form is
 * created for the edited collection's container and edits the request's collection in place. While
 * the form is open, every component it adds or removes is also added to or removed from the
 * designer host's container. An OK result raises CollectionChanged with the menu and the
 * collection. Without an IDesignerHost on the menu's site, the dialog is never shown.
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

[ExportRequestHandler("RadialMenuCustomCollectionEditorForm")]
[Shared]
internal class RadialMenuCollectionEditorFormHandler :
    RequestHandler<RadialMenuCollectionEditorFormEndpoint.Request, RadialMenuCollectionEditorFormEndpoint.Response>
{
    public delegate void CollectionChangedEventHandler(object sender, object instance, object value);

    public event CollectionChangedEventHandler? CollectionChanged;

    /// <summary>
    /// Assigned at the start of each request and used by the add and remove callbacks while the
    /// dialog is open.
    /// </summary>
    IDesignerHost? host;

    public override RadialMenuCollectionEditorFormEndpoint.Response HandleRequest(RadialMenuCollectionEditorFormEndpoint.Request request)
    {
        RadialMenu navigator = (RadialMenu)request.RadialMenu;
        IServiceProvider provider = navigator.Site.GetRequiredService<IServiceProvider>();
        // The form's owner is the collection's container field, not the RadialMenu named in the
        // request.
        RadialMenu? owner = (request.EditValue as RadialMenuItemCollection).container;
        host = navigator.Site.GetService(typeof(IDesignerHost)) as IDesignerHost;
        if (host != null)
        {
            var dialog = CreateForm(owner, provider);
            dialog.ItemAdded += ItemAdded;
            dialog.ItemRemoved += ItemRemoved;
            dialog.Collection = (IList)request.EditValue;

            // Execution waits here until the dialog closes. Only OK raises CollectionChanged, but
            // container edits made during the dialog are kept regardless of the result.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                OnCollectionChanged(navigator, request.EditValue);
            }
        }

        return new RadialMenuCollectionEditorFormEndpoint.Response();
    }

    private void ItemAdded(object sender, object item)
    {
        if (host != null)
        {
            // Only components are mirrored into the host container; other items are left alone.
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
    /// Virtual factory for the form, letting a subclass substitute its own editor.
    /// </summary>
    protected virtual RadialMenuCustomCollectionEditorForm CreateForm(RadialMenu owner, IServiceProvider requiredService)
    {
        return new RadialMenuCustomCollectionEditorForm(owner, requiredService);
    }

}
