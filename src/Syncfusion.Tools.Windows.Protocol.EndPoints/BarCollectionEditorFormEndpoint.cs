/*
 * Declares the endpoint named BarCollectionEditorForm. Its request moves one component across the
 * design-tools data pipe, and its response moves nothing back. On the receiving end the framework
 * rebuilds each message through CreateRequest and CreateResponse. The request writes and reads its
 * component under the key NavigationView, so both ends must use that same key.
 */
using System.ComponentModel;
using System.Composition;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

namespace Syncfusion.Tools.Windows.Protocol.EndPoints;

/// <summary>
/// Shared gives one instance per composition container, and ExportEndpoint exports the class so the
/// host can find it.
/// </summary>
[Shared]
[ExportEndpoint]
public class BarCollectionEditorFormEndpoint : Endpoint<BarCollectionEditorFormEndpoint.Request, BarCollectionEditorFormEndpoint.Response>
{
    public override string Name => EndpointNames.BarCollectionEditorForm;

    protected override Request CreateRequest(IDataPipeReader reader) => new Request(reader);

    protected override Response CreateResponse(IDataPipeReader reader) => new Response(reader);

    public class Request : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Request
    {
        public IComponent NavigationView { get; private set; }

        public Request(IComponent navigationView)
        {
            NavigationView = navigationView;
        }

        /// <summary>
        /// Sets nothing itself; NavigationView only gets its value from ReadProperties.
        /// </summary>
        public Request(IDataPipeReader reader) : base(reader)
        {
        }

        protected override void ReadProperties(IDataPipeReader reader)
        {
            NavigationView = reader.ReadComponent(nameof(NavigationView));
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
            writer.Write(nameof(NavigationView), NavigationView);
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
