/*
 * Sends a multi-column tree view component to the endpoint named TreeViewAdvEditorForm and gets
 * back a Response that carries no data. The component is the Request's only field. It is written
 * under a literal key and read with ReadComponent under nameof(MultiColumnTreeView), so both keys
 * resolve to the same string.
 */
using System.ComponentModel;
using System.Composition;
using System.Windows.Forms;
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;

namespace Syncfusion.Tools.Windows.Protocol.EndPoints
{
    [Shared]
    [ExportEndpoint]
    public class TreeViewAdvEditorFormEndpoint : Endpoint<TreeViewAdvEditorFormEndpoint.Request, TreeViewAdvEditorFormEndpoint.Response>
    {
        public override string Name => "TreeViewAdvEditorForm";

       protected override Request CreateRequest(IDataPipeReader reader)
        {
            return new Request(reader);
        }

        protected override Response CreateResponse(IDataPipeReader reader)
        {
            return new Response(reader);
        }

        public class Request : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Request
        {
            public IComponent MultiColumnTreeView { get; private set; }

            /// <summary>
            /// The treeView argument is stored unchanged as MultiColumnTreeView, with no null
            /// check.
            /// </summary>
            public Request(IComponent treeView)
            {
                this.MultiColumnTreeView = treeView;
            }

            /// <summary>
            /// The body is empty, so the component of a received Request comes only from
            /// ReadProperties.
            /// </summary>
            public Request(IDataPipeReader reader) : base(reader)
            {
            }

            protected override void ReadProperties(IDataPipeReader reader)
            {
                MultiColumnTreeView = reader.ReadComponent(nameof(MultiColumnTreeView));
            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {
                // The key is a literal here but a nameof in ReadProperties, so renaming the
                // property would split the two keys.
                writer.Write("MultiColumnTreeView", MultiColumnTreeView);
            }
        }

        /// <summary>
        /// Both overrides are empty, so the reply only signals that the call returned.
        /// </summary>
        public class Response : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Response
        {
            public Response()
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
}
