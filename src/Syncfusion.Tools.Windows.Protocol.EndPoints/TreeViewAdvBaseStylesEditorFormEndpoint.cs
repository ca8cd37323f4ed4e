/*
 * Sends a multi-column tree view component to the TreeViewAdvBaseStylesEditorForm endpoint and
 * gets back an empty reply. The Request holds only that component, which is written and read under
 * the key MultiColumnTreeView. The Response has empty read and write overrides, so it carries no
 * data back.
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
    public class TreeViewAdvBaseStylesEditorFormEndpoint : Endpoint<TreeViewAdvBaseStylesEditorFormEndpoint.Request, TreeViewAdvBaseStylesEditorFormEndpoint.Response>
    {
        public override string Name => "TreeViewAdvBaseStylesEditorForm";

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
            /// The argument is stored as given, with no null check.
            /// </summary>
            public Request(IComponent treeView)
            {
                this.MultiColumnTreeView = treeView;
            }

            /// <summary>
            /// The body is empty, so a received Request gets its component only from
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
                // This literal key must match the nameof(MultiColumnTreeView) used in
                // ReadProperties. Renaming the property would change only the read key.
                writer.Write("MultiColumnTreeView", MultiColumnTreeView);
            }
        }

        /// <summary>
        /// Nothing is serialized, so a Response read from the pipe is indistinguishable from one
        /// built with the parameterless constructor.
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
