/*
 * Defines a design-tools protocol endpoint, exported under the name "NodeEditorForm", whose
 * request carries one component over the data pipe and whose response carries no data. The
 * endpoint builds each message from a pipe reader, and Request writes and reads its component
 * under the key "TreeViewAdv".
 */
using Microsoft.DotNet.DesignTools.Protocol.DataPipe;
using Microsoft.DotNet.DesignTools.Protocol.Endpoints;
using System.ComponentModel;
using System.Composition;
using System.Drawing.Design;


namespace Syncfusion.Tools.Windows.Protocol.EndPoints
{
    [Shared]
    [ExportEndpoint]
    public class TreeViewNodeAdvEditorFormEndpoint : Endpoint<TreeViewNodeAdvEditorFormEndpoint.Request, TreeViewNodeAdvEditorFormEndpoint.Response>
    {
        public override string Name => "NodeEditorForm";

        protected override Request CreateRequest(IDataPipeReader reader) => new Request(reader);

        protected override Response CreateResponse(IDataPipeReader reader) => new Response(reader);

        public class Request : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Request
        {
            public IComponent TreeViewAdv { get; private set; }

            /// <summary>
            /// Builds a request in memory, ready to be serialized by WriteProperties.
            /// </summary>
            public Request(IComponent treeView)
            {
                this.TreeViewAdv = treeView;
            }

            /// <summary>
            /// Rebuilds a request from the pipe; the base constructor is given the reader.
            /// </summary>
            public Request(IDataPipeReader reader) : base(reader)
            {
            }

            protected override void ReadProperties(IDataPipeReader reader)
            {
                // Uses the same key as WriteProperties, so renaming the property changes both
                // sides together.
                this.TreeViewAdv = reader.ReadComponent(nameof(TreeViewAdv));
            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {
                writer.Write(nameof(TreeViewAdv), this.TreeViewAdv);
            }
        }

        public class Response : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Response
        {
            public Response()
            {

            }

            public Response(IDataPipeReader reader) : base(reader)
            {
            }

            /// <summary>
            /// Nothing is read here, matching the empty WriteProperties below.
            /// </summary>
            protected override void ReadProperties(IDataPipeReader reader)
            {
           
            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {
            }
        }
    }
}
