/*
 * Declares the endpoint named ItemCollectionEditorForm. The request sends a tree-navigator
 * component and an arbitrary edit value, and the response has no properties. The component uses
 * the component read and write calls, while the value uses the object pair, so the value's runtime
 * type must be one the pipe's object serialization supports.
 */
using System.ComponentModel;
using System.Composition;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

namespace Syncfusion.Tools.Windows.Protocol.EndPoints;

[Shared]
[ExportEndpoint]
public class ItemCollectionEditorFormEndpoint : Endpoint<ItemCollectionEditorFormEndpoint.Request, ItemCollectionEditorFormEndpoint.Response>
{
    public override string Name => EndpointNames.ItemCollectionEditorForm;

    protected override Request CreateRequest(IDataPipeReader reader) => new Request(reader);

    protected override Response CreateResponse(IDataPipeReader reader) => new Response(reader);

    public class Request : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Request
    {
        public object EditValue { get; private set; }
        public IComponent TreeNavigator { get; private set; }

        /// <summary>
        /// Arguments come in component-then-value order, the same order the request puts them on
        /// the pipe.
        /// </summary>
        public Request(IComponent treeNavigator, object editValue)
        {
            TreeNavigator = treeNavigator;
            EditValue = editValue;
        }

        public Request(IDataPipeReader reader) : base(reader)
        {
        }

        protected override void ReadProperties(IDataPipeReader reader)
        {
            TreeNavigator = reader.ReadComponent(nameof(TreeNavigator));
            // EditValue is read after TreeNavigator with ReadObject, matching the WriteObject call
            // in WriteProperties.
            EditValue = reader.ReadObject(nameof(EditValue));
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
            writer.Write(nameof(TreeNavigator), TreeNavigator);
            writer.WriteObject(nameof(EditValue), EditValue);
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
        /// Empty hooks: the response moves no data.
        /// </summary>
        protected override void ReadProperties(IDataPipeReader reader)
        {
        }

        protected override void WriteProperties(IDataPipeWriter writer)
        {
        }
    }
}
