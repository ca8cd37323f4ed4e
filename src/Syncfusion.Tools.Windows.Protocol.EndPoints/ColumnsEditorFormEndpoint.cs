/*
 * Declares the endpoint named ColumnsEditorForm. The request carries one component over the data
 * pipe under the key MultiColumnTreeView, and the response has no properties, so it carries no
 * data. CreateRequest and CreateResponse rebuild the messages from a pipe reader, and the
 * request's read must ask for the same key its write used.
 */
using System.ComponentModel;
using System.Composition;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

namespace Syncfusion.Tools.Windows.Protocol.EndPoints;

/// <summary>
/// Exported for discovery and shared, so one endpoint instance serves the container.
/// </summary>
[Shared]
[ExportEndpoint]
public class ColumnsEditorFormEndpoint : Endpoint<ColumnsEditorFormEndpoint.Request, ColumnsEditorFormEndpoint.Response>
{
    public override string Name => EndpointNames.ColumnsEditorForm;

    protected override Request CreateRequest(IDataPipeReader reader) => new Request(reader);

    protected override Response CreateResponse(IDataPipeReader reader) => new Response(reader);

    public class Request : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Request
    {
        public IComponent MultiColumnTreeView { get; private set; }

        /// <summary>
        /// The argument name differs from the property, but the stored value is the same component
        /// that WriteProperties sends.
        /// </summary>
        public Request(IComponent treeView)
        {
            MultiColumnTreeView = treeView;
        }

        public Request(IDataPipeReader reader) : base(reader)
        {
        }

        protected override void ReadProperties(IDataPipeReader reader)
        {
            MultiColumnTreeView = reader.ReadComponent(nameof(MultiColumnTreeView));
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
            writer.Write(nameof(MultiColumnTreeView), MultiColumnTreeView);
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

        protected override void ReadProperties(IDataPipeReader reader)
        {
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
        }
    }
}
