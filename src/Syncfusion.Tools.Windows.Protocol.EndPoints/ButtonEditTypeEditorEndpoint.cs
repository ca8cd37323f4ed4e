/*
 * Declares the endpoint named ButtonEditTypeEditorEndPoint. The request sends a child-button
 * component plus an arbitrary value, and the response returns an Image. The component travels
 * through the component read and write calls, while the value uses the object pair, so its runtime
 * type must be one the pipe's object serialization can carry. The response encodes the image as
 * PNG under ImageData and rebuilds it as a new Bitmap, with a null or empty payload meaning no
 * image.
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
public class ButtonEditTypeEditorEndpoint : Endpoint<ButtonEditTypeEditorEndpoint.Request, ButtonEditTypeEditorEndpoint.Response>
{
    public override string Name => EndpointNames.ButtonEditTypeEditorEndPoint;

    protected override Request CreateRequest(IDataPipeReader reader) => new Request(reader);

    protected override Response CreateResponse(IDataPipeReader reader) => new Response(reader);

    public class Request : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Request
    {
        public IComponent ButtonEditChildButton { get; private set; }
        public object Value { get; private set; }

        public Request(IComponent buttonEditChildButton, object value)
        {
            ButtonEditChildButton = buttonEditChildButton;
            Value = value;
        }

        public Request(IDataPipeReader reader) : base(reader)
        {
        }

        protected override void ReadProperties(IDataPipeReader reader)
        {
            ButtonEditChildButton = reader.ReadComponent(nameof(ButtonEditChildButton));
            // Mirrors WriteProperties: the component comes first, then Value through the object
            // call that matches WriteObject.
            Value = reader.ReadObject(nameof(Value));
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
            writer.Write(nameof(ButtonEditChildButton), ButtonEditChildButton);
            writer.WriteObject(nameof(Value), Value);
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
            // A missing image leaves this null, and the reader turns the null payload back into a
            // null Image.
            byte[] bytes = null;
            if (Image != null)
            {
                using (var ms = new MemoryStream())
                {
                    // Encoded as lossless PNG whatever the source format, so the pixels match but
                    // the original file format is lost.
                    Image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    bytes = ms.ToArray();
                }
            }
            writer.Write("ImageData", bytes);
        }

        protected override void ReadProperties(IDataPipeReader reader)
        {
            byte[] bytes = reader.ReadByteArray("ImageData");
            // An empty array is handled like null, so no decoding is attempted on zero bytes.
            if (bytes != null && bytes.Length > 0)
            {
                using (var ms = new MemoryStream(bytes))
                {
                    // Copied into a Bitmap, so the image no longer depends on the stream.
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
