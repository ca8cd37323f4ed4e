/*
 * Declares the endpoint registered under EndpointNames.BaseStyleEditorForm. Its request carries
 * one component over the data pipe under the key TreeViewAdv, and its response has no properties.
 * On the receiving side CreateRequest and CreateResponse build each message from the pipe reader.
 * The key written in WriteProperties is therefore the one ReadProperties must ask for.
 */
using System.ComponentModel;
using System.Composition;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

namespace Syncfusion.Tools.Windows.Protocol.EndPoints;

[Shared]
[ExportEndpoint]
public class BaseStylesFormEndPoint : Endpoint<BaseStylesFormEndPoint.Request, BaseStylesFormEndPoint.Response>
{
    public override string Name => EndpointNames.BaseStyleEditorForm;

    protected override Request CreateRequest(IDataPipeReader reader) => new Request(reader);

    protected override Response CreateResponse(IDataPipeReader reader) => new Response(reader);

    public class Request : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Request
    {
        public IComponent TreeViewAdv { get; private set; }

        /// <summary>
        /// The constructor argument goes straight into TreeViewAdv, which is the value written to
        /// the pipe.
        /// </summary>
        public Request(IComponent treeView)
        {
            TreeViewAdv = treeView;
        }

        public Request(IDataPipeReader reader) : base(reader)
        {
        }

        protected override void ReadProperties(IDataPipeReader reader)
        {
            TreeViewAdv = reader.ReadComponent(nameof(TreeViewAdv));
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
            writer.Write(nameof(TreeViewAdv), TreeViewAdv);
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
