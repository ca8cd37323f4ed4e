/*
 * Sends a calculator component and a culture string to the endpoint named
 * SetCalculatorCultureEditor, and gets back an empty reply. The Request writes CalculatorControl
 * and then CalculatorCulture under nameof keys, and ReadProperties reads them in the same order.
 * The second field is a plain string, written with Write and read with ReadString rather than as
 * an object.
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
    public class SetCalculatorCultureEndpoint : Endpoint<SetCalculatorCultureEndpoint.Request, SetCalculatorCultureEndpoint.Response>
    {
        public override string Name => "SetCalculatorCultureEditor";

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
            public IComponent CalculatorControl { get; private set; }
            public string CalculatorCulture { get; private set; }

            /// <summary>
            /// The selected value is stored as CalculatorCulture exactly as passed, with no parsing
            /// or check that it names a real culture.
            /// </summary>
            public Request(IComponent calculatorControl, string selected)
            {
                this.CalculatorControl = calculatorControl;
                this.CalculatorCulture = selected;
            }

            /// <summary>
            /// The body is empty, so a received Request is filled only by ReadProperties.
            /// </summary>
            public Request(IDataPipeReader reader) : base(reader)
            {
            }

            protected override void ReadProperties(IDataPipeReader reader)
            {
                CalculatorControl = reader.ReadComponent(nameof(CalculatorControl));
                // This must stay after the component read, to match the order in WriteProperties.
                CalculatorCulture = reader.ReadString(nameof(CalculatorCulture));
            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {
                writer.Write(nameof(CalculatorControl), CalculatorControl);
                writer.Write(nameof(CalculatorCulture), CalculatorCulture);
            }
        }

        /// <summary>
        /// Nothing is serialized in either direction, so the reply carries no data.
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
