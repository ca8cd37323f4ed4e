/*
 * Sends a radial menu component and the value being edited to the design-time endpoint named
 * RadialMenuCustomCollectionEditorForm, and gets back an empty reply. The Request serializes the
 * component with Write and the edit value with WriteObject, in that order. ReadProperties mirrors
 * that order with ReadComponent and ReadObject.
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
    public class RadialMenuCollectionEditorFormEndpoint : Endpoint<RadialMenuCollectionEditorFormEndpoint.Request, RadialMenuCollectionEditorFormEndpoint.Response>
    {
        public override string Name => "RadialMenuCustomCollectionEditorForm";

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
            /// This is kept as object, so it can carry whatever collection value the editor passes
            /// in without a typed key.
            /// </summary>
            public object EditValue { get; private set; }

            public IComponent RadialMenu { get; private set; }
            /// <summary>
            /// Both arguments are stored exactly as given, with no null checks.
            /// </summary>
            public Request(IComponent radialMenu, object editValue)
            {
                RadialMenu = radialMenu;
                EditValue = editValue;
            }

            /// <summary>
            /// The body is empty, so the properties of a received Request are set only by
            /// ReadProperties.
            /// </summary>
            public Request(IDataPipeReader reader) : base(reader)
            {
            }

            protected override void ReadProperties(IDataPipeReader reader)
            {
                // RadialMenu must be read before EditValue, because WriteProperties writes them in
                // that order under these nameof keys.
                RadialMenu = reader.ReadComponent(nameof(RadialMenu));
               
                EditValue = reader.ReadObject(nameof(EditValue));

            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {
                writer.Write(nameof(RadialMenu), RadialMenu);
                writer.WriteObject(nameof(EditValue), EditValue);
            }
        }

        /// <summary>
        /// The reply has no fields and both of its overrides are empty, so a Response read from the
        /// pipe equals one made with the parameterless constructor.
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
