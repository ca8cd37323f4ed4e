/*
 * Declares the endpoint named BarItemImageIndexEndPoint. The request sends a bar-item component,
 * an integer index and a property name, and the response returns an Image. The request writes the
 * three values under keys equal to their property names and reads them back in the same order. The
 * response encodes the image as PNG bytes under ImageData and decodes them into a new Bitmap on
 * the reading side, with null meaning no image.
 */
using System.ComponentModel;
using System.Composition;
using System.Drawing;
using System.IO;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

namespace Syncfusion.Tools.Windows.Protocol.EndPoints;

[Shared]
[ExportEndpoint]
public class BarItemImageIndexEditorEndpoint : Endpoint<BarItemImageIndexEditorEndpoint.Request, BarItemImageIndexEditorEndpoint.Response>
{
    public override string Name => EndpointNames.BarItemImageIndexEndPoint;

    protected override Request CreateRequest(IDataPipeReader reader) => new Request(reader);

    protected override Response CreateResponse(IDataPipeReader reader) => new Response(reader);

    public class Request : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Request
    {
        public IComponent BarItem { get; private set; }
        public int Index { get; private set; }
        public string PropertyName { get; private set; }

        /// <summary>
        /// The parameter shares the property's name, so this. is needed to assign the property
        /// instead of assigning the parameter to itself.
        /// </summary>
        public Request(IComponent BarItem, int value, string propertyName)
        {
            this.BarItem = BarItem;
            Index = value;
            PropertyName = propertyName;
        }

        public Request(IDataPipeReader reader) : base(reader)
        {
        }

        protected override void ReadProperties(IDataPipeReader reader)
        {
            BarItem = reader.ReadComponent(nameof(BarItem));
            // Reads run in the order WriteProperties wrote them: component, then index, then name.
            Index = reader.ReadInt32(nameof(Index));
            PropertyName = reader.ReadString(nameof(PropertyName));
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
            writer.Write(nameof(BarItem), BarItem);
            writer.Write(nameof(Index), Index);
            writer.Write(nameof(PropertyName), PropertyName);
        }
    }

    public class Response : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Response
    {
        public Image Image { get; private set; }

        public Response(Image image)
        {
            Image = image;
        }

        public Response(IDataPipeReader reader) : base(reader)
        {
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
            // Stays null when there is no image, so a null array goes on the pipe and the reader
            // sets Image to null.
            byte[] bytes = null;
            if (Image != null)
            {
                using (var ms = new MemoryStream())
                {
                    // PNG is lossless, so the pixels survive the trip even when the source was
                    // another format, though the original encoding itself is not kept.
                    Image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    bytes = ms.ToArray();
                }
            }
            writer.Write("ImageData", bytes);
        }

        protected override void ReadProperties(IDataPipeReader reader)
        {
            byte[] bytes = reader.ReadByteArray("ImageData");
            // Zero length counts as no image, so an empty payload yields null instead of a decode
            // attempt.
            if (bytes != null && bytes.Length > 0)
            {
                using (var ms = new MemoryStream(bytes))
                {
                    // The stream is disposed after the using block; the decoded image is copied
                    // into a Bitmap so it no longer depends on the stream.
                    using (Image image = Image.FromStream(ms))
                        Image = new Bitmap(image);
                }
            }
            else
            {
                Image = null;
            }
        }
    }
}
