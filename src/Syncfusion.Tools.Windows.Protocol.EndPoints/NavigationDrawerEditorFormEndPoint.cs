/*
 * Defines a design-time protocol endpoint that sends a navigation drawer component and the value
 * being edited across the data pipe, and gets back an empty reply. CreateRequest and
 * CreateResponse rebuild each message from an IDataPipeReader. The Request writes the component
 * first and the edit value second. ReadProperties reads them back under the same keys and in the
 * same order.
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
    public class NavigationDrawerEditorFormEndPoint : Endpoint<NavigationDrawerEditorFormEndPoint.Request, NavigationDrawerEditorFormEndPoint.Response>
    {
        /// <summary>
        /// The endpoint is exported under this string, so both ends of the pipe must use the same
        /// value.
        /// </summary>
        public override string Name => "NavigationDrawerItemCollectionEditorForm";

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
            /// <summary>
            /// This is typed as object and sent with WriteObject and ReadObject, so the request
            /// does not fix the type of the edited value.
            /// </summary>
            public object EditValue { get; private set; }

            public IComponent NavigationDrawer { get; private set; }
            public Request(IComponent navigationDrawer, object editValue)
            {
                NavigationDrawer = navigationDrawer;
                EditValue = editValue;
            }

            /// <summary>
            /// The body is empty, so a Request rebuilt from the pipe gets its properties only
            /// through ReadProperties.
            /// </summary>
            public Request(IDataPipeReader reader) : base(reader)
            {
            }

            protected override void ReadProperties(IDataPipeReader reader)
            {
                // The keys come from nameof, so renaming a property changes its key in both
                // ReadProperties and WriteProperties. The read order matches the write order.
                NavigationDrawer = reader.ReadComponent(nameof(NavigationDrawer));

                EditValue = reader.ReadObject(nameof(EditValue));

            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {
                writer.Write(nameof(NavigationDrawer), NavigationDrawer);

                writer.WriteObject(nameof(EditValue), EditValue);
            }
        }

        /// <summary>
        /// Both serialization overrides are empty, so this reply carries no data and only marks
        /// that the call returned.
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
