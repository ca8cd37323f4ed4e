/*
 * Declares the endpoint named ImageExtEditorDialog. Its request carries a bar-item component, raw
 * image bytes, a source file name and a property name, and its response has no data. Unlike the
 * image-returning endpoints, the image here travels as a caller-supplied byte array, written and
 * read as-is with no encoding step. All four request values use keys equal to their property names
 * and are read in the order they are written.
 */
using System.ComponentModel;
using System.Composition;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

namespace Syncfusion.Tools.Windows.Protocol.EndPoints;

[Shared]
[ExportEndpoint]
public class ImageExtEditorDialogEndpoint : Endpoint<ImageExtEditorDialogEndpoint.Request, ImageExtEditorDialogEndpoint.Response>
{
    public override string Name => EndpointNames.ImageExtEditorDialog;

    protected override Request CreateRequest(IDataPipeReader reader) => new Request(reader);

    protected override Response CreateResponse(IDataPipeReader reader) => new Response(reader);

    public class Request : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Request
    {
        public IComponent BarItem { get; private set; }
        public byte[] ImageBytes { get; private set; }
        public string SourceFileName { get; private set; }
        public string PropertyName { get; private set; }

        /// <summary>
        /// this. is required because the BarItem parameter hides the property of the same name.
        /// </summary>
        public Request(IComponent BarItem, byte[] imageBytes, string sourceFileName, string propertyName)
        {
            this.BarItem = BarItem;
            ImageBytes = imageBytes;
            SourceFileName = sourceFileName;
            PropertyName = propertyName;
        }

        public Request(IDataPipeReader reader) : base(reader)
        {
        }

        /// <summary>
        /// Order and keys must match WriteProperties exactly: component, bytes, file name, then
        /// property name.
        /// </summary>
        protected override void ReadProperties(IDataPipeReader reader)
        {
            BarItem = reader.ReadComponent(nameof(BarItem));
            ImageBytes = reader.ReadByteArray(nameof(ImageBytes));
            SourceFileName = reader.ReadString(nameof(SourceFileName));
            PropertyName = reader.ReadString(nameof(PropertyName));
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
            writer.Write(nameof(BarItem), BarItem);
            writer.Write(nameof(ImageBytes), ImageBytes);
            writer.Write(nameof(SourceFileName), SourceFileName);
            writer.Write(nameof(PropertyName), PropertyName);
        }
    }

    public class Response : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Response
    {
        public Response() : base()
        {
        }

        public Response(IDataPipeReader reader) : base(reader)
        {
        }

        /// <summary>
        /// No properties either way, so the response adds nothing to the pipe.
        /// </summary>
        protected override void ReadProperties(IDataPipeReader reader)
        {
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
        }
    }
}
