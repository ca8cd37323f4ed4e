/*
 * Applies an image sent by the client to a named property of a BarItem. The request bytes are
 * decoded as an icon when the source file name ends in .ico, and as a general image otherwise. The
 * result is wrapped in ImageExt and written through the property's descriptor. If the item is
 * sited and offers a component change service, the write is wrapped in changing and changed
 * notifications; otherwise the value is set directly. Missing or empty bytes leave newImg null,
 * which clears the property.
 */
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;
using Microsoft.DotNet.DesignTools.Server;
using Syncfusion.Tools.Windows.Protocol.EndPoints;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Composition;
using System.Drawing;

namespace Syncfusion.Tools.Windows.Server.Handlers;

[ExportRequestHandler("ImageExtEditorDialog")]
[Shared]
internal class ImageExtEditorDialogHandler :
    RequestHandler<ImageExtEditorDialogEndpoint.Request, ImageExtEditorDialogEndpoint.Response>
{
    const string DEF_ICON_EXTENSION = ".ico";

    public override ImageExtEditorDialogEndpoint.Response HandleRequest(
        ImageExtEditorDialogEndpoint.Request request
    )
    {
        // If the request does not carry a BarItem, nothing is changed and an empty response is
        // still returned.
        if (request.BarItem is BarItem barItem)
        {
            ImageExt? newImg = null;

            // If we have image data, load it.
            if (request.ImageBytes?.Length > 0)
            {
                // Lowercasing makes the check case-insensitive, so "Logo.ICO" also takes the icon
                // path.
                string extension = Path.GetExtension(request.SourceFileName).ToLower();

                using MemoryStream byteStream = new MemoryStream(request.ImageBytes);
                newImg = extension == DEF_ICON_EXTENSION ? LoadIcon(byteStream) : LoadImage(byteStream);
            }

            // Retrieve the site.
            ISite? site = barItem.Site;

            // Get the property descriptor for Image.
            PropertyDescriptor? descriptor =
                TypeDescriptor.GetProperties(barItem)[request.PropertyName];

            // Set the property value and handle undo logic.
            if (site != null)
            {
                // When this service is present, OnComponentChanging is raised before the write and
                // OnComponentChanged after it, and the changed notification is given the old value
                // read beforehand.
                IComponentChangeService? changeHandler =
                    site.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                if (changeHandler != null)
                {
                    // Retrieve the existing value.
                    object oldImg = descriptor.GetValue(barItem);

                    // Signal a change.
                    changeHandler.OnComponentChanging(barItem, descriptor);
                    descriptor.SetValue(barItem, newImg);

                    // Signal a change.
                    changeHandler.OnComponentChanged(barItem, descriptor, oldImg, newImg);
                }
                else
                {
                    descriptor.SetValue(barItem, newImg);
                }
            }
            else
            {
                descriptor.SetValue(barItem, newImg);
            }
        }

        return new ImageExtEditorDialogEndpoint.Response();
    }

    private ImageExt LoadImage(Stream stream)
    {
        using (var img = Image.FromStream(stream))
        {
            // Copying into a new Bitmap lets the result outlive both the disposed source image and
            // the stream it was decoded from.
            return new ImageExt(new Bitmap(img));
        }
    }

    private ImageExt LoadIcon(Stream stream)
    {
        using (var icon = new Icon(stream))
        {
            // ToBitmap yields a separate bitmap, so disposing the icon leaves the returned image
            // usable.
            return new ImageExt(icon.ToBitmap());
        }
    }
}
