/*
 * Sends a tab control component and a selected item string to the endpoint named
 * SetTabStyleEditorDialog, and returns one flag wrapped in a ListBoxData. The Request writes
 * TabControl and then TabSelectedItem under nameof keys, and reads them back in that order. The
 * Response crosses the pipe as a single boolean under the key IsAddMoreTabs.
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
    public class SetTabStyleEditorEndpoint : Endpoint<SetTabStyleEditorEndpoint.Request, SetTabStyleEditorEndpoint.Response>
    {
        public override string Name => "SetTabStyleEditorDialog";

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
            public IComponent TabControl { get; private set; }

            /// <summary>
            /// This is carried as a string with Write and ReadString, so the editor's selection
            /// travels as text.
            /// </summary>
            public string TabSelectedItem { get; private set; }

            public Request(IComponent tabControl, string tabSelectedItem)
            {
                this.TabControl = tabControl;
                this.TabSelectedItem = tabSelectedItem;
            }

            public Request(IDataPipeReader reader) : base(reader)
            {
            }

            protected override void ReadProperties(IDataPipeReader reader)
            {
                TabControl = reader.ReadComponent(nameof(TabControl));
                TabSelectedItem = reader.ReadString(nameof(TabSelectedItem));
            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {
                writer.Write(nameof(TabControl), TabControl);
                writer.Write(nameof(TabSelectedItem), TabSelectedItem);
            }
        }

        public class Response : Microsoft.DotNet.DesignTools.Protocol.Endpoints.Response
        {
            /// <summary>
            /// This must be non-null before writing, because WriteProperties reads IsAddMoreTabs
            /// from it and the parameterless constructor leaves it null.
            /// </summary>
            public ListBoxData ListBoxData { get; set; }
            public Response()
            {
            }

            public Response(ListBoxData listBoxData)
            {
                this.ListBoxData = listBoxData;
            }

            public Response(IDataPipeReader reader) : base(reader)
            {

            }

            /// <summary>
            /// This builds a fresh ListBoxData and fills only IsAddMoreTabs. Any other member set
            /// on the writing side, such as Items, arrives here at whatever a new ListBoxData
            /// holds.
            /// </summary>
            protected override void ReadProperties(IDataPipeReader reader)
            {
                ListBoxData = new ListBoxData();
                ListBoxData.IsAddMoreTabs = reader.ReadBoolean("IsAddMoreTabs");
            }

            protected override void WriteProperties(IDataPipeWriter writer)
            {
                // The key string must match the one read in ReadProperties exactly, because it is
                // a literal and not a nameof.
                writer.Write("IsAddMoreTabs", ListBoxData.IsAddMoreTabs);
            }
        }
    }
}
