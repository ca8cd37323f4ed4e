/*
 * Declares the endpoint named BarCustomizationDialog. Its request passes a single component over
 * the data pipe under the key BarManager, and its response carries no data. CreateRequest and
 * CreateResponse rebuild both messages from a pipe reader on the receiving side, and
 * ReadProperties must use the same key that WriteProperties wrote.
 */
using System.ComponentModel;
using System.Composition;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

namespace Syncfusion.Tools.Windows.Protocol.EndPoints;

/// <summary>
/// One shared instance per container, exported so the host can discover the endpoint.
/// </summary>
[Shared]
[ExportEndpoint]
public class BarCustomizationDialogEndpoint : Endpoint<BarCustomizationDialogEndpoint.Request, BarCustomizationDialogEndpoint.Response>
{
    public override string Name => EndpointNames.BarCustomizationDialog;

    protected override Request CreateRequest(IDataPipeReader reader) => new Request(reader);

    protected override Response CreateResponse(IDataPipeReader reader) => new Response(reader);

    public class Request : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Request
    {
        public IComponent BarManager { get; private set; }

        public Request(IComponent barManager)
        {
            BarManager = barManager;
        }

        public Request(IDataPipeReader reader) : base(reader)
        {
        }

        protected override void ReadProperties(IDataPipeReader reader)
        {
            BarManager = reader.ReadComponent(nameof(BarManager));
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
            writer.Write(nameof(BarManager), BarManager);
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
        /// Both hooks are empty because the response holds no properties, so nothing is read here
        /// or written below.
        /// </summary>
        protected override void ReadProperties(IDataPipeReader reader)
        {
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
        }
    }
}
